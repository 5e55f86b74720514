using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Plays the host's part: builds the scenes that Unity's scene files would hold, runs the frames and
/// takes typed commands, one a line, for the clicks, keys, moves and the values that the game's other
/// scripts would set.
/// </summary>
public class Program {

    // The objects that the scene files hold hidden until the scripts show them.
    static string[] startInactive = { "Locked", "Commingsoon", "BazzukaBaughtText", "LoadingBar", "GameOver", "MissionComplete", "Rateus", "ScreenCamera", "ScreenHUD", "DestroyVehicle", "EscapeInstructions", "HealthInsctructions", "HealthCritical", "WeaponChangeButton" };

    public static void Main() {
        // This must come before the first Frame, because a frame that ends with a level pending
        // calls SceneLoader without checking it.
        Engine.SceneLoader = Build;
        Application.LoadLevel("LevelSelectionScene");
        // The load takes effect only at the end of this frame, so the new scene's scripts get
        // Start on the first frame a later command runs.
        Engine.Frame(1f / 30);
        string line;
        while ((line = Console.ReadLine()) != null)
            Run(line);
    }

    public static void Build(string scene) {
        Console.WriteLine("scene " + scene);
        if (scene == "LevelSelectionScene") {
            var screen = Script<LevelSelectionScript>(scene);
            // Twenty-one cards, Level1 to Level21, all start hidden; the selection script decides
            // which to show.
            screen.Level = new GameObject[21];
            for (int i = 0; i < 21; i++) {
                screen.Level[i] = new GameObject("Level" + (i + 1));
                screen.Level[i].SetActive(false);
                // Each card's first child is its Play object, which GetChild(0) reaches.
                new GameObject("Play").transform.parent = screen.Level[i].transform;
            }
            screen.LoadingScreen.AddComponent<RectTransform>();
        }
        else if (scene.StartsWith("Level")) {
            var mission = Script<GameManager>(scene);
            mission.Points = new GameObject[] { At(new GameObject("Point"), 10, 0, 10) };
            mission.CiviliansObjects = new GameObject[0];
            foreach (var panel in new[] { mission.canvas, mission.GameOver, mission.MissionComplete, mission.Rateus })
                panel.AddComponent<RectTransform>();
            mission.Score.AddComponent<Text>();
            mission.SoldierPlayer.AddComponent<AudioSource>();
            mission.TimerObject.AddComponent<TimerScript>();
            mission.Player.AddComponent<CalculateSpeed>();
            mission.Player.AddComponent<HealthPackScript>().Healthpack = At(new GameObject("Healthpack"), -10, 0, 0);
            // Car at (20, 0, 0), car point at (0, 0, 20) and finish at (30, 0, 30) are the
            // marker's later stops in the mission tests.
            At(mission.enemyCar, 20, 0, 0);
            At(mission.CarPoint, 0, 0, 20);
            At(mission.FinishPoint, 30, 0, 30);
        }
    }

