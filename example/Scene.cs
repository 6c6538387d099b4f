// The start: it does the engine's part for the scripts in src/. It builds the scene that the editor
// would hold, calls Awake and Start, then runs one frame for each typed line and prints what
// changed on screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

namespace Example
{
    public class Scene
    {
        /// <summary>
        /// Seconds per simulated frame; every input command runs one frame of this length.
        /// </summary>
        public const float FrameTime = 1 / 60f;

        // Overlays that the editor's scene holds hidden until the game shows them.
        static readonly string[] hiddenAtStart =
        {
            "GOMenu", "GOMenuBcg", "GOButtonCloseMenu", "GOCreditsPopup", "GOLanguagePopup", "GOResetConfirmationPopup",
            "GOHardmodePopup", "GOQInstr", "GOButtonTakeScreenshot", "GOPanoramaTutorial", "GOGameOver", "GOOutOfMoves",
            "GOBadMove", "GONewRecord", "GONumberOverflow", "GOGreat", "GOTitleImage", "GOBcgIntroMask", "GOTextTutorial",
            "GOSkipTutorial", "GOTut1Bcg", "GOTut2Bcg", "GOTut3Bcg", "GOTut4Bcg", "GOTut5Bcg",
        };

        /// <summary>
        /// The GameLogic component on the root object, which also carries Translations, Tutorial
        /// and IOSBridge; tests read its fields directly.
        /// </summary>
        public readonly GameLogic game;
        /// <summary>
        /// Last snapshot, keyed by object name plus an aspect such as " position" or " text", or by
        /// a global name like "fog start"; Changes compares against it, then replaces it.
        /// </summary>
        Dictionary<string, string> screen = new Dictionary<string, string>();

