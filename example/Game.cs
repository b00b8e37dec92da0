using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host: it plays the Unity player's part, loading the first scene, and turns a player's typed
/// commands into touches, keys and time (see README).
/// </summary>
public static class Game
{
    public static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null) Do(line);
    }

    public static void Start()
    {
        Player.Reset();
        Scenes.Register();
        Application.LoadLevel(0);
        Player.Frame();
    }

    public static void Do(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        try
        {
            switch (words[0])
            {
                case "tap": Tap(Touched(Name(words, 0))); break;
                case "call": Call(words); break;
                case "drag": DragTo(Touched(Name(words, 2)), Number(words[^2]), Number(words[^1])); break;
                case "rub": Rub(Touched(Name(words, 1)), words[^1]); break;
                case "key" when line.Trim() == "key escape": PressEscape(); break;
                case "wait": Player.Run(Number(words[1])); break;
                case "show": Show(Name(words, 0)); break;
                default: throw new Exception("unknown command: " + line.Trim());
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("error: " + (e is TargetInvocationException ? e.InnerException : e).Message);
        }
    }

    // Names may hold spaces: the name is what lies between the command and its last words.
    static string Name(string[] words, int after) =>
        words.Length > after + 1 ? string.Join(" ", words[1..^after]) : throw new Exception("a name is missing");

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    // A touch reaches an active object on the screen, 12.8 by 7.2 units around the origin (1280 by 720
    // pixels at 100 a unit), and one with a collider only while the collider is on.
    static bool Touchable(GameObject target) => target.activeInHierarchy && target.GetComponent<Collider>()?.enabled != false
        && Math.Abs(target.transform.position.x) <= 6.4f && Math.Abs(target.transform.position.y) <= 3.6f;

    static GameObject Touched(string name)
    {
        var target = GameObject.Find(name) ?? throw new Exception("no active object named " + name);
        if (!Touchable(target)) throw new Exception(name + " can't be touched now");
        Input.mousePosition = target.transform.position;
        return target;
    }

    static void Tap(GameObject target)
    {
        target.SendMessage("OnMouseDown");
        target.SendMessage("OnMouseUp");
        Player.Frame();
    }

    // A UI button wired to a public method of a script on the named object, with a number or not.
    static void Call(string[] words)
    {
        var withNumber = int.TryParse(words[^1], out var number);
        var method = words[withNumber ? ^2 : ^1];
        var name = Name(words, withNumber ? 2 : 1);
        var target = GameObject.Find(name) ?? throw new Exception("no active object named " + name);
        var script = target.GetComponents<MonoBehaviour>().FirstOrDefault(s => s.GetType().GetMethod(method) != null)
            ?? throw new Exception(name + " has no " + method);
        script.GetType().GetMethod(method).Invoke(script, withNumber ? new object[] { number } : null);
        Player.Frame();
    }

    static void DragTo(GameObject target, float x, float y)
    {
        target.SendMessage("OnMouseDown");
        Input.mousePosition = new Vector3(x, y);
        target.SendMessage("OnMouseDrag");
        Player.Frame();
        target.SendMessage("OnMouseUp");
        Player.Frame();
    }

    // Sweeps the pressed object over each active object with the tag whose collider is on, a frame
    // at each; where the object has come to lie on the other one, the trigger fires both ways.
    static void Rub(GameObject tool, string tag)
    {
        tool.SendMessage("OnMouseDown");
        foreach (var target in GameObject.FindGameObjectsWithTag(tag).Where(t => t != tool))
        {
            if (!Touchable(tool)) break;
            if (!Touchable(target)) continue;
            Input.mousePosition = target.transform.position;
            tool.SendMessage("OnMouseDrag");
            Vector3 at = tool.transform.position, on = target.transform.position;
            if (Math.Abs(at.x - on.x) < 0.01f && Math.Abs(at.y - on.y) < 0.01f)
            {
                target.SendMessage("OnTriggerEnter", tool.GetComponent<Collider>());
                tool.SendMessage("OnTriggerEnter", target.GetComponent<Collider>());
            }
            Player.Frame();
        }
        tool.SendMessage("OnMouseUp");
        Player.Frame();
    }

    // The Android back key, held for one frame.
    static void PressEscape()
    {
        Input.held.Add(KeyCode.Escape);
        Input.pressed.Add(KeyCode.Escape);
        Player.Frame();
        Input.held.Remove(KeyCode.Escape);
    }

    static void Show(string name)
    {
        var target = Player.objects.Where(o => o.name == name).OrderBy(o => !o.activeInHierarchy).FirstOrDefault()
            ?? throw new Exception("no object named " + name);
        Console.WriteLine(name + ": " + (target.activeInHierarchy ? "active" : "inactive") + " at " + target.transform.position
            + " scale " + target.transform.localScale
            + (target.transform.eulerAngles.Equals(default(Vector3)) ? "" : " rotation " + target.transform.eulerAngles)
            + string.Concat(target.GetComponents<Component>().Skip(1).Select(c => ", " + c)));
    }
}
