// The host: plays the Unity engine's part for the game's scripts. It builds each scene from the table
// below, fills the scripts' empty inspector fields with blank placeholders, runs frames and takes the
// commands that README.md lists, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;

public class Host
{
    /// <summary>Every array field gets this length: it covers the highest index that src/ uses (inGameMonLife[365]).</summary>
    public const int ArrayLength = 366;
    public const float FrameTime = 1f / 60f;

    /// <summary>In the order their Start runs: SaveManager places the Hero before GameManager.Start marks the
    /// run as started (gameStart 1), as its new-game entry point needs.</summary>
    static readonly string[] MapScripts =
    {
        "SaveManager", "GameManager", "BattleManager", "SoundManager", "BackBtn", "Dialog", "DialogNum", "DialogNum1",
        "TempSaveManager", "TimeManager", "ItemLifeManager", "MonsterLifeManager", "LockLifeManager", "FinalBoxLife",
        "SwitchManager", "EventFloorManager", "ShopManager", "BoxChoice", "WeaponChoice", "RuneNum", "ChamHand",
        "MonsterInforMode", "MissLabel", "UnityAdsHelper", "GPGSManager", "Chasing", "TestButtonManager",
    };

    static readonly Dictionary<string, string[]> Scenes = new Dictionary<string, string[]>
    {
        ["Splash"] = new[] { "SplashScript_01", "Opening" },
        ["MainTitle"] = new[] { "MainScene", "MainTitleSnd", "BackBtn", "GPGManager", "SceneMove" },
        ["Loading"] = new[] { "Loading" },
    };

    static readonly Assembly Game = typeof(GameManager).Assembly;
    readonly TextWriter output;

    public Host(TextWriter output)
    {
        this.output = output;
        Runtime.Reset();
        Runtime.Output = output;
        Runtime.SceneBuilder = Build;
    }

    public bool Quit { get { return Runtime.QuitRequested; } }

    public void Start() { Runtime.Load("Splash"); }

    static string[] ScriptsOf(string scene)
    {
        if (Scenes.TryGetValue(scene, out string[] scripts)) return scripts;
        return scene == "Gate" || (scene.Length == 2 && scene[1] == 'F' && char.IsDigit(scene[0])) ? MapScripts : new string[0];
    }

    void Build(string scene)
    {
        List<GameObject> made = new List<GameObject>();
        foreach (string name in ScriptsOf(scene))
        {
            GameObject go = Blank(name);
            Fill(go.AddComponent(Game.GetType(name)));
            made.Add(go);
        }
        if (Find("SceneMove") is SceneMove move) move.nextName = "Loading";
        if (Find("GameManager") is GameManager gm)
        {
            gm.Hero.tag = "Hero";
            gm.Hero.SetActive(true);
            if (Find("Chasing") is Chasing chasing) chasing.player = gm.Hero;
        }
        foreach (GameObject go in made) go.SetActive(true);
    }

