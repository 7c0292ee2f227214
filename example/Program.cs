using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part: starts a scene, runs frames and reads typed commands, one a line, from standard
/// input: wait S, click NAME, tap NAME, drag DX, key K, show, quit.
/// </summary>
public static class Host
{
    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : null);
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit") Execute(line);
    }

    /// <summary>A fresh start: every object gone, then the first scene (null) or the named one with the persistent managers.</summary>
    public static void Start(string sceneOrNull)
    {
        Engine.Reset();
        Kit.Released.Clear();
        Scenes.RegisterAll();
        if (sceneOrNull == null) { Engine.LoadScene("Boot"); Engine.Frame(); return; }
        Scenes.Persistent();
        Engine.LoadScene(sceneOrNull);
        Engine.Frame();
    }

    /// <summary>Runs one command line and returns what it printed (it is printed too).</summary>
    public static string Execute(string line)
    {
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(new Tee(console, printed));
        try { Run(line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries)); }
        catch (Exception e) { Console.WriteLine("error: " + e.GetBaseException()); }
        finally { Console.SetOut(console); }
        return printed.ToString();
    }

    static void Run(string[] cmd)
    {
        if (cmd.Length == 0 || cmd[0] == "quit") return;
        string arg = cmd.Length > 1 ? cmd[1].Trim() : "";
        switch (cmd[0])
        {
            case "wait": Engine.Run(float.Parse(arg, CultureInfo.InvariantCulture)); break;
            case "click": Click(arg); break;
            case "tap": Tap(arg); break;
            case "drag": Drag(float.Parse(arg, CultureInfo.InvariantCulture)); break;
            case "key": Input.SetKey(arg, true); Engine.Frame(); Input.SetKey(arg, false); Engine.Frame(); break;
            case "show": Show(); break;
            default: Console.WriteLine("error: unknown command '" + cmd[0] + "' (wait S, click NAME, tap NAME, drag DX, key K, show, quit)"); break;
        }
    }

    static void Click(string name)
    {
        foreach (GameObject go in Engine.Objects)
        {
            Button button = go.name == name ? Pressable(go) : null;
            if (button == null) continue;
            GameObject cover = Cover(go);
            if (cover != null) { Console.WriteLine(cover.name + " covers " + name + ": the touch stops there, nothing is pressed"); return; }
            button.onClick.Invoke();
            Engine.Frame();
            if (Kit.Released.TryGetValue(button, out var released)) released();
            return;
        }
        Console.WriteLine("error: no active button '" + name + "'");
    }

    /// <summary>The button a click presses: active, interactable and not shrunk to nothing.</summary>
    static Button Pressable(GameObject go)
    {
        Button button = go.activeInHierarchy ? go.GetComponent<Button>() : null;
        return button != null && button.interactable && go.transform.localScale.x != 0f ? button : null;
    }

    static bool Visible(GameObject go)
    {
        Image image = go.GetComponent<Image>();
        return go.activeInHierarchy && image != null && image.enabled && image.color.a > 0f && go.transform.localScale.x != 0f;
    }

    /// <summary>
    /// A visible image drawn over the button (after it, beside it) at the button's place, which takes a touch there.
    /// The example sets x places only where the scripts imply them and leaves the rest on the centre line, one over
    /// another, so only a button placed off that line can be covered.
    /// </summary>
    static GameObject Cover(GameObject button)
    {
        Vector2 place = button.GetComponent<RectTransform>().anchoredPosition;
        if (place.x == 0f) return null;
        bool after = false;
        foreach (GameObject go in Engine.Objects)
        {
            if (after && go.transform.parent == button.transform.parent && Visible(go)
                && (go.GetComponent<RectTransform>().anchoredPosition - place).magnitude < 1f) return go;
            after |= go == button;
        }
        return null;
    }

    static void Tap(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go == null || Camera.main == null) { Console.WriteLine("error: no active object '" + name + "' or no camera"); return; }
        Vector3 p = Camera.main.WorldToScreenPoint(go.transform.position);
        Input.SetMouse(true, p); Engine.Frame();
        Input.SetMouse(false, p); Engine.Frame();
    }

    static void Drag(float dx)
    {
        Vector3 centre = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
        Input.SetMouse(true, centre); Engine.Frame();
        for (int i = 1; i <= 10; i++) { Input.SetMouse(true, centre + new Vector3(dx * i / 10f, 0f, 0f)); Engine.Frame(); }
        Input.SetMouse(false, centre + new Vector3(dx, 0f, 0f)); Engine.Frame();
    }

    /// <summary>What the screen shows: active texts and sliders with their values, the buttons a click presses, active images that can be seen, then the world.</summary>
    static void Show()
    {
        Console.WriteLine("scene: " + Engine.ActiveScene);
        foreach (GameObject go in Engine.Objects)
        {
            if (!go.activeInHierarchy) continue;
            Text text = go.GetComponent<Text>();
            Button button = go.GetComponent<Button>();
            Slider slider = go.GetComponent<Slider>();
            if (text != null && text.enabled) Console.WriteLine(go.name + ": \"" + text.text + "\"");
            else if (slider != null) Console.WriteLine(go.name + ": " + slider.value + " of " + slider.maxValue);
            else if (button != null) { if (Pressable(go) != null && Cover(go) == null) Console.WriteLine("[" + go.name + "]"); }
            else if (Visible(go)) Console.WriteLine("<" + go.name + ">");
        }
        ShowWorld();
    }

    /// <summary>
    /// The world objects that the main camera sees (rendered, in front of it within 150 and inside its view), nearest
    /// first, each once under its top object with that object's position; walls and floor pieces are summed up.
    /// </summary>
    static void ShowWorld()
    {
        Camera camera = Camera.main;
        if (camera == null) return;
        List<Transform> seen = new List<Transform>();
        int floor = 0;
        foreach (GameObject go in Engine.Objects)
        {
            Renderer renderer = go.GetComponent<Renderer>();
            Transform top = go.transform.root;
            if (renderer == null || !renderer.enabled || !go.activeInHierarchy || seen.Contains(top)) continue;
            Vector3 p = camera.WorldToScreenPoint(top.position);
            if (p.z <= 0f || p.z > 150f || p.x < 0f || p.x > Screen.width || p.y < 0f || p.y > Screen.height) continue;
            if (top.CompareTag("Land") || top.name.StartsWith("Tile") || top.name.StartsWith("Floor")) floor++;
            else seen.Add(top);
        }
        seen.Sort((a, b) => Vector3.Distance(camera.transform.position, a.position).CompareTo(Vector3.Distance(camera.transform.position, b.position)));
        foreach (Transform t in seen)
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} ({1:F1}, {2:F1}, {3:F1})", t.name, t.position.x, t.position.y, t.position.z));
        if (floor > 0) Console.WriteLine("walls and floor: " + floor + " pieces");
    }

    /// <summary>Writes to the console and to the text a command returns.</summary>
    sealed class Tee : TextWriter
    {
        readonly TextWriter a, b;
        public Tee(TextWriter a, TextWriter b) { this.a = a; this.b = b; }
        public override Encoding Encoding => a.Encoding;
        public override void Write(char value) { a.Write(value); b.Write(value); }
        public override void Write(string value) { a.Write(value); b.Write(value); }
    }
}