    // The script's object, and an object for each of its public fields, named after the field.
    static T Script<T>(string scene) where T : MonoBehaviour {
        // The host object bears the scene's name, so finding Level reaches the GameManager's
        // object and its AudioSource.
        var host = new GameObject(scene);
        var script = host.AddComponent<T>();
        host.AddComponent<RectTransform>();
        host.AddComponent<AudioSource>();
        // DeclaredOnly skips inherited fields. Fields of other types, such as ints, bools and
        // arrays, keep their defaults until Build sets them.
        foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
            if (field.FieldType == typeof(AudioClip))
                field.SetValue(script, new AudioClip { name = field.Name });
            else if (field.FieldType == typeof(GameObject))
                field.SetValue(script, new GameObject(field.Name));
            else if (field.FieldType.IsSubclassOf(typeof(Component)))
                field.SetValue(script, new GameObject(field.Name).AddComponent(field.FieldType));
            // This runs before any frame, so a hidden object's scripts get no Start until
            // something shows it.
            if (Array.IndexOf(startInactive, field.Name) >= 0)
                GameObject.Find(field.Name).SetActive(false);
        }
        return script;
    }

    static GameObject At(GameObject o, float x, float y, float z) {
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    public static void Run(string line) {
        // Repeated spaces collapse. A blank line leaves no words, so reading word[0] below throws
        // into the not-understood catch.
        var word = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        try {
            switch (word[0]) {
                case "wait":
                    // Seconds become rounded 1/30 s frames: wait 0.04 gives 1.2, so one frame;
                    // wait 0.34 gives 10; wait 3 gives 90. A zero or negative time runs none.
                    for (int i = (int)Math.Round(float.Parse(word[1], CultureInfo.InvariantCulture) * 30); i > 0; i--)
                        Engine.Frame(1f / 30);
                    break;
                case "click":
                    // The call acts at once, with no frame. Outside the selection scene no script
                    // is found, and the line ends as not understood.
                    UnityEngine.Object.FindObjectOfType<LevelSelectionScript>().StartLevel(new Button { name = word[1] });
                    break;
                case "key":
                    // The name must match a KeyCode member exactly. Input sees the press only
                    // during the next frame, so a wait must follow.
                    Engine.Press((KeyCode)Enum.Parse(typeof(KeyCode), word[1]));
                    break;
                case "move":
                    At(GameObject.Find(word[1]), float.Parse(word[2], CultureInfo.InvariantCulture), float.Parse(word[3], CultureInfo.InvariantCulture), float.Parse(word[4], CultureInfo.InvariantCulture));
                    break;
                case "set":
                    object target = null;
                    // A static field of Parameters.Variables is tried first, with a null target;
                    // otherwise the name must be a public field of the scene's GameManager. For
                    // example, set SetCarPointer false goes to Variables, and set RateUs false
                    // goes to GameManager.
                    var field = typeof(Parameters.Variables).GetField(word[1]);
                    if (field == null) {
                        target = UnityEngine.Object.FindObjectOfType<GameManager>();
                        field = typeof(GameManager).GetField(word[1]);
                    }
                    // The text is converted to the field's type, so false suits a bool and 140 an
                    // int. An unknown name leaves field null and ends as not understood.
                    field.SetValue(target, Convert.ChangeType(word[2], field.FieldType, CultureInfo.InvariantCulture));
                    break;
                case "pref":
                    // Only the stored value changes. Parameters.Variables.coins copied PlayerPrefs
                    // once, when that class was first used.
                    PlayerPrefs.SetInt(word[1], int.Parse(word[2]));
                    break;
                case "load":
                    Application.LoadLevel(word[1]);
                    break;
                case "show":
                    // activeInHierarchy also leaves out children of hidden parents, such as a
                    // hidden card's Play object.
                    foreach (var o in Engine.Objects)
                        if (o.activeInHierarchy)
                            Console.WriteLine(Describe(o));
                    break;
                default:
                    throw new FormatException();
            }
        }
        catch (TargetInvocationException e) {
            // A script's fault is printed, as Unity's console would show it, and the run goes on.
            Console.WriteLine(e.InnerException);
        }
        catch (Exception) {
            Console.WriteLine("not understood: " + line);
        }
    }

    /// <summary>
    /// The result looks like Score "Kills : 2/5" or Point at (10, 0, 10); the position is left out
    /// at the origin.
    /// </summary>
    static string Describe(GameObject o) {
        var text = o.GetComponent<Text>();
        var slider = o.GetComponent<Slider>();
        var p = o.transform.position;
        return o.name + (text != null ? " \"" + text.text + "\"" : "") + (slider != null ? " " + slider.value : "")
            + (p.x != 0 || p.y != 0 || p.z != 0 ? string.Format(CultureInfo.InvariantCulture, " at ({0}, {1}, {2})", p.x, p.y, p.z) : "");
    }
}
