// The host: plays Unity's part for the scripts of src/. It loads a scene by name, runs frames of the
// stand-in engine and takes typed commands, one a line, until the input ends. It holds no game rule.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    static readonly string[] people = { "EnemyMale", "EnemyFeMale", "fail" };

    /// <summary>
    /// dotnet run --project Game -- [Scene]: loads the scene (default Menu), then reads commands.
    /// </summary>
    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : "Menu");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Do(line);
        }
    }

    /// <summary>
    /// Loads the scene and runs one frame.
    /// </summary>
    public static void Start(string scene)
    {
        Engine.BuildScene = Scenes.Build;
        Application.LoadLevel(scene);
        Frame();
    }

    /// <summary>
    /// Carries out one command; a bad one prints a line saying so.
    /// </summary>
    public static void Do(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (words.FirstOrDefault())
            {
                case null:
                    break;
                case "wait":
                    Wait(float.Parse(words[1]));
                    break;
                case "click":
                    Click(words[1], words.Length > 2 ? string.Join(" ", words.Skip(2)) : null);
                    break;
                case "load":
                    Application.LoadLevel(words[1]);
                    Frame();
                    break;
                case "tap":
                    Input.mousePosition = Centre(words[1]);
                    Input.mouseDown = true;
                    Frame();
                    break;
                case "touch":
                    Input.touches.Add(new Touch { phase = TouchPhase.Began, position = Centre(words[1]) });
                    Frame();
                    break;
                case "key":
                case "hold":
                    Input.keysDown.Add(Enum.Parse<KeyCode>(words[1]));
                    Input.keysHeld.Add(Enum.Parse<KeyCode>(words[1]));
                    Wait(words[0] == "key" ? 1 / 60f : float.Parse(words[2]));
                    break;
                case "trigger":
                    Trigger(words[1]);
                    break;
                case "collide":
                    Collide(words[1]);
                    break;
                case "prefs":
                    foreach (var pair in PlayerPrefs.values)
                    {
                        Console.WriteLine(pair.Key + " = " + pair.Value);
                    }
                    break;
                case "show":
                    Console.WriteLine(words[1] + " = " + Shown(Value(words[1])));
                    break;
                default:
                    Console.WriteLine("unknown command: " + line);
                    break;
            }
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
        {
            Console.WriteLine("bad command: " + line + " (" + e.Message + ")");
        }
    }

    /// <summary>
    /// A static member of a type of src/ or the engine, or a field of the scene's script.
    /// </summary>
    public static object Value(string typeAndMember)
    {
        string[] parts = typeAndMember.Split('.');
        Type type = typeof(GameManager).Assembly.GetTypes().Concat(typeof(Time).Assembly.GetTypes()).FirstOrDefault(t => t.Name == parts[0]);
        if (type == null || parts.Length != 2)
        {
            throw new ArgumentException("no type " + parts[0]);
        }
        const BindingFlags any = BindingFlags.Public | BindingFlags.NonPublic;
        FieldInfo field = type.GetField(parts[1], any | BindingFlags.Static | BindingFlags.Instance);
        PropertyInfo property = type.GetProperty(parts[1], any | BindingFlags.Static);
        if (field != null && field.IsStatic)
        {
            return field.GetValue(null);
        }
        if (property != null)
        {
            return property.GetValue(null);
        }
        Behaviour script = Engine.All().FirstOrDefault(b => b.GetType() == type);
        if (field == null || script == null)
        {
            throw new ArgumentException("no " + typeAndMember + " in this scene");
        }
        return field.GetValue(script);
    }

    static string Shown(object value)
    {
        switch (value)
        {
            case Text text:
                return text.text;
            case GUIText text:
                return text.text;
            case Image image:
                return image.sprite?.name;
            case GameObject gameObject:
                Image shown = gameObject.GetComponent<Image>();
                return gameObject.activeSelf + (shown != null ? ", sprite " + Shown(shown) : "");
            case Behaviour behaviour:
                return (behaviour.enabled && behaviour.gameObject.activeSelf).ToString();
            case Component component:
                return component.name + " at " + component.transform.position + ", scale " + component.transform.localScale;
            default:
                return value?.ToString() ?? "null";
        }
    }

    static void Frame()
    {
        Engine.Frame();
        Input.keysDown.Clear();
        Input.mouseDown = false;
        Input.touches.Clear();
    }

    static void Wait(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds * 60); i++)
        {
            Frame();
        }
        Input.keysHeld.Clear();
    }

    /// <summary>
    /// A uGUI button press: the public method of the scene's active script of that class.
    /// </summary>
    static void Click(string scriptAndMethod, string arg)
    {
        string[] parts = scriptAndMethod.Split('.');
        Behaviour script = Engine.Live().FirstOrDefault(b => b.GetType().Name == parts[0] && b.enabled);
        if (script == null || parts.Length != 2 || script.GetType().GetMethod(parts[1]) == null)
        {
            throw new ArgumentException("no active " + scriptAndMethod);
        }
        Engine.Call(script, parts[1], arg);
        Frame();
    }

    static Vector3 Centre(string scriptAndField)
    {
        Rect rect = ((GUITexture)Value(scriptAndField)).GetScreenRect();
        return new Vector3(rect.x + rect.width / 2, rect.y + rect.height / 2, 0);
    }

    /// <summary>
    /// An object with the tag meets the shark: both get OnTriggerEnter. A person carries Enemy and
    /// has started first.
    /// </summary>
    static void Trigger(string tag)
    {
        GameObject shark = Shark();
        GameObject other = new GameObject(tag) { tag = tag };
        other.AddComponent<Collider>();
        if (people.Contains(tag))
        {
            other.AddComponent<Enemy>();
            Frame();
        }
        Engine.Send(other, "OnTriggerEnter", shark.GetComponent<Collider>());
        Engine.Send(shark, "OnTriggerEnter", other.GetComponent<Collider>());
        Frame();
    }

    /// <summary>
    /// The scene's object with the tag, or a new one, collides with the shark: OnCollisionEnter,
    /// then OnCollisionStay.
    /// </summary>
    static void Collide(string tag)
    {
        GameObject shark = Shark();
        GameObject other = GameObject.FindWithTag(tag);
        if (other == null)
        {
            other = new GameObject(tag) { tag = tag };
            other.AddComponent<Rigidbody>();
        }
        Engine.Send(shark, "OnCollisionEnter", new Collision(other));
        Engine.Send(shark, "OnCollisionStay", new Collision(other));
        Frame();
    }

    static GameObject Shark()
    {
        return GameObject.FindWithTag("Player") ?? throw new ArgumentException("no shark in this scene");
    }
}