    /// <summary>Gives every empty object or array field of a script a blank placeholder.</summary>
    static void Fill(Component script)
    {
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (f.GetValue(script) != null) continue;
            if (f.Name == "Hero" && f.FieldType == typeof(GameObject) && GameManager.instance != null)
                f.SetValue(script, GameManager.instance.Hero);
            else if (f.FieldType.IsArray)
            {
                Array array = Array.CreateInstance(f.FieldType.GetElementType(), ArrayLength);
                for (int i = 0; i < ArrayLength; i++)
                    array.SetValue(Placeholder(f.FieldType.GetElementType(), f.Name + "[" + i + "]"), i);
                f.SetValue(script, array);
            }
            else f.SetValue(script, Placeholder(f.FieldType, f.Name));
        }
    }

    static object Placeholder(Type type, string name)
    {
        if (type == typeof(GameObject)) return Blank(name);
        if (type == typeof(AudioClip)) return new AudioClip { name = name };
        if (typeof(Component).IsAssignableFrom(type)) return new GameObject(name).AddComponent(type);
        return null;
    }

    /// <summary>A hidden object with the Animator and AudioSource that scripts ask of any object.</summary>
    static GameObject Blank(string name)
    {
        GameObject go = new GameObject(name, false);
        go.AddComponent<Animator>();
        go.AddComponent<AudioSource>();
        return go;
    }

    static Component Find(string typeName)
    {
        foreach (GameObject go in Runtime.Objects.ToArray())
            if (go != null)
                foreach (Component c in go.GetComponents<Component>())
                    if (c.GetType().Name == typeName) return c;
        return null;
    }

    /// <summary>Runs frames for the given seconds (frames of 1/60 s), after the first frame of a scene just
    /// built, which starts its scripts at no cost of time; stops early on quit.</summary>
    public void Wait(float seconds)
    {
        if (Runtime.Fresh) Runtime.Step(FrameTime);
        for (int i = 0; i < (int)Math.Round(seconds / FrameTime) && !Quit; i++) Runtime.Step(FrameTime);
    }

    /// <summary>Carries out one command line; a bad one prints a line saying why.</summary>
    public void Do(string line)
    {
        string[] words = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#")) return;
        try
        {
            switch (words[0])
            {
                case "load": Runtime.Load(words[1]); break;
                case "wait": Wait(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
                case "key": Input.Press((KeyCode)Enum.Parse(typeof(KeyCode), words[1], true)); break;
                case "quit": Application.Quit(); break;
                case "call": Call(words[1], words.Length > 2 ? words[2] : null); break;
                case "set": Set(words[1], string.Join(" ", words.Skip(2))); break;
                case "touch": Touch(words[1], words.Skip(2).ToArray()); break;
                case "show": output.WriteLine(words[1] + " = " + Show(words[1])); break;
                case "pref": output.WriteLine(words[1] + " = " + Pref(words[1])); break;
                case "ad": Advertisement.NextResult = (ShowResult)Enum.Parse(typeof(ShowResult), words[1], true); break;
                default: output.WriteLine("unknown command: " + words[0]); break;
            }
        }
        catch (HostError e) { output.WriteLine(e.Message); }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
        {
            output.WriteLine("bad command: " + line.Trim());
        }
    }

    class HostError : Exception { public HostError(string message) : base(message) { } }

    static Component Script(string typeName)
    {
        return Find(typeName) ?? throw new HostError("no " + typeName + " in scene " + Runtime.SceneName);
    }

    /// <summary>A new map object carrying the script, with blank placeholders in its fields.</summary>
    static Component Place(string typeName)
    {
        Type type = Game.GetType(typeName);
        if (type == null || !typeof(MonoBehaviour).IsAssignableFrom(type)) throw new HostError("no script " + typeName);
        GameObject go = Blank(typeName);
        Component script = go.AddComponent(type);
        Fill(script);
        go.SetActive(true);
        return script;
    }

    /// <summary>A button press or an animation event: calls the method on the scene's script (a map
    /// object such as StairMoveZone's buttons is placed first).</summary>
    public void Call(string target, string arg = null)
    {
        int dot = target.LastIndexOf('.');
        if (dot < 0) throw new HostError("call takes Type.Method");
        string typeName = target.Substring(0, dot);
        bool sceneScript = MapScripts.Contains(typeName) || Scenes.Values.Any(list => list.Contains(typeName));
        MonoBehaviour script = (MonoBehaviour)(sceneScript ? Script(typeName) : Find(typeName) ?? Place(typeName));
        string method = target.Substring(dot + 1);
        MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            ?? throw new HostError("no method " + target);
        ParameterInfo[] ps = m.GetParameters();
        object[] args = ps.Length == 0 ? new object[0] : new[] { Parse(ps[0].ParameterType, arg) };
        Runtime.Send(script, method, args);
    }

    static object Parse(Type type, string text)
    {
        if (type == typeof(string)) return text;
        if (type == typeof(int)) return int.Parse(text, CultureInfo.InvariantCulture);
        if (type == typeof(float)) return float.Parse(text, CultureInfo.InvariantCulture);
        if (type == typeof(double)) return double.Parse(text, CultureInfo.InvariantCulture);
        if (type == typeof(bool)) return bool.Parse(text);
        if (type == typeof(long)) return long.Parse(text, CultureInfo.InvariantCulture);
        throw new HostError("cannot set a " + type.Name + " from text");
    }

    /// <summary>An inspector value: Type.field or Type.field[i].</summary>
    public void Set(string path, string value)
    {
        (object owner, FieldInfo f, int index) = Field(path);
        if (index < 0) f.SetValue(owner, Parse(f.FieldType, value));
        else ((Array)f.GetValue(owner)).SetValue(Parse(f.FieldType.GetElementType(), value), index);
    }

    (object, FieldInfo, int) Field(string path)
    {
        int dot = path.IndexOf('.');
        if (dot < 0) throw new HostError("set and show take Type.field");
        string name = path.Substring(dot + 1);
        int index = -1, open = name.IndexOf('[');
        if (open >= 0)
        {
            index = int.Parse(name.Substring(open + 1, name.IndexOf(']') - open - 1));
            name = name.Substring(0, open);
        }
        string typeName = path.Substring(0, dot);
        FieldInfo f = TypeOf(typeName).GetField(name, AnyMember) ?? throw new HostError("no field " + path);
        return (f.IsStatic ? null : Script(typeName), f, index);
    }

    const BindingFlags AnyMember = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    static Type TypeOf(string typeName)
    {
        return Game.GetType(typeName) ?? typeof(Time).Assembly.GetType("UnityEngine." + typeName) ?? throw new HostError("no type " + typeName);
    }

    /// <summary>A field or property of owner (null for a static one), with an optional [index].</summary>
    static object Member(object owner, Type type, string name)
    {
        int index = -1, open = name.IndexOf('[');
        if (open >= 0)
        {
            index = int.Parse(name.Substring(open + 1, name.IndexOf(']') - open - 1));
            name = name.Substring(0, open);
        }
        FieldInfo f = type.GetField(name, AnyMember);
        PropertyInfo p = f == null ? type.GetProperty(name, AnyMember) : null;
        if (f == null && p == null) throw new HostError("no member " + type.Name + "." + name);
        if (owner == null && !(f?.IsStatic ?? p.GetMethod.IsStatic)) throw new HostError("no " + type.Name + " in scene " + Runtime.SceneName);
        object value = f != null ? f.GetValue(owner) : p.GetValue(owner);
        return index < 0 ? value : ((Array)value).GetValue(index);
    }

    /// <summary>What the game shows: a label's text, a sprite's fill, an object's active state with its
    /// Animator's last trigger, or a plain value; members can be chained (GameManager.Hero.transform.position).</summary>
    public string Show(string path)
    {
        string[] parts = path.Split('.');
        if (parts.Length < 2) throw new HostError("show takes Type.field");
        object value = Member(Find(parts[0]), TypeOf(parts[0]), parts[1]);
        foreach (string part in parts.Skip(2))
            value = Member(value ?? throw new HostError(path + " is null"), value.GetType(), part);
        switch (value)
        {
            case UILabel label: return label.text;
            case UISprite sprite: return sprite.fillAmount.ToString(CultureInfo.InvariantCulture);
            case GameObject go:
                string shown = go.activeSelf ? "shown" : "hidden";
                Animator animator = go.GetComponent<Animator>();
                if (animator != null && animator.lastTrigger != "") shown += ", trigger " + animator.lastTrigger;
                return shown;
            case float x: return x.ToString(CultureInfo.InvariantCulture);
            case null: return "null";
            default: return value.ToString();
        }
    }

    public static string Pref(string key)
    {
        if (!PlayerPrefs.HasKey(key)) return "(none)";
        string s = PlayerPrefs.GetString(key, null);
        return s ?? (PlayerPrefs.GetInt(key, int.MinValue) != int.MinValue ? PlayerPrefs.GetInt(key).ToString() : PlayerPrefs.GetFloat(key).ToString(CultureInfo.InvariantCulture));
    }

    /// <summary>The Hero (or a new object tagged TAG) meets the script's object: the scene's own one, or a new
    /// map object placed with the given field values.</summary>
    public void Touch(string typeName, string[] args)
    {
        string tag = "Hero";
        List<string> values = new List<string>();
        for (int i = 0; i < args.Length; i++)
            if (args[i] == "as" && i + 1 < args.Length) tag = args[++i];
            else values.Add(args[i]);
        Component target = Find(typeName) ?? Place(typeName);
        foreach (string v in values)
        {
            string[] kv = v.Split('=');
            FieldInfo f = target.GetType().GetField(kv[0]) ?? throw new HostError("no field " + typeName + "." + kv[0]);
            f.SetValue(target, Parse(f.FieldType, kv[1]));
        }
        GameObject other = tag == "Hero" && GameManager.instance != null ? GameManager.instance.Hero : new GameObject(tag) { tag = tag };
        Collider2D collider = other.GetComponent<Collider2D>() ?? other.AddComponent<Collider2D>();
        foreach (MonoBehaviour mb in target.gameObject.GetComponents<MonoBehaviour>())
        {
            Runtime.Send(mb, "OnTriggerEnter2D", collider);
            Runtime.Send(mb, "OnCollisionEnter2D", new Collision2D { gameObject = other });
        }
    }
}
