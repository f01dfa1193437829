// Replacement for the file-browser plug-in's dialogs (SFB.StandaloneFileBrowser), whose native part
// is not here: a dialog asks on the console for a path (the next input line). An empty answer, or
// no more input, is a cancelled dialog.
using System;

namespace SFB
{
    public class StandaloneFileBrowser
    {
        /// <summary>The chosen path, or none when cancelled.</summary>
        public static string[] OpenFilePanel(string title, string directory, string extension, bool multiselect)
        {
            var path = Ask("open", title);
            return path == "" ? new string[0] : new[] { path };
        }

        /// <summary>The chosen path, or an empty string when cancelled.</summary>
        public static string SaveFilePanel(string title, string directory, string defaultName, string extension) => Ask("save", title);

        static string Ask(string action, string title)
        {
            Console.WriteLine($"dialog: {action} file {title}- path?");
            return Console.ReadLine()?.Trim() ?? "";
        }
    }
}
