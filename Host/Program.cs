// The example that does the engine's part: it builds the first level, runs the frames, takes the
// player's commands from standard input and prints what each level shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using MoonSharp.Interpreter;
using PixelCrushers.DialogueSystem;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

/// <summary>
/// Start must run before Run. Both work on Engine's state and on _reportedLevel, which Frames and
/// Report use to decide when a level change is written out.
/// </summary>
public static class Program
{
    /// <summary>
    /// With CommandTime 3 s at 1/60 s per frame, each command other than wait is followed by 180
    /// frames.
    /// </summary>
    public const float FrameTime = 1f / 60;
    public const float CommandTime = 3f;

    private static string _reportedLevel;

    public static void Main()
    {
        Console.Write(Start());
        string line;
        // Reading stops on quit or at the end of input, and each command is echoed before its
        // output.
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            Console.Write(Run(line));
        }
        if (Engine.QuitRequested)
        {
            Console.WriteLine("The game quit (Application.Quit).");
        }
    }

    /// <summary>
    /// Loads the first level afresh and runs its first frame.
    /// </summary>
    public static string Start()
    {
        Engine.Reset();
        // Clearing the reported level makes the first frame after loading always append a report.
        _reportedLevel = null;
        Levels.Register();
        Application.LoadLevel(Levels.FirstLevel);
        return Frames(FrameTime);
    }

    /// <summary>
    /// Carries out one player command, runs the frames after it and returns what was shown.
    /// </summary>
    public static string Run(string command)
    {
        // The first word is the command and the rest is its argument; names splits that argument
        // on single spaces for drag and send. An empty line falls through to the help text.
        var words = command.Trim().Split(new[] { ' ' }, 2);
        var argument = words.Length > 1 ? words[1].Trim() : string.Empty;
        var names = argument.Split(' ');
        var seconds = CommandTime;
        try
        {
            switch (words[0])
            {
                case "click":
                    // Only onClick is invoked. A missing Button or a non-interactable one gives a
                    // message, and no frames run.
                    var button = Find(argument).GetComponent<Button>();
                    if (button == null || !button.interactable)
                    {
                        return argument + " can't be clicked\n";
                    }
                    button.onClick.Invoke();
                    break;
                case "hover":
                    Send<IPointerEnterHandler>(Find(argument), handler => handler.OnPointerEnter(Pointer(null)));
                    break;
                case "drag":
                    var dragged = Find(names[0]);
                    var target = Find(names[1]);
                    // The whole drag plays out in one call: begin, drag, enter on the target, end,
                    // then exit on the target, each with the pointer at the target's position, so
                    // a DraggablePhrase's OnDrag moves it onto the target before OnEndDrag.
                    Send<IBeginDragHandler>(dragged, handler => handler.OnBeginDrag(Pointer(target)));
                    Send<IDragHandler>(dragged, handler => handler.OnDrag(Pointer(target)));
                    Send<IPointerEnterHandler>(target, handler => handler.OnPointerEnter(Pointer(target)));
                    Send<IEndDragHandler>(dragged, handler => handler.OnEndDrag(Pointer(target)));
                    Send<IPointerExitHandler>(target, handler => handler.OnPointerExit(Pointer(target)));
                    break;
                case "key":
                    // Enum.Parse throws ArgumentException on an unknown key name, which comes back
                    // as the message.
                    Engine.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), argument));
                    break;
                case "send":
                    Find(names[0]).SendMessage(names[1]);
                    break;
                case "lua":
                    Lua.Run(argument);
                    break;
                case "wait":
                    seconds = float.Parse(argument, CultureInfo.InvariantCulture);
                    break;
                default:
                    return "Commands: click NAME, hover NAME, drag NAME TARGET, key KEYCODE, send NAME METHOD, lua CODE, wait SECONDS\n";
            }
        }
        catch (ArgumentException e)
        {
            // A bad name or key returns its message without stepping any frame.
            return e.Message + "\n";
        }
        catch (InterpreterException e)
        {
            return "Lua: " + e.DecoratedMessage + "\n";
        }
        catch (Exception e)
        {
            // Other exceptions are logged, and the frames below still run.
            Debug.LogException(e);
        }
        var shown = Frames(seconds);
        var report = Report();
        // If the frames already ended with a report identical to the current state, as when a
        // level loaded near the end, it isn't printed twice.
        return shown.EndsWith(report) ? shown : shown + report;
    }

    private static GameObject Find(string name)
    {
        // GameObject.Find finds only active objects, so anything under an inactive parent can't be
        // named.
        var found = GameObject.Find(name);
        if (found == null)
        {
            throw new ArgumentException("No active object is named " + name);
        }
        return found;
    }

    private static PointerEventData Pointer(GameObject target)
    {
        // Without a target, the pointer sits at (0, 0).
        return new PointerEventData(EventSystem.current) { position = target == null ? Vector2.zero : (Vector2)target.transform.position };
    }

    private static void Send<T>(GameObject target, Action<T> call)
    {
        foreach (var handler in target.GetComponents<T>())
        {
            call(handler);
        }
    }

    /// <summary>
    /// Steps the frames for that time; each newly loaded level is reported once it has run a frame.
    /// </summary>
    private static string Frames(float seconds)
    {
        var shown = new StringBuilder();
        // The frame count is seconds / FrameTime rounded, with a minimum of 1: wait 0.5 gives 30
        // frames and wait 0 gives 1. The loop stops early once a quit is requested.
        for (var frame = 0; frame < Math.Max(1, (int)Math.Round(seconds / FrameTime)) && !Engine.QuitRequested; frame++)
        {
            // The check comes before Step, so a level loaded during one frame is reported after
            // the next frame, its first full one.
            var levelChanged = Application.loadedLevelName != _reportedLevel;
            Engine.Step(FrameTime);
            if (levelChanged)
            {
                shown.Append(Report());
            }
        }
        return shown.ToString();
    }

    /// <summary>
    /// The level loaded and every active object that shows something.
    /// </summary>
    public static string Report()
    {
        // Setting _reportedLevel here keeps Frames from reporting the same level again.
        _reportedLevel = Application.loadedLevelName;
        var report = new StringBuilder(string.Format("[{0}]\n", _reportedLevel));
        foreach (var gameObject in Engine.ActiveObjects)
        {
            var shows = Shows(gameObject);
            if (shows.Count > 0)
            {
                var rect = (RectTransform)gameObject.transform;
                // Position is listed only when it isn't (0, 0).
                if (rect.anchoredPosition.x != 0 || rect.anchoredPosition.y != 0)
                {
                    shows.Add("at " + rect.anchoredPosition);
                }
                var parent = gameObject.transform.parent;
                // Each line reads parent/name: what it shows.
                report.AppendFormat("  {0}{1}: {2}\n", parent == null ? string.Empty : parent.name + "/", gameObject.name, string.Join(", ", shows));
            }
        }
        return report.ToString();
    }

    private static List<string> Shows(GameObject gameObject)
    {
        var shows = new List<string>();
        foreach (var text in gameObject.GetComponents<Text>().Where(text => text.enabled && text.text.Length > 0))
        {
            // Line breaks inside a text are shown as slashes, so each object stays on one report
            // line.
            shows.Add(text.text.Replace("\n", " / "));
        }
        foreach (var image in gameObject.GetComponents<Image>())
        {
            // Fill and alpha are listed only strictly between 0 and 1, and colour only when it
            // isn't white.
            if (image.fillAmount > 0 && image.fillAmount < 1)
            {
                shows.Add(string.Format(CultureInfo.InvariantCulture, "fill {0:F2}", image.fillAmount));
            }
            if (!image.color.Equals(Color.white))
            {
                shows.Add("colour " + image.color);
            }
        }
        foreach (var renderer in gameObject.GetComponents<CanvasRenderer>().Where(renderer => renderer.GetAlpha() > 0 && renderer.GetAlpha() < 1))
        {
            shows.Add(string.Format(CultureInfo.InvariantCulture, "alpha {0:F2}", renderer.GetAlpha()));
        }
        foreach (var animator in gameObject.GetComponents<Animator>())
        {
            shows.AddRange(animator.triggers.Select(trigger => "trigger " + trigger));
            // Triggers are cleared once listed, so each one appears in a single report.
            animator.triggers.Clear();
        }
        foreach (var line in gameObject.GetComponents<UILineRenderer>().Where(line => line.enabled && line.DrawnPoints.Length > 1))
        {
            shows.Add("line to " + line.DrawnPoints[1]);
        }
        var turn = gameObject.transform.localRotation.eulerAngles.z;
        // Angles within 0.01 of zero are ignored.
        if (Math.Abs(turn) > 0.01f)
        {
            shows.Add(string.Format(CultureInfo.InvariantCulture, "turned {0:F0} degrees", turn));
        }
        return shows;
    }
}
