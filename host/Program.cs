// The host: Unity's part and no more. It loads the first scene, "Startup", whose root object carries the
// component named on the command line (default: the game's Startup class), runs the player loop at a
// fixed frame step, and reads commands from standard input:
//   tap <object> [n]       an NGUI tap (OnPress true/false, OnClick) on an active object (the n-th of that name)
//   text <object> <text>   type text into an NGUI input field, then submit it
//   type <object> <text>   type text into an NGUI input field (or the on-screen keyboard), without submitting it
//   touch <x> <y>          a finger down and up at a screen point
//   back                   the back key (Escape)
//   gui <label>            a click on the immediate-mode (OnGUI) button of this label, such as the debug menu's
//   guitext <text>         text typed into the next immediate-mode text field drawn
//   frames <n>             run n frames
//   quit
// After each command it prints the active GameObject tree (with label texts).
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

internal static class Program
{
    private const int SettleFrames = 10;

    private static int Main(string[] args)
    {
        string componentName = args.Length > 0 ? args[0] : "Startup";
        Assembly game = Assembly.Load("Acier");
        Type startup = game.GetType(componentName) ?? TypesOf(game).FirstOrDefault(t => t.Name == componentName);
        if (startup == null || !typeof(Component).IsAssignableFrom(startup))
        {
            Console.WriteLine("No component '" + componentName + "' in the game assembly.");
            return 1;
        }
        if (Environment.GetEnvironmentVariable("ACIER_RESOURCES_DIR") == null)
        {
            // The game's Resources folder, as Unity packs it into the player.
            Resources.RootPath = System.IO.Path.Combine(ProjectRoot(), "004_Assets", "src", "Resources");
        }
        PlayerLoop.SceneNames.AddRange(new[] { "Startup", "UI" });
        PlayerLoop.SceneLoader = scene =>
        {
            var root = new GameObject(scene);
            if (scene == "Startup")
            {
                root.AddComponent(startup);
                if (Debug.isDebugBuild && game.GetType("SolraDor.Debug.UI.DebugMenuMission") != null)
                {
                    // A development build's first scene also holds the debug menu (its mission page), kept across scenes.
                    var menu = new GameObject("DebugMenu");
                    menu.AddComponent(game.GetType("SolraDor.Debug.UI.DebugMenuMission"));
                    Object.DontDestroyOnLoad(menu);
                }
            }
            else if (scene == "UI")
            {
                // The UI scene's root: its data, then its startup, which makes the screen manager show the first screen.
                root.AddComponent(game.GetType("Assets.Scripts.UI.ScreenManager.UISceneData"));
                root.AddComponent(game.GetType("Assets.Scripts.UI.ScreenManager.UISceneStartup"));
                // and the hub camera (the scene's main camera) with its controller and NGUI's event camera, the globe's spin
                // manager and the hub's environment, which go with the scene
                var hubCamera = new GameObject("HubCamera") { tag = "MainCamera" };
                hubCamera.AddComponent<Camera>();
                hubCamera.AddComponent(game.GetType("UICamera"));
                hubCamera.AddComponent(game.GetType("Assets.Scripts.Mission.Camera.CameraController"));
                new GameObject("Globe").AddComponent(game.GetType("Assets.Scripts.UI.EnvironmentBridge.EarthSpinManager"));
                new GameObject("EnvironmentBridgeMain").AddComponent(game.GetType("Assets.Scripts.UI.EnvironmentBridge.EnvironmentBridgeMain"));
            }
        };
        PlayerLoop.LoadScene("Startup");
        Run(SettleFrames);
        string line;
        while (!Application.QuitRequested && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            switch (words[0])
            {
                case "quit":
                    return 0;
                case "frames":
                    Run(words.Length > 1 && int.TryParse(words[1], out int n) ? n : 1);
                    break;
                case "tap":
                    Send(words, go => UICamera.Click(go), words.Length > 2 && int.TryParse(words[2], out int nth) ? nth : 1);
                    break;
                case "text":
                    Send(words, go => UICamera.Type(go, (words.Length > 2 ? words[2] : string.Empty) + "\n"));
                    break;
                case "type":
                    Send(words, go => UICamera.Type(go, words.Length > 2 ? words[2] : string.Empty));
                    break;
                case "touch":
                    var at = new Vector2(words.Length > 1 ? float.Parse(words[1]) : 0f, words.Length > 2 ? float.Parse(words[2]) : 0f);
                    Input.SetTouches(new Touch { fingerId = 0, position = at, phase = TouchPhase.Began, tapCount = 1 });
                    PlayerLoop.RunFrame();
                    Input.SetTouches(new Touch { fingerId = 0, position = at, phase = TouchPhase.Ended, tapCount = 1 });
                    Run(SettleFrames);
                    break;
                case "gui":
                    GUI.Click(line.Trim().Substring(words[0].Length).Trim());
                    Run(SettleFrames);
                    break;
                case "guitext":
                    GUI.Type(line.Trim().Substring(words[0].Length).Trim());
                    Run(1);
                    break;
                case "back":
                    Input.SetKey(KeyCode.Escape, true);
                    PlayerLoop.RunFrame();
                    Input.SetKey(KeyCode.Escape, false);
                    Run(SettleFrames);
                    break;
                default:
                    Console.WriteLine("? tap <object> [n] | text <object> <text> | type <object> <text> | touch <x> <y> | back | gui <label> | guitext <text> | frames <n> | quit");
                    break;
            }
        }
        return 0;
    }

