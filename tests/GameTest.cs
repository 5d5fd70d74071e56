using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the game in a save folder of its own, from the scenes as the example builds them,
/// with the game's static state as at a new start of the program.
/// </summary>
public abstract class GameTest : IDisposable
{
    /// <summary>
    /// A new temporary save folder for each test, deleted again in Dispose.
    /// </summary>
    readonly string dataPath = Directory.CreateTempSubdirectory("game-test").FullName;

    protected GameTest()
    {
        // Set before Launch so that persistentDataPath already points at this test's folder.
        Environment.SetEnvironmentVariable(Application.DataPathVariable, dataPath);
        Launch();
    }

    public void Dispose()
    {
        Quit();
        Directory.Delete(dataPath, true);
    }

    protected static C_Main Main => Host.Find<C_Main>();

    protected static T Find<T>() where T : Component
    {
        return Host.Find<T>();
    }

    /// <summary>Quits the game, if it runs, and starts it anew on the same saves.</summary>
    protected static void Launch()
    {
        Quit();
        Host.Start();
    }

    static void Quit()
    {
        // Copied first, since destroying an object takes it out of Objects.
        foreach (GameObject go in Engine.Objects.ToArray())
        {
            UnityEngine.Object.Destroy(go);
        }
        foreach ((FieldInfo field, object value) in InitialStatics)
        {
            // An array is cloned so later writes leave the saved start value as it was; a list is
            // replaced by a new empty one of its type, not by its start contents.
            field.SetValue(null, value is Array array ? array.Clone() : value is IList ? Activator.CreateInstance(value.GetType()) : value);
        }
    }

    /// <summary>The static fields of the game's scripts, as the program starts with them.</summary>
    static readonly (FieldInfo, object)[] InitialStatics = new[] { typeof(C_Data), typeof(C_Main), typeof(C_Mall) }
        .SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Select(field => (field, field.GetValue(null))).ToArray();

    /// <summary>A typed command of the example, which then runs the frames for what it started.</summary>
    protected static void Click(string command)
    {
        Assert.True(Host.Run(command), command);
    }

    protected static void Wait(float seconds)
    {
        Engine.RunFor(seconds);
    }

    protected static GameObject Shown(string name)
    {
        return Engine.Objects.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
    }

    protected static string TextOf(string name)
    {
        return Engine.Objects.First(go => go.name == name).GetComponent<UnityEngine.UI.Text>().text;
    }

    /// <summary>Puts five heroes on the field in place of the starting line-up.</summary>
    protected static void LineUp(params BaseMan[] heroes)
    {
        for (int i = 0; i < 5; i++)
        {
            // The heroes repeat in turn, so a single hero fills all five slots with the same
            // object.
            C_Data.Man_ShangChang[i] = heroes[i % heroes.Length];
        }
    }

    protected static T WithStar<T>(T man, int star) where T : BaseMan
    {
        man.Star = star;
        return man;
    }
}
