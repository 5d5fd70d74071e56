// Stand-in for Unity's player loop, Time, Application and Debug. The host runs frames for a span of game time:
// each frame advances Time.time, calls Start once on each new active MonoBehaviour before its first Update,
// calls Update on the active ones, and carries out Destroy(obj, t) when its time comes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        const float FrameTime = 1f / 60f;
        const BindingFlags Methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<KeyValuePair<Object, float>> timedDestroys = new List<KeyValuePair<Object, float>>();

        /// <summary>The live objects of the loaded scenes, those kept by DontDestroyOnLoad among them.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>Takes an object and its children out of the scene, as a prefab that Instantiate copies.</summary>
        public static void MakePrefab(GameObject prefab)
        {
            objects.Remove(prefab);
            foreach (Transform child in prefab.transform.children)
            {
                MakePrefab(child.gameObject);
            }
        }

        public static void RunFor(float seconds)
        {
            float end = Time.time + seconds;
            while (Time.time < end)
            {
                Frame();
            }
        }

        static void Frame()
        {
            // Each frame adds a fixed 1/60 s to Time.time, whatever Application.targetFrameRate
            // holds; Unity's Time.time follows real frame times.
            Time.time += FrameTime;
            var scripts = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
            {
                foreach (Component component in go.components)
                {
                    if (component is MonoBehaviour script)
                    {
                        scripts.Add(script);
                    }
                }
            }
            foreach (MonoBehaviour script in scripts)
            {
                if (!script.started && Running(script))
                {
                    script.started = true;
                    Call(script, "Start");
                }
            }
            foreach (MonoBehaviour script in scripts)
            {
                if (script.started && Running(script))
                {
                    Call(script, "Update");
                }
            }
            foreach (KeyValuePair<Object, float> due in timedDestroys.ToArray())
            {
                if (Time.time >= due.Value)
                {
                    timedDestroys.Remove(due);
                    Destroy(due.Key);
                }
            }
        }

        static bool Running(MonoBehaviour script)
        {
            return script.IsAlive && script.gameObject.activeInHierarchy;
        }

        static void Call(MonoBehaviour script, string method)
        {
            MethodInfo info = script.GetType().GetMethod(method, Methods, null, Type.EmptyTypes, null);
            try
            {
                info?.Invoke(script, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }

        internal static void Destroy(Object obj, float t)
        {
            timedDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        /// <summary>
        /// Takes the object out of Engine.Objects at once, while Unity's Destroy waits until the
        /// end of the current frame.
        /// </summary>
        internal static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                go.transform.SetParent(null);
                DestroyTree(go);
            }
            else if (obj is Component component)
            {
                component.destroyed = true;
                component.gameObject.components.Remove(component);
            }
        }

        static void DestroyTree(GameObject go)
        {
            go.destroyed = true;
            objects.Remove(go);
            foreach (Transform child in go.transform.children)
            {
                DestroyTree(child.gameObject);
            }
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
    }

    public static class Application
    {
        /// <summary>Environment variable that points the saves at another folder.</summary>
        public const string DataPathVariable = "GAME_PERSISTENT_DATA_PATH";

        public static int targetFrameRate { get; set; }

        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable(DataPathVariable);
                if (string.IsNullOrEmpty(path))
                {
                    // Saves go to the variable's folder, or else to a folder under the user's
                    // local application data, created if missing; Unity builds this path from the
                    // company and product names.
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "slot-heroes");
                }
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            // Writes to standard error instead of Unity's console.
            Console.Error.WriteLine(message);
        }

        public static void LogException(Exception exception)
        {
            Console.Error.WriteLine(exception);
        }
    }
}