    private static string ProjectRoot()
    {
        var dir = new System.IO.DirectoryInfo(AppContext.BaseDirectory);
        while (dir.Parent != null && !System.IO.File.Exists(System.IO.Path.Combine(dir.FullName, "Acier.sln")))
        {
            dir = dir.Parent;
        }
        return dir.FullName;
    }

    private static Type[] TypesOf(Assembly a)
    {
        try
        {
            return a.GetTypes();
        }
        catch (ReflectionTypeLoadException e)
        {
            return e.Types.Where(t => t != null).ToArray();
        }
    }

    private static void Send(string[] words, Action<GameObject> action, int nth = 1)
    {
        GameObject go = words.Length > 1 ? Find(words[1], nth) : null;
        if (go == null)
        {
            Console.WriteLine("No active object '" + (words.Length > 1 ? words[1] : string.Empty) + "'.");
            return;
        }
        action(go);
        Run(SettleFrames);
    }

    private static GameObject Find(string name, int nth)
    {
        // the active objects of that name, in the order they were made (a popup's buttons from the left)
        var named = Object.FindObjectsOfType<Transform>().Select(t => t.gameObject).Where(g => g.name == name);
        return nth > 1 ? named.ElementAtOrDefault(nth - 1) : GameObject.Find(name) ?? named.FirstOrDefault();
    }

    /// <summary>The values of the object's public properties: plain ones, and one level into the others.</summary>
    private static string State(object target, bool nested)
    {
        var text = new System.Text.StringBuilder();
        if (target.GetType().IsValueType)
        {
            // a value such as a position: its fields (x, y, z)
            foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => f.FieldType.IsPrimitive))
            {
                text.Append(" " + f.Name + "=" + f.GetValue(target));
            }
        }
        foreach (PropertyInfo p in target.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
        {
            object value;
            try
            {
                value = p.CanRead && p.GetMethod.IsPublic && p.GetIndexParameters().Length == 0 ? p.GetValue(target) : null;
            }
            catch (TargetInvocationException)
            {
                continue;
            }
            if (value == null)
            {
                continue;
            }
            if (value is string || value is bool || value is Enum || value.GetType().IsPrimitive)
            {
                text.Append(" " + p.Name + "=" + value);
            }
            else if (value is System.Collections.ICollection collection)
            {
                text.Append(" " + p.Name + ".Count=" + collection.Count);
            }
            else if (nested)
            {
                string inner = State(value, false);
                text.Append(inner.Length > 0 ? " " + p.Name + "{" + inner.Trim() + "}" : string.Empty);
            }
        }
        return text.ToString();
    }

    private static PropertyInfo Writable(object target, string name)
    {
        PropertyInfo p = target?.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public);
        return p != null && p.CanWrite && p.PropertyType == typeof(string) ? p : null;
    }

    private static void Run(int frames)
    {
        // Frames run at their own pace in real time, as on the device, so that answers from the network arrive.
        for (int i = 0; i < frames; i++)
        {
            PlayerLoop.RunFrame();
            System.Threading.Thread.Sleep(TimeSpan.FromSeconds(PlayerLoop.FrameStep));
        }
        Console.WriteLine("--- frame " + Time.frameCount + ", scene " + Application.loadedLevelName);
        foreach (GameObject root in PlayerLoop.RootObjects)
        {
            Print(root.transform, 0);
        }
    }

    private static void Print(Transform t, int depth)
    {
        if (!t.gameObject.activeInHierarchy)
        {
            return;
        }
        PropertyInfo label = null;
        Component withText = t.GetComponents<Component>().FirstOrDefault(c => (label = Writable(c, "text")) != null);
        string text = withText != null ? label.GetValue(withText) as string : null;
        // a widget moved off its parent's origin shows where it stands (e.g. the minimap's icons)
        string at = t.GetComponent<UIWidget>() != null && t.localPosition != Vector3.zero ? " at " + t.localPosition.ToString("F2") : string.Empty;
        Console.WriteLine(new string(' ', depth * 2) + t.name + at + (string.IsNullOrEmpty(text) ? string.Empty : " \"" + text + "\""));
        foreach (Component c in t.GetComponents<Component>().Where(c => c != null && c.GetType().Assembly != typeof(Component).Assembly && c != withText))
        {
            Console.WriteLine(new string(' ', depth * 2 + 2) + "[" + c.GetType().Name + "]" + State(c, true));
        }
        foreach (Transform child in t)
        {
            Print(child, depth + 1);
        }
    }
}
