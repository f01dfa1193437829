// The console that stands where the phone's screen is: it passes a person's taps and typing to the
// scripts and shows what the screen would show.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Host
{
    public static class Program
    {
        /// <summary>
        /// Reads commands until input ends, a line trims to "quit", or a script's Application.Quit
        /// sets the flag, which is tested before each read. The first argument, if any, names the
        /// starting scene.
        /// </summary>
        public static void Main(string[] args)
        {
            var shell = new Shell(Console.Out);
            shell.Start(args.Length > 0 ? args[0] : null);
            string line;
            while (!Engine.QuitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
                shell.Execute(line);
        }
    }

    public class Shell
    {
        readonly TextWriter output;
        Dictionary<string, string> shown = new Dictionary<string, string>();

        public Shell(TextWriter output) => this.output = output;

        /// <summary>Builds scene 0, or the one named, runs its first frame and shows the screen.</summary>
        public void Start(string scene)
        {
            Engine.BuildSettings = Scenes.Table;
            Engine.QuitRequested = false;
            // Matched without regard to case, as SceneManager.LoadScene does; an unknown name
            // gives -1, is reported, and Math.Max falls back to scene 0.
            var index = scene == null ? 0 : Array.FindIndex(Scenes.Table, s => string.Equals(s.name, scene, StringComparison.OrdinalIgnoreCase));
            if (index < 0) output.WriteLine($"no scene {scene}; the scenes: {string.Join(", ", Scenes.Table.Select(s => s.name))}");
            Engine.Load(Math.Max(index, 0));
            Settle();
            Print(all: true);
        }

        /// <summary>Runs one command, then one frame (and the first frame of a scene it loaded), and
        /// prints the lines of the screen that changed.</summary>
        public void Execute(string line)
        {
            line = line.Trim();
            if (line == "show")
            {
                Print(all: true);
                return;
            }
            // Engine.Run logs an exception from the command, such as a bad number after wait, and
            // the shell goes on.
            Engine.Run(() => Command(line));
            Settle();
            Print(all: false);
        }

        void Command(string line)
        {
            var words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            var rest = words.Length > 1 ? words[1].Trim() : "";
            // A space is appended so that a trailing " =" still matches: "name =" gives assign 4,
            // and Math.Min(7, 6) below makes the text empty.
            var assign = (line + " ").IndexOf(" = ", StringComparison.Ordinal);
            if (line == "") return;
            if (words[0] == "wait")
            {
                // Seconds become rounded frames of Time.deltaTime, so "wait 0.5" gives 25. A scene
                // load requested meanwhile happens within that frame, and the remaining frames run
                // in the new scene.
                var frames = (int)Math.Round(float.Parse(rest, CultureInfo.InvariantCulture) / Time.deltaTime);
                for (var frame = 0; frame < frames; frame++) Engine.Frame();
            }
            else if (words[0] == "load")
                SceneManager.LoadScene(rest);
            else if (words[0] == "click")
            {
                // The click does nothing when the Button is missing, the button is not
                // interactable or the object is inactive. Only a missing object is reported, by
                // Find.
                var button = Find(rest)?.GetComponent<Button>();
                if (button != null && button.interactable && button.gameObject.activeInHierarchy) button.onClick.Invoke();
            }
            else if (assign > 0)
            {
                var target = Find(line.Substring(0, assign).Trim());
                var text = line.Substring(Math.Min(assign + 3, line.Length));
                // An input field takes the text and then gets onEndEdit, as when an edit is
                // finished. A dropdown takes a number that its setter keeps in range. Other
                // objects are left as they are.
                if (target?.GetComponent<InputField>() is InputField input)
                {
                    input.text = text;
                    input.onEndEdit.Invoke(text);
                }
                else if (target?.GetComponent<Dropdown>() is Dropdown dropdown) dropdown.value = int.Parse(text);
            }
            else if (words[0].LastIndexOf('.') > 0)
            {
                // The last dot splits object from method, so a name may hold dots but the method
                // may not: "Manager.back2Main" sends back2Main with no argument.
                var dot = words[0].LastIndexOf('.');
                Find(words[0].Substring(0, dot))?.SendMessage(words[0].Substring(dot + 1), Argument(rest));
            }
            else
                output.WriteLine("commands: OBJECT.METHOD [ARG], click OBJECT, OBJECT = TEXT, wait SECONDS, load SCENE, show, quit");
        }

        /// <summary>
        /// Tries int, then invariant float, then bool: "3" gives 3, "2.5" gives 2.5f and "true"
        /// gives true. Other text stays a string, and nothing gives null.
        /// </summary>
        static object Argument(string text)
        {
            if (text == "") return null;
            if (int.TryParse(text, out var i)) return i;
            if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var f)) return f;
            if (bool.TryParse(text, out var b)) return b;
            return text;
        }

        /// <summary>The object of that name or path, an active one first.</summary>
        GameObject Find(string name)
        {
            // Objects match by name or by full path. Ordering on !activeInHierarchy puts active
            // ones first, since false sorts before true, and keeps scene order otherwise.
            var found = Engine.Objects.Where(o => o.name == name || Path(o) == name).OrderBy(o => !o.activeInHierarchy).FirstOrDefault();
            if (found == null) output.WriteLine($"no object {name}");
            return found;
        }

        static void Settle()
        {
            // Frame returns true after loading a scene, so this runs the new scene's first frame,
            // with its Start calls. It stops after a frame with no load pending.
            while (Engine.Frame())
            {
            }
        }

        static string Path(GameObject o) => o.transform.parent == null ? o.name : Path(o.transform.parent.gameObject) + "/" + o.name;

        /// <summary>The screen's lines by key. A quiet line (an object on, a button enabled) is
        /// the normal state: it shows only when it changes.</summary>
        static List<(string key, string line, bool quiet)> Screen()
        {
            var scene = SceneManager.GetActiveScene().name;
            var lines = new List<(string, string, bool)>
            {
                ("scene", "scene: " + scene, false),
                ("orientation", "orientation: " + UnityEngine.Screen.orientation, false)
            };
            foreach (var root in Engine.Objects.Where(o => o.transform.parent == null)) Add(root, lines);
            return lines;
        }

        static void Add(GameObject o, List<(string, string, bool)> lines)
        {
            // The on/off line is quiet when the object is on. An object that is off hides its
            // components and children, whose keys then drop from shown.
            var path = Path(o);
            lines.Add((path, $"{path}: {(o.activeSelf ? "on" : "off")}", o.activeSelf));
            if (!o.activeSelf) return;
            foreach (var c in o.components)
            {
                // The Text shown by the parent's InputField is skipped, since the input line
                // already shows it.
                if (c is Text text && o.transform.parent?.gameObject.GetComponent<InputField>()?.textComponent != text)
                    lines.Add((path + "#text", $"{path}: \"{text.text}\"", false));
                if (c is InputField input)
                    lines.Add((path + "#input", $"{path}: [\"{input.textComponent.text}\"]{Colour(o.GetComponent<Image>())}", false));
                if (c is Button button)
                    lines.Add((path + "#button", $"{path}: button {(button.interactable ? "enabled" : "disabled")}", button.interactable));
                if (c is Slider slider)
                    lines.Add((path + "#slider", $"{path}: slider {slider.value.ToString("0.##", CultureInfo.InvariantCulture)}", false));
                if (c is Dropdown dropdown)
                    lines.Add((path + "#dropdown", $"{path}: option {dropdown.value} \"{dropdown.options.ElementAtOrDefault(dropdown.value)?.text}\" of {dropdown.options.Count}", false));
                if (c is Animator animator)
                    foreach (var flag in animator.bools)
                        lines.Add((path + "#" + flag.Key, $"{path}: {flag.Key} = {flag.Value.ToString().ToLower()}", false));
            }
            foreach (var child in o.transform.children.ToList()) Add(child.gameObject, lines);
        }

        static string Colour(Image image)
        {
            // White gives nothing and pure green gives " green", whatever the alpha. Any other
            // colour prints its parts, so red gives " colour 1,0,0".
            if (image == null) return "";
            var c = image.color;
            if (c.r == 1 && c.g == 1 && c.b == 1) return "";
            if (c.r == 0 && c.g == 1 && c.b == 0) return " green";
            return $" colour {c.r:0.##},{c.g:0.##},{c.b:0.##}";
        }

        void Print(bool all)
        {
            var now = Screen();
            // A first print or a new scene line forces a full print.
            all |= !shown.TryGetValue("scene", out var scene) || scene != now[0].line;
            foreach (var (key, line, quiet) in now)
            {
                var seen = shown.TryGetValue(key, out var before);
                // A full print writes each line that is not quiet. Otherwise a line is written
                // when its text has changed, except a quiet line seen for the first time. So a
                // button turning disabled prints, but a newly made object that is on does not.
                if (all ? !quiet : before != line && (seen || !quiet)) output.WriteLine(line);
            }
            shown = now.ToDictionary(l => l.key, l => l.line);
        }
    }
}
