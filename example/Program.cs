using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: plays the Unity player's part. It builds the three scenes in code, loads "Main",
/// then turns each typed line into a tap of the scene on show and steps frames of 1/50 s.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Play(Console.In);
    }

    /// <summary>
    /// Loads "Main", then taps each line until the input ends or says quit.
    /// </summary>
    public static void Play(TextReader input)
    {
        Add("Main", BuildMain);
        Add("SelectLv", BuildSelectLv);
        Add("Game", BuildGame);
        SceneManager.LoadScene("Main");
        Player.Step(1 / 50f);
        string line;
        while ((line = input.ReadLine()) != null && line != "quit")
        {
            Tap(line);
        }
    }

    /// <summary>
    /// Runs one line as a tap of the scene on show, then steps one frame, or S seconds of frames
    /// for wait S.
    /// </summary>
    public static void Tap(string line)
    {
        string[] words = line.Trim().Split(' ', 2);
        string arg = words.Length > 1 ? words[1] : "";
        float seconds = 1 / 50f;
        try
        {
            switch (words[0] == "wait" || words[0] == "look" ? words[0] : Player.scene + " " + words[0])
            {
                case "wait":
                    seconds = float.Parse(arg, CultureInfo.InvariantCulture);
                    break;
                case "look":
                    Look();
                    break;
                case "Main left":
                    Get<SeletAirManager>().Btn_Left();
                    break;
                case "Main right":
                    Get<SeletAirManager>().Btn_Right();
                    break;
                case "Main slot":
                    Get<SeletAirManager>().SeletAirPlane(int.Parse(arg));
                    break;
                case "Main choose":
                    Get<SeletAirManager>().Choice();
                    break;
                case "SelectLv level":
                    Get<SelectLv>().Btn_LevelMode();
                    break;
                case "SelectLv freedom":
                    Get<SelectLv>().Btn_FreedomMode();
                    break;
                case "SelectLv back":
                    Get<SelectLv>().Btn_Back();
                    break;
                case "SelectLv pick":
                    SelectLv select = Get<SelectLv>();
                    select.Btn_SelectLv(select.level_panel.GetChild(int.Parse(arg) - 1).Find("on/Text").GetComponent<Text>());
                    break;
                case "SelectLv close":
                    Get<SelectLv>().Btn_CloseTask();
                    break;
                case "SelectLv start":
                    Get<SelectLv>().Btn_StartGame();
                    break;
                case "Game drag":
                    Get<RotatePanel>().OnDrag(new PointerEventData { delta = new Vector2(float.Parse(arg, CultureInfo.InvariantCulture), 0) });
                    break;
                case "Game touch":
                    // What the physics engine does when the plane meets a trigger.
                    AirPlane.Instance.gameObject.SendMessage("OnTriggerEnter", GameObject.Find(arg).GetComponent<Collider>());
                    break;
                default:
                    Console.WriteLine("no tap '" + words[0] + "' in scene " + Player.scene);
                    break;
            }
        }
        catch (Exception e)
        {
            Debug.Log(e);
        }
        for (int i = 0; i < Math.Max(1, (int)Math.Round(seconds * 50)); i++)
        {
            Player.Step(1 / 50f);
        }
    }

    /// <summary>
    /// Prints the scene's name, then each active object: name, position, rotation, and a Text's text.
    /// </summary>
    static void Look()
    {
        Console.WriteLine("[" + Player.scene + "]");
        foreach (GameObject go in Player.objects)
        {
            if (go.activeInHierarchy)
            {
                Console.WriteLine(go.name + " " + go.transform.position + " " + go.transform.eulerAngles + " " + go.GetComponent<Text>()?.text);
            }
        }
    }

    /// <summary>
    /// The script on the active object named after it.
    /// </summary>
    static T Get<T>()
    {
        return GameObject.Find(typeof(T).Name).GetComponent<T>();
    }

    static void Add(string name, Action build)
    {
        Player.scenes[name] = () =>
        {
            Console.WriteLine("scene " + name);
            build();
        };
    }

    /// <summary>
    /// Makes an active object under parent at the local position; a UI object carries a RectTransform.
    /// </summary>
    static GameObject Make(string name, Transform parent = null, bool ui = false, float x = 0, float y = 0, float z = 0)
    {
        GameObject go = new GameObject(name);
        if (ui)
        {
            go.AddComponent<RectTransform>();
        }
        go.transform.parent = parent;
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    static RectTransform Ui(string name, Transform parent = null, float x = 0)
    {
        return (RectTransform)Make(name, parent, true, x).transform;
    }

    static Text Label(string name, Transform parent, string text = "")
    {
        Text label = Make(name, parent, true).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// The aircraft select: a background and three slots, three hidden aircraft, the markers and
    /// the lock.
    /// </summary>
    static void BuildMain()
    {
        SeletAirManager manager = Make("SeletAirManager").AddComponent<SeletAirManager>();
        manager.choose_par = Ui("choose_par");
        manager.air_par = Make("air_par").transform;
        Ui("background", manager.choose_par);
        for (int i = 1; i <= 3; i++)
        {
            Ui("slot" + i, manager.choose_par, i * 200 - 400);
            Make("air" + i, manager.air_par).SetActive(false);
        }
        manager.circle = Ui("circle");
        manager.white = Ui("white");
        manager.go_lock = Ui("lock").gameObject;
    }

    /// <summary>
    /// The level select: the mode choice, and the hidden level list with three level buttons and
    /// the hidden task panel.
    /// </summary>
    static void BuildSelectLv()
    {
        SelectLv select = Make("SelectLv").AddComponent<SelectLv>();
        select.ChooseMode = Ui("ChooseMode").gameObject;
        select.Level_Mode = Ui("Level_Mode").gameObject;
        select.level_panel = Ui("level_panel", select.Level_Mode.transform);
        for (int i = 0; i < 3; i++)
        {
            string label = i == 0 ? "1" : "";
            RectTransform button = Ui(i == 0 ? "1" : "level", select.level_panel, i * 200 - 200);
            Ui("off", button);
            RectTransform on = Ui("on", button);
            Label("shader", on, label);
            Label("Text", on, label);
            on.gameObject.SetActive(i == 0);
        }
        select.task_panel = Ui("task_panel", select.Level_Mode.transform);
        Task task = select.task_panel.gameObject.AddComponent<Task>();
        task.Title_shader = Label("Title_shader", select.task_panel);
        task.Title_text = Label("Title_text", select.task_panel);
        task.Task_shader = Label("Task_shader", select.task_panel);
        task.Task_text = Label("Task_text", select.task_panel);
        task.Star = Ui("Star", select.task_panel);
        for (int i = 1; i <= 3; i++)
        {
            Ui("lit", Ui("star" + i, task.Star, i * 50 - 100)).gameObject.SetActive(false);
        }
        select.task_panel.gameObject.SetActive(false);
        select.Level_Mode.SetActive(false);
    }

    /// <summary>
    /// The game: the plane with its rotors and camera, the drag panel, the tutorial, and the two
    /// checkpoints, the first with a passenger.
    /// </summary>
    static void BuildGame()
    {
        Make("GameManager").AddComponent<GameManager>();
        Make("Mission").AddComponent<Mission>();
        AirPlane plane = Make("AirPlane").AddComponent<AirPlane>();
        plane.propeller = Make("Propeller", plane.transform).AddComponent<Propeller>();
        plane.propeller.propeller_1 = Make("rotor1", plane.propeller.transform, false, 0, 2, 0).transform;
        plane.propeller.propeller_2 = Make("rotor2", plane.propeller.transform, false, 0, 1, -6).transform;
        Transform pivot = Make("CameraPivot", plane.transform).transform;
        Make("Main Camera", pivot, false, 0, 5, -15);
        Make("RotatePanel", null, true).AddComponent<RotatePanel>().camera_rotate = pivot;
        NewUser user = Make("NewUser").AddComponent<NewUser>();
        user.tips = Label("tips", Ui("tips_panel"));
        user.vertical_ui = Ui("vertical_ui");
        Ui("vertical_hand", user.vertical_ui).gameObject.AddComponent<Animation>();
        user.move_ui = Ui("move_ui");
        RectTransform move_pad = Ui("move_pad", user.move_ui);
        Ui("move_base", move_pad);
        Ui("move_hand", move_pad).gameObject.AddComponent<Animation>();
        user.landespace_ani = new AnimationClip { name = "landespace" };
        user.vertical_ani = new AnimationClip { name = "vertical" };
        user.mission_poiner = Ui("mission_pointer").gameObject;
        user.mission_go = Make("mission");
        SaveMan save = user.mission_go.AddComponent<SaveMan>();
        for (int i = 1; i <= 2; i++)
        {
            GameObject point = Make("point" + i, user.mission_go.transform, false, 0, 0, 60 * i);
            point.AddComponent<Collider>();
            Parking parking = point.AddComponent<Parking>();
            Transform ring = Make("ring", point.transform).transform;
            ring.gameObject.AddComponent<Ring>();
            Make("base", ring);
            Make("ring1", ring, false, 0, 5, 0);
            Make("ring2", ring, false, 0, 100, 0);
            if (i == 1)
            {
                parking.man = Make("man", point.transform, false, 20, 0, 0).transform;
                parking.man.gameObject.AddComponent<Animator>();
                parking.man.gameObject.AddComponent<Collider>();
            }
            save.point.Add(point.transform);
        }
    }
}
