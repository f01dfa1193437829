using System;
using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The engine and the store are one per run, as in the app: tests take turns.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Starts the host at a scene with an empty store and drives it by console commands;
    /// dialog answers come from the given input.</summary>
    public class App
    {
        public readonly StringWriter Out = new StringWriter();
        public readonly StringWriter Errors = new StringWriter();
        readonly Shell shell;

        public App(string scene, string input = "", string name = null)
        {
            PlayerPrefs.DeleteAll();
            if (name != null) PlayerPrefs.SetString("name", name);
            ManagerHauptmenu.isRunning = false;
            Console.SetOut(Out);
            Console.SetError(Errors);
            Console.SetIn(new StringReader(input));
            shell = new Shell(Out);
            shell.Start(scene);
        }

        public App Do(params string[] commands)
        {
            foreach (var command in commands) shell.Execute(command);
            return this;
        }

        public string Scene => SceneManager.GetActiveScene().name;

        /// <summary>By name, or PARENT/NAME; an active one first.</summary>
        public GameObject Object(string path)
        {
            var parts = path.Split('/');
            return Engine.Objects.Where(o => o.name == parts.Last() && (parts.Length == 1 || o.transform.parent?.gameObject.name == parts[0]))
                .OrderBy(o => !o.activeInHierarchy).First();
        }

        /// <summary>What the Text shows, or what the input field shows.</summary>
        public string Text(string path) => Get<InputField>(path)?.textComponent.text ?? Get<Text>(path).text;

        public T Get<T>(string path) => Object(path).GetComponent<T>();

        public bool On(string path) => Object(path).activeInHierarchy;

        public string Sounds(string source) => string.Join(",", Out.ToString().Split('\n').Where(l => l.StartsWith("sound: " + source + " ")).Select(l => l.Substring(8 + source.Length).Trim()));
    }
}
