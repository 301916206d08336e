/*
 * Reads standard input a line at a time and turns each line into actions in the engine, such as
 * touches, drags, messages, key presses, waits and scene loads, each of which steps one or more
 * frames; show and pref only log. Start resets the engine, installs Scenes.Build as the scene
 * hook, builds the kept objects and loads the first scene. Main then feeds lines to Run until the
 * game quits or input ends. Commands that target an object look it up by name, so the names made
 * in Scenes are what a player types.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start, in Unity's place: builds the stand-in scenes and passes a player's typed commands on
/// to the game, one a line, printing what the game logs and does.
/// </summary>
public static class Host
{
    /// <summary>
    /// Engine.Drag also steps once after the press and once after the release, so a drag lasts 12
    /// frames.
    /// </summary>
    const int DragFrames = 10;

    static void Main(string[] args)
    {
        Scenes.ConfigUrl = Environment.GetEnvironmentVariable("CONFIG_URL");
        // The optional first argument is the scene to load, 0 by default; a non-number throws
        // here, outside Run's catch.
        Start(args.Length > 0 ? int.Parse(args[0]) : 0);
        string line;
        // ReadLine gives null at the end of input, which ends the loop just as Engine.quit does.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    /// <summary>
    /// Builds what scene 0 leaves behind, then loads the first scene.
    /// </summary>
    public static void Start(int scene)
    {
        // Reset clears objects, prefs and the frame count, so Start can begin a fresh run at any
        // time.
        Engine.Reset();
        Engine.SceneBuilder = Scenes.Build;
        // Building through Engine.Build holds back every Awake and OnEnable until all kept objects
        // and their fields exist.
        Engine.Build(Scenes.Kept);
        Run("load " + scene);
    }

    public static void Run(string line)
    {
        // Dropping empty entries means repeated spaces make no empty words and a blank line does
        // nothing.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        try
        {
            Command(words);
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
        {
            // Only parse failures, too few words and unknown key names are caught here; any other
            // exception ends the program.
            Engine.Log("Bad command: " + line);
        }
    }

    static void Command(string[] words)
    {
        // The words after the command are joined by single spaces, so an object name that contains
        // spaces can still be typed.
        string rest = string.Join(" ", words.Skip(1));
        switch (words[0])
        {
            case "click":
                Touch(rest, Engine.Click);
                break;
            case "drag":
                // The last two words are the target point and the words between them are the name:
                // "drag 3 -4.23 -1.8" drags object 3 to (-4.23, -1.8).
                Vector3 to = new Vector3(Number(words[words.Length - 2]), Number(words[words.Length - 1]), 0);
                Touch(string.Join(" ", words.Skip(1).SkipLast(2)), go => Engine.Drag(go, to, DragFrames));
                break;
            case "send":
                int value = 0;
                // A value is taken only when there are at least four words and the last is an
                // integer, so a name and a message always remain: "send Key1 CollectKey 1" sends
                // CollectKey(1) to Key1, while "send PauseBtn OnMouseDown" sends no value.
                bool withValue = words.Length > 3 && int.TryParse(words[words.Length - 1], out value);
                int nameEnd = words.Length - (withValue ? 2 : 1);
                Touch(string.Join(" ", words.Skip(1).Take(nameEnd - 1)), go =>
                {
                    go.SendMessage(words[nameEnd], withValue ? value : null);
                    Engine.Step();
                });
                break;
            case "key":
                Engine.Key(Enum.Parse<KeyCode>(rest));
                break;
            case "wait":
                // Seconds become frames at 30 a second, rounded: "wait 1.5" steps 45 frames. A
                // negative time steps none, and quitting stops the loop early.
                for (int i = (int)Math.Round(Number(rest) * 30); i > 0 && !Engine.quit; i--)
                {
                    Engine.Step();
                }
                break;
            case "load":
                Application.LoadLevel(int.Parse(rest));
                // Engine carries out a pending load at the end of a frame, so this Step is what
                // builds the new scene.
                Engine.Step();
                break;
            case "show":
                Show(rest);
                // Show and pref return before the load check, so they never advance the game.
                return;
            case "pref":
                // When no string is stored under the key, the int value is shown instead.
                Engine.Log(rest + "=" + (PlayerPrefs.GetString(rest, null) ?? PlayerPrefs.GetInt(rest).ToString()));
                return;
            default:
                Engine.Log("Unknown command: " + words[0]);
                return;
        }
        // A frame that loaded a scene is followed by the new scene's first frame.
        if (Engine.loaded)
        {
            Engine.Step();
        }
    }

    static void Touch(string name, Action<GameObject> action)
    {
        GameObject go = GameObject.Find(name);
        if (go == null)
        {
            Engine.Log(name + " not found");
        }
        else
        {
            action(go);
        }
    }

    /// <summary>
    /// One line: the object's name, active, tag, position, scale (and its turn, when turned), then
    /// each component with its state.
    /// </summary>
    static void Show(string name)
    {
        // The fallback over Engine.Objects reaches objects that Find does not return.
        GameObject go = GameObject.Find(name) ?? Engine.Objects.FirstOrDefault(o => o.name == name);
        if (go == null)
        {
            Engine.Log(name + " not found");
            return;
        }
        // Rotation is added only when its z angle is not zero.
        string line = go.name + (go.activeInHierarchy ? " active" : " inactive") + " tag=" + go.tag
            + " pos=" + Pair(go.transform.position) + " scale=" + Pair(go.transform.localScale)
            + (go.transform.eulerAngles.z == 0 ? "" : " rot=" + Number(go.transform.eulerAngles.z));
        // The Transform is left out because position and scale are already in the line.
        foreach (Component c in go.GetComponents<Component>().Where(c => !(c is Transform)))
        {
            line += " | " + c.GetType().Name + State(c);
        }
        Engine.Log(line);
    }

    static string State(Component c)
    {
        // Cases are tried in order, so the plain Behaviour case only catches behaviours that no
        // case above matched. Any other component shows no state.
        switch (c)
        {
            case SpriteRenderer r:
                return On(r.enabled) + " sprite=" + r.sprite?.name + " alpha=" + Number(r.color.a);
            case Collider collider:
                return On(collider.enabled);
            case SpriteMask mask:
                return On(mask.enabled);
            case ParticleSystem particles:
                return particles.isPlaying ? " playing" : " stopped";
            case AudioSource audio:
                return On(audio.enabled) + (audio.isPlaying ? " playing" : " stopped") + " volume=" + Number(audio.volume);
            case Text text:
                return On(text.enabled) + " text=\"" + text.text + "\"";
            case Image image:
                Sprite shown = image.overrideSprite;
                return On(image.enabled) + " sprite=" + image.sprite?.name + (shown == null ? "" : " override=" + Number(shown.rect.width) + "x" + Number(shown.rect.height));
            case ScrollRect scroll:
                return On(scroll.enabled) + " position=" + Number(scroll.horizontalNormalizedPosition) + "," + Number(scroll.verticalNormalizedPosition);
            case tk2dCamera camera:
                return On(camera.enabled) + " zoom=" + Number(camera.ZoomFactor);
            case Behaviour behaviour:
                return On(behaviour.enabled);
            default:
                return "";
        }
    }

    static string On(bool enabled)
    {
        return enabled ? " on" : " off";
    }

    static string Pair(Vector3 v)
    {
        return Number(v.x) + "," + Number(v.y);
    }

    /// <summary>
    /// With a dot and at most two decimals.
    /// </summary>
    static string Number(float value)
    {
        // Rounding comes before the zero check, so a tiny negative such as -0.001 prints as 0
        // rather than -0. For example, 2.456 gives 2.46 and 3 gives 3.
        double rounded = Math.Round(value, 2);
        return (rounded == 0 ? 0 : rounded).ToString("0.##", CultureInfo.InvariantCulture);
    }

    static float Number(string text)
    {
        // The invariant culture makes the dot the decimal sign whatever the machine's locale.
        return float.Parse(text, CultureInfo.InvariantCulture);
    }
}
