// The example that does Unity's part: the build settings (the scene table, in build index order)
// and each scene's objects, their scripts and the references between them, as the editor holds them.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static class Scenes
    {
        /// <summary>
        /// Each entry's index is its build index, as Start and SceneManager.LoadScene(int) use it.
        /// Its action builds the scene after Load has cleared the objects, and the two empty
        /// actions give empty scenes.
        /// </summary>
        public static readonly (string name, Action build)[] Table =
        {
            ("MainMenu", () => Scene<ManagerHauptmenu>()),
            ("PersoBereich", () => Scene<ManagerPersoBereich>()),
            ("ScoreBoard(Hoch)", ScoreBoard<ManageScoreBoard>),
            ("ScoreBoard(Quer)", ScoreBoard<global::ScoreBoard>),
            ("Straigt(Hoch)", () =>
            {
                var save = Add("SaveManager", typeof(SaveManager)).GetComponent<SaveManager>();
                var manager = StraightPool<ManageSolo>(typeof(SiegerPanelHoch));
                // Kugeln is set after the script's Awake, which AddComponent ran, but before its
                // Start in the first frame. The listeners can be added because Fill has already
                // filled the Spieler fields.
                manager.Kugeln = Balls(15);
                manager.Spieler1.onEndEdit.AddListener(save.SaveName1);
                manager.Spieler2.onEndEdit.AddListener(save.SaveName2);
            }),
            ("Straigt(Quer)", () => StraightPool<ManagerStraigtQuer>(typeof(siegpanel)).Kugeln = Balls(15)),
            ("wuerfel", Coin),
            ("Werbung", () => Scene<ManagerWerbung>("backBtn", "back2Main")),
            ("testing", Testing),
            ("Hausturnier", () => { }),
            ("gps", () => { }),
            ("Undo2", () => Scene<Undo2>().Kugeln = Balls(9)),
            ("CanvasSample", CanvasSample),
        };

        static GameObject Add(string name, Type script)
        {
            // The object joins Engine.Objects at once, and AddComponent runs the script's Awake
            // before Fill sets any field.
            var made = new GameObject(name);
            made.AddComponent(script);
            return made;
        }

        static GameObject[] Balls(int count) => Enumerable.Range(1, count).Select(i => new GameObject("Ball" + i)).ToArray();

        /// <summary>The Manager object with the scene's script; then the fields left empty are filled,
        /// and each named button's onClick is bound to that method of the script.</summary>
        static T Scene<T>(params string[] buttonMethods) where T : MonoBehaviour
        {
            // buttonMethods pairs a button object's name with a method name, so ("backBtn",
            // "back2Main") makes a click on backBtn send back2Main to the Manager. Find throws if
            // the button does not exist after Fill.
            var manager = Add("Manager", typeof(T));
            Fill();
            for (var i = 0; i < buttonMethods.Length; i += 2)
            {
                var method = buttonMethods[i + 1];
                Find(buttonMethods[i]).GetComponent<Button>().onClick.AddListener(() => manager.SendMessage(method));
            }
            return manager.GetComponent<T>();
        }

        static void ScoreBoard<T>() where T : MonoBehaviour
        {
            // The clock is added before Scene so that Fill fills its script too. The hiding comes
            // last because Find needs the panels, which are not added here before Fill.
            Add("Shotclcock", typeof(ShotClock));
            Scene<T>("ButtonMinus", "MinusButton", "ButtonMinus1", "MinusButton1");
            Hide("Shotclcock", "SiegPanel", "AchtungPanel");
        }

        static T StraightPool<T>(Type winnerPanel) where T : MonoBehaviour
        {
            // The panel is made before Fill, so a field named SiegPanel finds this object, and the
            // objects Fill makes for the panel script's own fields go under it.
            Add("SiegPanel", winnerPanel);
            var manager = Scene<T>();
            Hide("SiegPanel");
            return manager;
        }

        static void Coin()
        {
            var coin = new GameObject("coin");
            // The coin starts one unit above the table, with gravity off. Its first child
            // collider, red, lies down while the cosine of the x angle is positive, and blau
            // otherwise. The table's trigger collider receives those messages.
            coin.transform.position = new Vector3(0, 1, 0);
            coin.AddComponent<Rigidbody>().useGravity = false;
            foreach (var face in new[] { "red", "blau" }) New(face, coin.transform).AddComponent<Collider>();
            var table = new GameObject("table");
            table.AddComponent<Collider>().isTrigger = true;
            table.AddComponent<collide>().txt = new GameObject("txt").AddComponent<Text>();
            Scene<ManageCoin>();
            Hide("btn", "exitButton");
        }

        static void Testing()
        {
            // drop and inputfe are set before Fill, which only fills fields that are still null.
            var test = Add("Manager", typeof(ManagerTest)).GetComponent<ManagerTest>();
            test.drop = new GameObject("dropi").AddComponent<Dropdown>();
            test.drop.options.AddRange(new[] { "Option A", "Option B", "Option C" }.Select(t => new Dropdown.OptionData { text = t }));
            test.inputfe = Input("inpu", null);
            Fill();
        }

        static void CanvasSample()
        {
            var output = new GameObject("output").AddComponent<Text>();
            Add("OpenFileText", typeof(CanvasSampleOpenFileText)).GetComponent<CanvasSampleOpenFileText>().output = output;
            Add("SaveFileText", typeof(CanvasSampleSaveFileText));
            Add("SaveFileImage", typeof(CanvasSampleSaveFileImage));
            Fill();
        }

        /// <summary>Each public Unity-typed field that a scene leaves empty gets the scene's object of
        /// that name that has the component, else a new one named after the field: beside the Manager's
        /// script, or under any other script's object. Scripts off the Manager go first.</summary>
        static void Fill()
        {
            // Scripts not on the Manager come first, since false sorts before true. The objects
            // made for them go under their own transform and then exist by name for a Manager
            // field. The list is taken up front, so a script added during Fill is not filled.
            var scripts = Engine.Objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).OrderBy(s => s.name == "Manager").ToList();
            foreach (var script in scripts)
            foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(script) == null))
            {
                var type = field.FieldType;
                var parent = script.name == "Manager" ? null : script.transform;
                if (type == typeof(AudioClip))
                    field.SetValue(script, new AudioClip(field.Name));
                else if (type == typeof(GameObject))
                    field.SetValue(script, Engine.Objects.FirstOrDefault(o => o.name == field.Name) ?? New(field.Name, parent));
                else if (typeof(Component).IsAssignableFrom(type))
                    field.SetValue(script, Engine.Objects.Where(o => o.name == field.Name).Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null)
                        ?? (type == typeof(InputField) ? Input(field.Name, parent) : New(field.Name, parent).AddComponent(type)));
            }
        }

        static GameObject New(string name, Transform parent)
        {
            var made = new GameObject(name);
            made.transform.SetParent(parent);
            return made;
        }

        /// <summary>An input field's object also carries an Image, and shows its text in a child Text.</summary>
        static InputField Input(string name, Transform parent)
        {
            // The Image lets the screen print the field's colour. textComponent must be set before
            // any text, because InputField.text writes its text there.
            var field = New(name, parent);
            field.AddComponent<Image>();
            var input = field.AddComponent<InputField>();
            input.textComponent = New("Text", field.transform).AddComponent<Text>();
            return input;
        }

        /// <summary>
        /// Enumerable.First throws when no object has the name, and inactive objects count too.
        /// </summary>
        static GameObject Find(string name) => Engine.Objects.First(o => o.name == name);

        static void Hide(params string[] names)
        {
            foreach (var name in names) Find(name).SetActive(false);
        }
    }
}
