// The start: plays the engine's host for the game. It builds the scenes (Scenes.cs), steps frames
// at a fixed step, and takes one typed command a line from standard input; see README.md.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Host
{
    /// <summary>
    /// One frame lasts 1/32 s, or 0.03125 s; Wait turns seconds into a count of these steps, so
    /// wait 1 runs 32 frames.
    /// </summary>
    public const float FrameTime = 1f / 32f;

    public Host()
    {
        Engine.Reset();
        // Scenes are registered before the first load, so level 0 names a scene that exists.
        Scenes.Register();
        Application.LoadLevel(0);
        Engine.Step(0f);
    }

    public static void Main()
    {
        Host host = new Host();
        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            // Each command is echoed with a leading "> ", so the output reads as a transcript of
            // commands and what followed them.
            Console.WriteLine("> " + line);
            host.Run(line);
        }
    }

    /// <summary>Carries out one command, then runs a frame (wait runs its own, show none).</summary>
    public void Run(string line)
    {
        // Runs of spaces collapse, so "  tap  " gives one word; a blank line gives none and runs
        // no frame.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || Application.quitRequested) return;
        // The second word names the target; without one it is null, which Control and Meet report
        // as nothing found.
        string name = words.Length > 1 ? words[1] : null;
        switch (words[0])
        {
            case "tap": Engine.Tap(); break;
            case "click": Click(name); break;
            // Control takes 0 for a press and 1 for a release, the order of each pair in its
            // table.
            case "press": Scenes.Control(name, 0); break;
            case "release": Scenes.Control(name, 1); break;
            // An optional third word names who meets the target; without it the player does.
            case "touch": Meet(name, words.Length > 2 ? words[2] : null, "OnTriggerEnter2D"); break;
            case "leave": Meet(name, words.Length > 2 ? words[2] : null, "OnTriggerExit2D"); break;
            // Wait steps its own frames and show steps none, so both return before the shared step
            // below; the invariant culture reads 0.5 as half a second in any locale.
            case "wait": Wait(float.Parse(name, CultureInfo.InvariantCulture)); return;
            case "show": Show(); return;
            default: Console.WriteLine("unknown command: " + line); return;
        }
        // Every other known command runs exactly one frame, so its effects have had one frame
        // before the next command.
        Engine.Step(FrameTime);
    }

    public void Wait(float seconds)
    {
        // The frame count is seconds over FrameTime, rounded: 0.5 gives 16 steps, 0.01 gives 0.32
        // and so none; a quit request stops the loop early.
        for (int i = 0; i < Math.Round(seconds / FrameTime) && !Application.quitRequested; i++) Engine.Step(FrameTime);
    }

    static void Click(string name)
    {
        GameObject go = GameObject.Find(name);
        Button button = go == null ? null : go.GetComponent<Button>();
        // A missing object or one with no Button is reported; a button that isn't interactable
        // ignores the click without a message.
        if (button == null) Console.WriteLine("no button " + name + " on screen");
        else if (button.interactable) button.onClick.Invoke();
    }

    /// <summary>The player, or other, meets name: both sides and their children get the message.</summary>
    static void Meet(string name, string otherName, string message)
    {
        GameObject target = GameObject.Find(name ?? "");
        GameObject other = otherName == null ? PlayerManager.PLAYER : GameObject.Find(otherName);
        // Both sides need an enabled Collider2D and must be active in the hierarchy, or nothing is
        // sent.
        if (!Touchable(target) || !Touchable(other))
        {
            Console.WriteLine("nothing meets " + name);
            return;
        }
        Collider2D targetCollider = target.GetComponent<Collider2D>();
        // Each side hears of the other's collider, as a pair of physics triggers would, the
        // meeting object first.
        Tell(other, message, targetCollider);
        Tell(target, message, other.GetComponent<Collider2D>());
    }

    static bool Touchable(GameObject go)
    {
        Collider2D collider = go == null ? null : go.GetComponent<Collider2D>();
        return collider != null && collider.enabled && go.activeInHierarchy;
    }

    static void Tell(GameObject go, string message, Collider2D with)
    {
        // Untouchable objects get no message, but their children are still visited;
        // DontRequireReceiver lets objects without a handler pass quietly. With the player this
        // reaches its Sword and WallHolder children too.
        if (Touchable(go)) go.SendMessage(message, with, SendMessageOptions.DontRequireReceiver);
        for (int i = 0; i < go.transform.childCount; i++) Tell(go.transform.GetChild(i).gameObject, message, with);
    }

    /// <summary>The renderer's stand-in: every active object, with what it shows.</summary>
    public static void Show()
    {
        Console.WriteLine("== scene " + Application.loadedLevelName);
        foreach (GameObject root in Engine.Roots()) Show(root, 1);
    }

    static void Show(GameObject go, int depth)
    {
        // An inactive object hides its whole subtree, as it would on screen.
        if (!go.activeInHierarchy) return;
        string line = new string(' ', 2 * depth) + go.name;
        Text text = go.GetComponent<Text>();
        Image image = go.GetComponent<Image>();
        Button button = go.GetComponent<Button>();
        AudioSource audio = go.GetComponent<AudioSource>();
        if (text != null) line += " \"" + text.text + "\"";
        if (image != null && image.sprite != null) line += " image=" + image.sprite.name;
        Graphic graphic = go.GetComponent<Graphic>();
        if (graphic != null && !graphic.color.Equals(Color.white)) line += " " + graphic.color;
        if (button != null) line += button.interactable ? " [button]" : " [locked]";
        if (audio != null && audio.isPlaying) line += " playing " + audio.clip.name;
        // Objects Engine.IsKept rejects also show their state; only roots print a position.
        if (!Engine.IsKept(go))
        {
            if (go.transform.parent == null) line += " at " + go.transform.position;
            foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
            {
                // DeclaredOnly leaves out inherited fields, and only bool fields count: for the
                // player this lists falling, onLadder, wallHolding and onGround.
                foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(f => f.FieldType == typeof(bool)))
                {
                    line += " " + field.Name + "=" + field.GetValue(script);
                }
            }
            Animator animator = go.GetComponent<Animator>();
            if (animator != null) line += " DownwardStab=" + animator.GetBool("DownwardStab");
        }
        Console.WriteLine(line);
        for (int i = 0; i < go.transform.childCount; i++) Show(go.transform.GetChild(i).gameObject, depth + 1);
    }
}