        /// <summary>
        /// Reset must come first, since it empties the engine's object list and so keeps a previous
        /// scene's objects out of Awake, Start and Update; PlayerPrefs.Path loads the saved values
        /// before any Awake can read them.
        /// </summary>
        public Scene(string playerPrefsPath)
        {
            // Float text such as ToString("0.##") then uses a dot on any machine and matches the
            // tests' strings.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            EngineLoop.Reset();
            PlayerPrefs.Path = playerPrefsPath;

            GameObject camera = new GameObject("Main Camera");
            Camera.main = camera.AddComponent<Camera>();
            camera.AddComponent<AudioSource>();
            camera.AddComponent<BloomOptimized>();
            camera.AddComponent<VignetteAndChromaticAberration>();
            Child(camera, "Particles").AddComponent<ParticleSystem>();

            GameObject root = new GameObject("GameLogic");
            game = root.AddComponent<GameLogic>();
            root.AddComponent<Translations>();
            root.AddComponent<Tutorial>();
            root.AddComponent<IOSBridge>();

            // Every public GameObject field of GameLogic gets a fresh object named after the
            // field, with an Image, Text, Button and RectTransform, so GetComponent on it finds
            // each of these.
            foreach (FieldInfo field in typeof(GameLogic).GetFields().Where(field => field.FieldType == typeof(GameObject)))
            {
                GameObject go = new GameObject(field.Name);
                go.AddComponent<RectTransform>();
                go.AddComponent<Image>();
                go.AddComponent<Text>();
                go.AddComponent<Button>();
                go.SetActive(!hiddenAtStart.Contains(field.Name));
                if (field.Name.StartsWith("GOsumRing") || field.Name.StartsWith("GOrandomNumber"))
                    Child(go, "Text").AddComponent<Text>();
                field.SetValue(game, go);
            }
            Child(game.GOButtonTakeScreenshot, "ScreenshotIcon").AddComponent<Image>();
            Child(game.GOMap, "cylinder1group");
            game.GOMap.AddComponent<TiltController>();
            // GOLight holds a Light, not a GameObject, so the loop above passes it by.
            game.GOLight = new GameObject("GOLight").AddComponent<Light>();

            // sceneryCap is private, so it is read by reflection. WonColors gets one colour per
            // slot, with hues spread evenly round the wheel: with sceneryCap 4 they are 0, 0.25,
            // 0.5 and 0.75.
            int sceneryCap = (int)typeof(GameLogic).GetField("sceneryCap", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(game);
            game.WonColors = Enumerable.Range(0, sceneryCap).Select(i => Color.HSVToRGB(i / (float)sceneryCap, 0.6f, 0.8f)).ToArray();
        }

        static GameObject Child(GameObject parent, string name)
        {
            GameObject child = new GameObject(name);
            child.transform.parent = parent.transform;
            return child;
        }

        // Awake, then Start; returns what they put on screen.
        public string Begin()
        {
            // Records the built scene as the baseline and drops its text, so the result lists only
            // what Awake and Start changed.
            Changes();
            EngineLoop.Begin();
            return Changes();
        }

        // Runs the frames of one typed line; returns what changed on screen.
        public string Run(string line)
        {
            string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return "";
            switch (words[0])
            {
                case "wait":
                    // Stops half a frame short so that float drift in t cannot add a frame: "wait
                    // 1" runs exactly 60 frames and "wait 0.2" runs 12.
                    for (float t = 0; t < Number(words[1]) - FrameTime / 2; t += FrameTime) EngineLoop.Frame(FrameTime);
                    break;
                case "key": Frame(() => Input.keysReleased.Add(words[1])); break;
                case "click": Frame(() => Click(words.Skip(1).ToArray())); break;
                case "scroll": Frame(() => Input.scrollWheel = Number(words[1])); break;
                // Takes the raw text after "touch", since Touch splits the fingers on "|" itself.
                case "touch": Frame(() => Touch(line.Substring(line.IndexOf("touch") + 5))); break;
                // Input.Clear leaves acceleration alone, so the tilt holds for all later frames
                // until the next tilt.
                case "tilt": Input.acceleration = new Vector3(Number(words[1]), Number(words[2]), 0); EngineLoop.Frame(FrameTime); break;
                default: return "unknown command: " + words[0] + "\n";
            }
            return Changes();
        }

        /// <summary>
        /// The input is applied after time moves on and before Update, then cleared, so a key,
        /// click, scroll or touch lasts exactly one frame.
        /// </summary>
        static void Frame(Action input)
        {
            EngineLoop.Frame(FrameTime, input);
            Input.Clear();
        }

        static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

        // A tap; with a method name, a UI button whose click calls that public method.
        void Click(string[] button)
        {
            // Every click is a tap, pressed and released in one frame; a bare "click" is only
            // this.
            Input.mouseButtonDown = Input.mouseButtonUp = true;
            if (button.Length == 0) return;
            // A ring's Button that is not interactable calls nothing.
            GameObject[] rings = { game.GOsumRingOne, game.GOsumRingTwo, game.GOsumRingThree, game.GOsumRingFour, game.GOsumRingFive, game.GOsumRingSix };
            if (button[0] == "FeedNumber" && !rings[int.Parse(button[1]) - 1].GetComponent<Button>().interactable) return;
            // Searched in this order; the first one with a public instance method of that name is
            // called, so a name found on two of them reaches only the earlier.
            foreach (MonoBehaviour target in new MonoBehaviour[] { game, game.GetComponent<Translations>(), game.GetComponent<Tutorial>() })
            {
                MethodInfo method = target.GetType().GetMethod(button[0], BindingFlags.Instance | BindingFlags.Public);
                if (method == null) continue;
                // Each parameter takes the next word, converted to its type: "click
                // SetLanguageVoid 2" passes int 2. Extra words are ignored; too few words throw.
                object[] args = method.GetParameters()
                    .Select((parameter, i) => Convert.ChangeType(button[i + 1], parameter.ParameterType, CultureInfo.InvariantCulture)).ToArray();
                // An iterator method's body does not run until it is moved on, so an IEnumerator
                // result is started as a coroutine on its own behaviour.
                if (method.Invoke(target, args) is IEnumerator routine) target.StartCoroutine(routine);
                return;
            }
            Console.WriteLine("no button calls " + button[0]);
        }

        // Fingers joined by "|", each as: PHASE X Y [DX DY PRESSURE TAPS].
        static void Touch(string fingers)
        {
            // Phase (in any case) and position are required: "moved 300 300 20 10" gives
            // deltaPosition (20, 10), pressure 1 and tapCount 1.
            Input.touches = fingers.Split('|').Select(finger =>
            {
                string[] w = finger.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                float Field(int i, float otherwise) => w.Length > i ? Number(w[i]) : otherwise;
                return new UnityEngine.Touch
                {
                    phase = Enum.Parse<TouchPhase>(w[0], true),
                    position = new Vector2(Number(w[1]), Number(w[2])),
                    deltaPosition = new Vector2(Field(3, 0), Field(4, 0)),
                    pressure = Field(5, 1),
                    tapCount = (int)Field(6, 1),
                    maximumPossiblePressure = 6.6667f,
                };
            }).ToArray();
            Input.mousePosition = new Vector3(Input.touches[0].position.x, Input.touches[0].position.y, 0);
        }

        // What is on screen now, against what was there at the last call.
        string Changes()
        {
            // Built in GameObject.All order, so when two objects share a name the later one wins;
            // keys gone since the last snapshot are not reported.
            Dictionary<string, string> now = new Dictionary<string, string>();
            foreach (GameObject go in GameObject.All)
            {
                string name = go.transform.parent == null ? go.name : go.transform.parent.gameObject.name + "/" + go.name;
                now[name] = go.activeSelf ? "shown" : "hidden";
                now[name + " position"] = go.transform.position.ToString();
                if (go.GetComponent<Text>() is Text text) now[name + " text"] = "\"" + text.text.Replace("\n", "\\n") + "\"";
                if (go.GetComponent<Image>() is Image image) now[name + " colour"] = image.color.ToString();
            }
            // "0.##" keeps at most two decimals and drops trailing zeros: 60 prints as "60", 34.10
            // as "34.1".
            now["camera field of view"] = Camera.main.fieldOfView.ToString("0.##");
            now["camera rotation"] = Camera.main.transform.eulerAngles.ToString();
            now["fog start"] = RenderSettings.fogStartDistance.ToString("0.##");

            StringBuilder changes = new StringBuilder();
            foreach (KeyValuePair<string, string> entry in now)
                if (!screen.TryGetValue(entry.Key, out string before) || before != entry.Value)
                    changes.AppendLine(entry.Key + ": " + entry.Value);
            screen = now;
            return changes.ToString();
        }

        public static void Main(string[] args)
        {
            Scene scene = new Scene(args.Length > 0 ? args[0] : "playerprefs.txt");
            Console.Write(scene.Begin());
            string line;
            // Reads until end of input or a trimmed "quit", then writes the preferences back to
            // the file they were loaded from.
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                Console.Write(scene.Run(line));
            PlayerPrefs.Save();
        }
    }
}
