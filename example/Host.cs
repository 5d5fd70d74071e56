// The host's part of the game: builds the game's five scenes by name, runs the frames, turns typed commands
// into the scene's clicks and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>Game time run after each command: long enough for a spin, its attack and their animations.</summary>
    public const float CommandTime = 5f;

    /// <summary>The steps of a command's run at which the host looks at what shows meanwhile.</summary>
    const float Step = 0.1f;

    static readonly Dictionary<string, Type[]> Scenes = new Dictionary<string, Type[]>
    {
        ["SampleScene"] = new[] { typeof(C_Data), typeof(C_Main), typeof(C_SaveAndLoad), typeof(C_SaveAndLoad_Fighting), typeof(C_ManImage), typeof(SaveTo_iCloud) },
        ["Scene_BuyMan"] = new[] { typeof(C_BuyMan), typeof(C_SaveAndLoad), typeof(SaveTo_iCloud), typeof(C_ManImage) },
        ["Scene_ManStarUp"] = new[] { typeof(C_ManageMan), typeof(C_SaveAndLoad), typeof(C_ManImage) },
        ["Scene_ManageMan_ShangChang"] = new[] { typeof(C_Manage_ShangChang), typeof(C_SaveAndLoad), typeof(C_ManImage) },
        ["Scene_Mall"] = new[] { typeof(C_Mall), typeof(C_SaveAndLoad) },
    };

    static readonly string[] Stars = Enumerable.Range(0, 6).Select(i => "Image_Star_" + i).ToArray();

    /// <summary>The children that the scripts look up by name, on the objects of these fields.</summary>
    static readonly Dictionary<string, string[]> Children = new Dictionary<string, string[]>
    {
        ["pf_image_TurnStartSkill_Say"] = new[] { "Text" },
        ["pf_Image_GetXYC"] = new[] { "Text_Say_GetXYC" },
        ["pf_image_Man"] = Stars.Concat(new[] { "Image_Showing", "Image_No" }).ToArray(),
        ["pf_image_BuyMan"] = Stars,
        ["tNeedMan"] = new[] { "Image_NoManHere" },
    };

    /// <summary>The panels that the scripts of the loaded scene open: single images of their fields.</summary>
    static readonly HashSet<GameObject> Panels = new HashSet<GameObject>();

    public static string SceneName { get; private set; }

    /// <summary>The text lines and open panels that showed during the last command's run, but neither before nor after it.</summary>
    public static IReadOnlyList<string> Meanwhile { get; private set; } = new List<string>();

    /// <summary>Starts the game: the engine loads "SampleScene" and runs its first frames.</summary>
    public static void Start()
    {
        SceneManager.sceneBuilder = Build;
        SceneManager.LoadScene("SampleScene");
        Engine.RunFor(CommandTime);
    }

    static void Build(string sceneName)
    {
        SceneName = sceneName;
        Panels.Clear();
        List<MonoBehaviour> scripts = Scenes[sceneName]
            .Select(type => (MonoBehaviour)new GameObject(type.Name).AddComponent(type)).ToList();
        foreach (MonoBehaviour script in scripts)
        {
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                MonoBehaviour other = scripts.FirstOrDefault(s => s.GetType() == field.FieldType);
                if (other != null)
                {
                    field.SetValue(script, other);
                }
                else if (field.FieldType.IsArray && field.GetValue(script) is Array array)
                {
                    for (int i = 0; i < array.Length; i++)
                    {
                        array.SetValue(Make(field.FieldType.GetElementType(), field.Name, i), i);
                    }
                }
                else if (!field.FieldType.IsArray)
                {
                    object made = Make(field.FieldType, field.Name, -1);
                    if (made != null)
                    {
                        field.SetValue(script, made);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The object of a UI field, named after it. Prefabs (pf_*, and the bullet) stay out of the scene; art is missing,
    /// so a prefab image shows a blank sprite named after it, and heroes and enemies one named after their id.
    /// Single images are the panels and warnings that the scripts open, hidden at first but for the start screen.
    /// </summary>
    static object Make(Type type, string fieldName, int index)
    {
        string name = index < 0 ? fieldName : fieldName + "[" + index + "]";
        string art = index < 0 ? fieldName : fieldName.Substring(fieldName.LastIndexOf('_') + 1) + "_" + index;
        bool prefab = fieldName.StartsWith("pf_") || fieldName == "image_ZiDan";
        if (type == typeof(Sprite))
        {
            return new Sprite { name = art };
        }
        if (type == typeof(GameObject))
        {
            return new GameObject(name);
        }
        if (!typeof(Component).IsAssignableFrom(type) || typeof(MonoBehaviour).IsAssignableFrom(type))
        {
            return null;
        }
        var go = new GameObject(name);
        Component component = go.AddComponent(type);
        if (component is Image image)
        {
            if (prefab)
            {
                image.sprite = new Sprite { name = art };
            }
            go.SetActive(prefab || index >= 0 || fieldName == "Image_Start");
            if (!prefab && index < 0)
            {
                Panels.Add(go);
            }
        }
        if (Children.TryGetValue(fieldName, out string[] children))
        {
            foreach (string childName in children)
            {
                var child = new GameObject(childName);
                child.transform.SetParent(go.transform);
                if (childName.StartsWith("Text"))
                {
                    child.AddComponent<Text>();
                }
                else
                {
                    child.AddComponent<Image>().sprite = new Sprite { name = childName };
                    child.SetActive(false);
                }
            }
        }
        if (fieldName == "pf_image_Man")
        {
            go.AddComponent<Button>();
        }
        if (prefab)
        {
            Engine.MakePrefab(go);
        }
        return component;
    }

    public static T Find<T>() where T : Component
    {
        return Engine.Objects.Select(go => go.GetComponent<T>()).FirstOrDefault(found => found != null);
    }

    /// <summary>
    /// Carries out one typed command, then runs the frames for its timers and animations.
    /// Returns false, having changed nothing, for an unknown command.
    /// </summary>
    public static bool Run(string command)
    {
        string[] words = command.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        Action click = Click(words);
        if (click == null)
        {
            return false;
        }
        List<string> before = Shown(false).ToList();
        var shown = new List<string>();
        click();
        float end = Time.time + CommandTime;
        while (Time.time < end)
        {
            Engine.RunFor(Step);
            shown.AddRange(Shown(false));
        }
        Meanwhile = shown.Except(before.Concat(Shown(false))).ToList();
        return true;
    }

    static Action Click(string[] words)
    {
        int number = 0;
        if (words.Length == 0 || words.Length > 2 || (words.Length == 2 && !int.TryParse(words[1], out number)))
        {
            return null;
        }
        if (words[0] == "card" && words.Length == 2)
        {
            GameObject content = Engine.Objects.FirstOrDefault(go => go.name == "Content");
            Button card = content != null && number >= 0 && number < content.transform.childCount
                ? content.transform.GetChild(number).GetComponent<Button>() : null;
            return card == null ? null : card.onClick.Invoke;
        }
        if (words[0] == "music" && words.Length == 1)
        {
            Toggle toggle = Find<Toggle>();
            C_Main main = Find<C_Main>();
            return toggle == null ? null : () => { toggle.isOn = !toggle.isOn; main.click_Music(); };
        }
        string[] parts = words[0].Split('.');
        MonoBehaviour script = parts.Length == 2
            ? Engine.Objects.Select(go => go.GetComponent<MonoBehaviour>()).FirstOrDefault(s => s != null && s.GetType().Name == parts[0])
            : null;
        if (script is C_Mall mall && parts[1] == "buyXYC" && words.Length == 2)
        {
            return () => AppStore.Buy(mall, number);
        }
        MethodInfo method = script?.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
            .FirstOrDefault(m => m.Name == parts[1] && m.GetParameters().Length == words.Length - 1);
        if (method == null)
        {
            return null;
        }
        object[] arguments = method.GetParameters()
            .Select(p => Convert.ChangeType(number, p.ParameterType)).ToArray();
        return () => method.Invoke(script, arguments);
    }

    /// <summary>
    /// What the screen shows: the active texts with their values, the active images that show a sprite, the open
    /// panels, the toggles and the music, and the active buttons.
    /// </summary>
    public static string Screen()
    {
        var screen = new StringBuilder("== " + SceneName + " ==\n");
        foreach (string line in Shown(true))
        {
            screen.Append(line).Append('\n');
        }
        IEnumerable<string> buttons = Engine.Objects.Where(go => go.activeInHierarchy && go.GetComponent<Button>() != null).Select(go => go.name);
        IEnumerable<string> counted = buttons.GroupBy(name => name).Select(same => same.Count() > 1 ? same.Key + " x" + same.Count() : same.Key);
        return screen.Append("buttons: ").Append(string.Join(", ", counted)).ToString();
    }

    /// <summary>The lines of the active texts and open panels; with the sprites, toggles and music when all is set.</summary>
    static IEnumerable<string> Shown(bool all)
    {
        foreach (GameObject go in Engine.Objects.Where(go => go.activeInHierarchy))
        {
            string text = go.GetComponent<Text>()?.text ?? go.GetComponent<TextMeshProUGUI>()?.text;
            Image image = go.GetComponent<Image>();
            Sprite sprite = image?.overrideSprite ?? image?.sprite;
            Toggle toggle = go.GetComponent<Toggle>();
            AudioSource music = go.GetComponent<AudioSource>();
            if (!string.IsNullOrEmpty(text))
            {
                yield return go.name + ": " + text;
            }
            if (all && sprite != null)
            {
                yield return go.name + ": [" + sprite.name + "]";
            }
            if (Panels.Contains(go))
            {
                yield return go.name + ": open";
            }
            if (all && toggle != null)
            {
                yield return go.name + ": " + (toggle.isOn ? "on" : "off");
            }
            if (all && music != null)
            {
                yield return go.name + ": " + (music.isPlaying ? "playing" : "paused");
            }
        }
    }
}

/// <summary>
/// Stand-in for the app store that the mall's purchase buttons go to. It takes no payment here, so every purchase
/// answers unpaid and the mall hears buyXYC_NoSuccess.
/// </summary>
public static class AppStore
{
    public static void Buy(C_Mall mall, int offer)
    {
        mall.buyXYC_NoSuccess();
    }
}
