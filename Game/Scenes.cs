// Stand-in for the editor's scenes: what each scene holds, built by name when it loads. Engine
// scenes are not written; this table creates the scripts of src/ and the objects they look up.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds a scene into the emptied engine; every public engine field still null is wired to the
/// scene's object of that name, or to a new one, as the editor's references would be.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Objects built for the scene now loading, keyed by name; Build empties it, and Make replaces
    /// an entry when a name comes twice.
    /// </summary>
    static readonly Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();
    /// <summary>
    /// Every MonoBehaviour added during this build, in order, waiting for Wire; plain components
    /// such as Image or Camera are not recorded.
    /// </summary>
    static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();

    /// <summary>
    /// Engine.Frame calls this through BuildScene after killing the old scene's objects. The name
    /// is lowercased first, so "Menu" and "menu" build the same scene.
    /// </summary>
    public static void Build(string name)
    {
        Console.WriteLine("scene " + name);
        made.Clear();
        scripts.Clear();
        string scene = name.ToLowerInvariant();
        if (scene == "menu")
        {
            Menu();
        }
        else if (scene == "loading" || scene == "loadingscene")
        {
            // Wire skips array fields because an array type is not a UnityEngine.Object, so the
            // five textures Loader1 to Loader5 are set here.
            Add<Loading>("Loading").LoaderImg = Enumerable.Range(1, 5).Select(i => new Texture { name = "Loader" + i }).ToArray();
        }
        else if (scene == "levelselectionmain")
        {
            LevelSelectionMain();
        }
        else if (Regex.IsMatch(scene, @"^(my)?level\d+$"))
        {
            // Matches "level3" or "mylevel12" but not "levelfail", because the digits must run to
            // the end.
            Level();
        }
        else if (scene == "win")
        {
            Add<winscene>("Win");
            Add<winanim>("Win");
            Add<winpopupanim>("winpopup");
            Add<winrateus>("RateUs");
        }
        else if (scene == "fail")
        {
            Add<failscene>("Fail");
            Add<failaim>("Fail");
            Make("Human").SetActive(false);
            Make("timeour").SetActive(false);
            Add<Text>("Timertext").gameObject.SetActive(false);
            Add<Text>("humantext").gameObject.SetActive(false);
        }
        else if (scene == "levelfail")
        {
            Add<LevelFail>("LevelFail");
        }
        else if (scene == "levelcomplete")
        {
            Add<LevelComplete>("LevelComplete");
        }
        else
        {
            Console.WriteLine("scene " + name + " holds nothing of this project");
        }
        // An index loop that rereads Count, because Wire can add a component that is itself a
        // MonoBehaviour, and that script is appended and wired too.
        for (int i = 0; i < scripts.Count; i++)
        {
            Wire(scripts[i]);
        }
    }

    static void Menu()
    {
        Add<menuscene>("Menu");
        Add<SoundOnOffCanvas>("SoundCanvas").Soundon = Add<Image>("Soundon").gameObject;
        Add<storescene>("Store");
        Add<popupanim>("popup");
        // Add reuses the "popup" object, so both scripts sit on one GameObject.
        Add<popupbtnaction>("popup");
        Add<localscale>("Background").spriteRenderer = Add<SpriteRenderer>("BackgroundSprite");
        made["BackgroundSprite"].GetComponent<SpriteRenderer>().sprite = new Sprite { name = "Background", textureRect = new Rect(0, 0, 1024, 768) };
        // The MainCamera tag is what lets Camera.main find this camera.
        Tagged<Camera>("Main Camera", "MainCamera");
        Add<UnityAdsExample>("Ads");
    }

    static void LevelSelectionMain()
    {
        LevelSelection selection = Add<LevelSelection>("LevelSelection");
        for (int i = 0; i < selection.L.Length; i++)
        {
            // Each slot gets a new object L1, L2, … placed 10 units apart on x: L1 at 0, L2 at 10.
            selection.L[i] = Make("L" + (i + 1)).transform;
            selection.L[i].position = new Vector3(i * 10, 0, 0);
        }
        // Apart on the 1280x800 screen at their sized insets, so that a tap hits one.
        Place("HiddenSelector", 0.2f, 0.1f);
        Place("NextButton", 0.9f, 0.5f);
        Place("PrevButton", 0.03f, 0.5f);
        Place("Back", 0.03f, 0.85f);
    }

    static void Level()
    {
        Add<GameManager>("GameManager");
        // Host finds the shark by the Player tag, so Trigger and Collide need this object with its
        // Collider.
        Tagged<Controller>("Shark", "Player");
        Add<Animation>("Shark");
        Add<Rigidbody>("Shark");
        Add<Collider>("Shark");
        Add<GUIText>("ScorePop");
        Add<GUIText>("TaskText");
        Make("Armature");
        Make("HelpObjects");
        Place("AttackButn", 0.85f, 0.05f);
        Make("Controlls");
        Make("Heart1");
        Make("Heart2");
        Make("Heart3");
        Add<ParticleSystem>("BloodParticle");
        Add<ParticleSystem>("2ndCamBlood");
        Tagged<AudioSource>("SwimSound", "SwimShark");
        Tagged<AudioSource>("LevelFailMusic", "LevelFailMusic");
        Tagged<AudioSource>("WinMusic", "WinMusic");
        Tagged<Camera>("Main Camera", "MainCamera");
        Add<pausemenu>("PauseMenu");
        GameObject help = Make("Help");
        // Help is inactive, so helpnew, helppopupani and helpobj added to it below get no Awake or
        // Start until it is activated, since Engine.Live skips inactive objects.
        help.SetActive(false);
        made["Shark"].GetComponent<Controller>().Help = help;
        helpnew helper = Add<helpnew>("Help");
        helper.help = help;
        helper.timer = Add<TimeManager>("Timer").gameObject;
        Add<helppopupani>("Help");
        Add<helpobj>("Help");
    }

    /// <summary>
    /// Adds the component to the scene's object of that name, made if it is not there yet.
    /// </summary>
    public static T Add<T>(string objectName) where T : Component, new()
    {
        return (T)Add(objectName, typeof(T));
    }

    /// <summary>
    /// Puts the component on the scene's object of that name, making the object first if needed.
    /// </summary>
    static Component Add(string objectName, Type type)
    {
        if (!made.TryGetValue(objectName, out GameObject gameObject))
        {
            gameObject = Make(objectName);
        }
        Component component = gameObject.AddComponent(type);
        if (component is MonoBehaviour script)
        {
            scripts.Add(script);
        }
        return component;
    }

    static GameObject Make(string name)
    {
        GameObject gameObject = new GameObject(name);
        made[name] = gameObject;
        return gameObject;
    }

    static T Tagged<T>(string objectName, string tag) where T : Component, new()
    {
        T component = Add<T>(objectName);
        component.gameObject.tag = tag;
        return component;
    }

    /// <summary>
    /// The position is in screen fractions, as GUITexture.GetScreenRect reads it. For example, 0.9
    /// on a 1280-wide screen gives x 1152 plus the inset.
    /// </summary>
    static void Place(string name, float x, float y)
    {
        Add<GUITexture>(name).transform.position = new Vector3(x, y, 0);
    }

    static void Wire(MonoBehaviour script)
    {
        // Only public instance fields are wired. Fields the scene table or an initializer already
        // set are kept, and fields whose type is not an engine object are skipped.
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type type = field.FieldType;
            if (field.GetValue(script) != null || !typeof(UnityEngine.Object).IsAssignableFrom(type))
            {
                continue;
            }
            if (type == typeof(GameObject))
            {
                field.SetValue(script, made.TryGetValue(field.Name, out GameObject found) ? found : Make(field.Name));
            }
            else if (typeof(Component).IsAssignableFrom(type))
            {
                // If the named object exists but lacks the component, Add attaches it to that
                // object. If there is no such object, Add makes one. For example,
                // TimeManager.TimerText finds no "TimerText" in a level, so a new "TimerText"
                // object with a Text is made.
                Component existing = made.TryGetValue(field.Name, out GameObject owner) ? owner.GetComponent(type) : null;
                field.SetValue(script, existing ?? Add(field.Name, type));
            }
            else
            {
                // Other engine types, such as Texture, Sprite or AudioClip, get a blank instance
                // named after the field.
                UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
                asset.name = field.Name;
                field.SetValue(script, asset);
            }
        }
    }
}
