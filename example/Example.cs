// The start: does the engine's part for the game's three scenes. It builds each scene's objects in
// code, as the scene file would hold them (blank placeholder textures named after their object),
// runs the frames with the input that each command on standard input gives, and prints one line
// of what the screen shows after each command.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Example
{
    /// <summary>
    /// How far the car moves in a frame for each unit of its wheels' mean spin; negative spin
    /// moves it toward +x.
    /// </summary>
    private const float SpinToMove = 0.005f;

    /// <summary>
    /// What a script's public field of each name is wired to in the loaded scene.
    /// </summary>
    private static readonly Dictionary<string, object> parts = new Dictionary<string, object>();
    private static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();

    public static void Main()
    {
        Begin();
        Console.WriteLine(Show());
        string line;
        while (!Application.hasQuit && (line = Console.ReadLine()) != null)
            Console.WriteLine(Command(line) ? Show() : "can't read: " + line);
    }

    /// <summary>
    /// An 800x480 screen with the menu loaded.
    /// </summary>
    public static void Begin()
    {
        Screen.width = 800;
        Screen.height = 480;
        Application.LoadLevel("menu");
        Load();
    }

    /// <summary>
    /// Runs one command's frames; false for a line it can't read.
    /// </summary>
    public static bool Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        Touch[] none = new Touch[0];
        int count;
        float x, y;
        KeyCode key;
        if (words.Length == 2 && words[0] == "wait" && int.TryParse(words[1], out count))
            Frames(count, false, none);
        else if (words.Length == 3 && words[0] == "click" && Number(words[1], out x) && Number(words[2], out y))
        {
            Input.mousePosition = new Vector3(x * Screen.width, y * Screen.height, 0f);
            Frames(1, true, none);
            Frames(1, false, none);
        }
        else if (words.Length == 4 && words[0] == "touch" && Number(words[1], out x) && Number(words[2], out y) && int.TryParse(words[3], out count))
        {
            Frames(count, false, new[] { new Touch { position = new Vector2(x * Screen.width, y * Screen.height) } });
            Frames(1, false, none);
        }
        else if (words.Length == 3 && words[0] == "key" && Enum.TryParse(words[1], true, out key) && Enum.IsDefined(key) && int.TryParse(words[2], out count))
            Frames(count, false, none, key);
        else
            return false;
        return true;
    }

    /// <summary>
    /// The level, each text, the enabled textures that lie on screen (with the texture shown where
    /// it is not the object's own), and on stage1 the x of the car and of the camera.
    /// </summary>
    public static string Show()
    {
        string line = Application.loadedLevelName;
        foreach (GUIText label in parts.Values.OfType<GUIText>())
            line += " | " + label.gameObject.name + ": " + label.text;
        line += " | shown:";
        foreach (GUITexture picture in parts.Values.OfType<GUITexture>())
        {
            Vector3 at = picture.transform.position;
            if (picture.enabled && at.x >= 0f && at.x <= 1f && at.y >= 0f && at.y <= 1f)
                line += " " + picture.gameObject.name + (picture.texture.name == picture.gameObject.name ? "" : "=" + picture.texture.name);
        }
        if (Application.loadedLevelName == "stage1")
            line += string.Format(CultureInfo.InvariantCulture, " | car x {0:0.00}, camera x {1:0.00}",
                ((GameObject)parts["car"]).transform.position.x, ((Transform)parts["CAM"]).position.x);
        return line;
    }

    private static bool Number(string word, out float value)
    {
        return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    }

    /// <summary>
    /// Each frame: FixedUpdate and Update of each script, then in stage1 the wheels move the car,
    /// then a level that was asked for is loaded.
    /// </summary>
    private static void Frames(int count, bool mouse, Touch[] touches, params KeyCode[] keys)
    {
        for (int i = 0; i < count; i++)
        {
            Input.touches = touches;
            Input.Hold(mouse, keys);
            Call("FixedUpdate");
            Call("Update");
            if (Application.loadedLevelName == "stage1")
            {
                Transform car = ((GameObject)parts["car"]).transform;
                float spin = (((GameObject)parts["WHEEL_BACK"]).rigidbody2D.angularVelocity + ((GameObject)parts["WHEEL_FORWARD"]).rigidbody2D.angularVelocity) / 2f;
                car.position += new Vector3(-spin * SpinToMove, 0f, 0f);
            }
            Load();
        }
    }

    private static void Call(string method)
    {
        foreach (MonoBehaviour script in scripts)
        {
            MethodInfo found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (found != null)
                found.Invoke(script, null);
        }
    }

    /// <summary>
    /// Builds the level that was asked for, wires the scripts' public fields by name and starts
    /// the scripts.
    /// </summary>
    private static void Load()
    {
        if (!Application.LoadRequestedLevel())
            return;
        parts.Clear();
        scripts.Clear();
        Make("click", null).AddComponent<AudioSource>();
        Make("wrong", null).AddComponent<AudioSource>();
        if (Application.loadedLevelName == "menu")
        {
            Transform main = Place("MAIN_PANEL", 0f, 0f);
            Pictures(main, "btnPlay", "btnSound", "btnQuit", "btnPlayPressed", "btnSoundPressed", "btnQuitPressed");
            Transform levels = Place("PANEL_LEVELS", 0f, 0f);
            Pictures(levels, "btnBack", "btnNext", "btnPrev", "btnBackPressed", "btnNextPressed", "btnPrevPressed");
            Label("TXT_LEVEL_LIST", "1/3");
            for (int i = 1; i <= 10; i++)
                Pictures(Pictures(levels, "btnLevel" + i).transform, "Level" + i + "Lock");
            Script<Menu>("Menu");
        }
        else if (Application.loadedLevelName == "stage1")
        {
            Transform car = Script<Control>("car").transform;
            Make("WHEEL_BACK", car).AddComponent<Rigidbody2D>();
            Make("WHEEL_FORWARD", car).AddComponent<Rigidbody2D>();
            Place("CAM", 10f, 3.1f);
            Place("FINISH", 20f, 0f);
            Label("INFO", "");
            Pictures(null, "btnClose", "btnClosePressed");
            for (int i = 1; i <= 10; i++)
                parts["SCENE" + i] = new GameObject("Level" + i);
            Script<SceneCreator>("SceneCreator");
        }
        else if (Application.loadedLevelName == "result")
        {
            Label("TXT_REPEAT", "");
            Label("TXT_NEXT", "");
            Label("TXT_MENU", "");
            Pictures(null, "BTN_REPEAT", "BTN_NEXT", "BTN_MENU", "BTN_REPEAT_PRESSED", "BTN_NEXT_PRESSED", "BTN_MENU_PRESSED");
            Script<Result>("Result");
        }
        foreach (MonoBehaviour script in scripts)
            foreach (FieldInfo field in script.GetType().GetFields())
                if (parts.ContainsKey(field.Name))
                    field.SetValue(script, parts[field.Name]);
        Call("Start");
    }

    private static GameObject Make(string name, Transform parent)
    {
        GameObject thing = new GameObject(name);
        thing.transform.parent = parent;
        parts[name] = thing;
        return thing;
    }

    private static Transform Place(string name, float x, float y)
    {
        Transform place = Make(name, null).transform;
        place.position = new Vector3(x, y, 0f);
        parts[name] = place;
        return place;
    }

    /// <summary>
    /// Hidden textures, each showing a blank placeholder named after its object; the scripts
    /// show the ones they use. Returns the last.
    /// </summary>
    private static GUITexture Pictures(Transform parent, params string[] names)
    {
        GUITexture picture = null;
        foreach (string name in names)
        {
            picture = Make(name, parent).AddComponent<GUITexture>();
            picture.texture = new Texture { name = name };
            picture.enabled = false;
            parts[name] = picture;
        }
        return picture;
    }

    private static void Label(string name, string text)
    {
        GUIText label = Make(name, null).AddComponent<GUIText>();
        label.text = text;
        parts[name] = label;
    }

    private static GameObject Script<T>(string name) where T : MonoBehaviour, new()
    {
        GameObject holder = Make(name, null);
        scripts.Add(holder.AddComponent<T>());
        return holder;
    }
}
