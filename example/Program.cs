// The start: does the engine's part. It registers the scene builders, opens "Menus", runs the frame
// loop, reads one typed command a line in place of touches, and prints the screen after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Session
{
    readonly TextWriter output;
    bool previewButtonMade;

    public Session(TextWriter output)
    {
        this.output = output;
        Engine.Out = output;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Scenes.Register();
        Engine.LoadScene(GameConstants.menusScene);
        Engine.Frame();
        PrintScreen();
    }

    public static void Main()
    {
        var session = new Session(Console.Out);
        string line;
        while ((line = Console.ReadLine()) != null) session.Run(line);
    }

    /// <summary>Runs one command, then one frame, then prints the screen.</summary>
    public void Run(string line)
    {
        var words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        output.WriteLine("> " + line.Trim());
        string error = Command(words[0], words.Skip(1).ToArray());
        if (error != null) output.WriteLine("?? " + error);
        Engine.Frame();
        Input.mouseDown = false;
        PrintScreen();
    }

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    string Command(string verb, string[] args)
    {
        switch (verb)
        {
            case "click" when args.Length == 1: return Click(args[0]);
            case "wait" when args.Length == 1:
                for (int frames = (int)Math.Round(Number(args[0]) / Engine.FrameStep); frames > 1; frames--) Engine.Frame();
                return null;
            case "contact" when args.Length == 2:
                GameObject a = Find(args[0]), b = Find(args[1]);
                if (a == null || b == null) return "no active object named " + (a == null ? args[0] : args[1]);
                return Engine.Contact(a, b) ? null : "no contact: both need an enabled collider, and 2D ones a trigger";
            case "joystick" when args.Length == 2:
                var stick = GameObject.FindGameObjectWithTag("Joystick")?.GetComponent<EasyMobileJoystick>();
                if (stick == null) return "no joystick in this scene";
                stick.position = new Vector2(Number(args[0]), Number(args[1]));
                stick.isJoyStickAlive = stick.position.x != 0 || stick.position.y != 0;
                return null;
            case "tilt" when args.Length == 1:
                Input.acceleration = new Vector3(Number(args[0]), 0, 0);
                return null;
            case "notify" when args.Length == 2:
                OneSignal.Deliver("notification", new Dictionary<string, object> { { args[0], args[1] } }, false);
                return null;
            case "load" when args.Length == 1:
                if (!previewButtonMade) { previewButtonMade = true; WP8NativePreviewBackButton.Create(); }
                Engine.LoadScene(args[0]);
                return null;
            default:
                return "commands: click NAME | wait SECONDS | contact A B | joystick X Y | tilt X | notify KEY VALUE | load SCENE";
        }
    }

    /// <summary>An active object by name, else by tag ("Player" finds the player).</summary>
    static GameObject Find(string name) =>
        Engine.Live().FirstOrDefault(g => g.activeInHierarchy && g.name == name) ?? GameObject.FindGameObjectWithTag(name);

    /// <summary>An object's place in its hierarchy, as "AllMenus/Shop/Hide".</summary>
    public static string Path(Transform t) => t.parent == null ? t.name : Path(t.parent) + "/" + t.name;

    string Click(string name)
    {
        var buttons = Engine.Live().Where(g => g.activeInHierarchy && g.GetComponent<UIButton>() != null
            && (Path(g.transform) == name || Path(g.transform).EndsWith("/" + name))).ToList();
        if (buttons.Count > 1) return "more than one button " + name + ": " + string.Join(", ", buttons.Select(b => Path(b.transform)));
        if (buttons.Count == 1) { buttons[0].GetComponent<UIButton>().Click(); return null; }
        if (Engine.GUIButtons.Contains(name)) { Engine.PressGUI(name); return null; }
        var target = Engine.Live().FirstOrDefault(g => g.activeInHierarchy && g.name == name && g.GetComponent<Collider>() is Collider c && c.enabled);
        if (target == null) return "nothing to click named " + name;
        foreach (var behaviour in target.GetComponents<MonoBehaviour>()) Engine.Call(behaviour, "OnMouseDown");
        Input.mouseDown = true;
        return null;
    }

    void PrintScreen()
    {
        output.WriteLine("== " + Application.loadedLevelName + string.Format(CultureInfo.InvariantCulture, "  time {0:0.00}s  timeScale {1}", Time.time, Time.timeScale));
        var menus = Engine.Live().FirstOrDefault(g => g.name == "AllMenus");
        if (menus != null)
            foreach (Transform panel in menus.transform)
                if (panel.gameObject.activeSelf) output.WriteLine("[" + panel.name + "] " + string.Join(" | ", Contents(panel)));
        var player = GameStartManager.PlayerVehicle;
        if (Application.loadedLevelName == "City" && player != null)
        {
            output.WriteLine("player " + player.name + " at " + player.transform.position + " heading " + player.transform.eulerAngles.y.ToString("0") +
                " " + string.Join(",", player.GetComponent<Animator>().TrueBools));
            foreach (var g in Engine.Live().Where(g => g.activeInHierarchy && (g.name == "Pedestrian" || g.GetComponent<MapHandler>() != null)))
                output.WriteLine(g.name + " at " + g.transform.position + (g.GetComponent<Animator>() is Animator a ? " " + string.Join(",", a.TrueBools) : ""));
            foreach (var g in Engine.Live().Where(g => g.activeInHierarchy && (g.name == "CoinPopup" || g.name == "Parking")))
                output.WriteLine(g.name + " at " + g.transform.position + (g.GetComponent<SpriteRenderer>() is SpriteRenderer sprite
                    ? " scale " + g.transform.localScale + " alpha " + sprite.color.a.ToString("0.00")
                    : " alpha " + g.GetComponent<Renderer>().material.color.a.ToString("0.00")));
        }
        foreach (var image in Engine.Live().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Image>()).Where(i => i != null))
            output.WriteLine(image.name + " shows " + (image.sprite == null ? "nothing" : image.sprite.texture.width + "x" + image.sprite.texture.height + " picture"));
        var promote = Engine.Live().FirstOrDefault(g => g.name == "CrossPromote");
        if (promote != null && promote.GetComponent<Renderer>().enabled)
            output.WriteLine("CrossPromote banner " + promote.GetComponent<Renderer>().material.mainTexture?.width + "x" + promote.GetComponent<Renderer>().material.mainTexture?.height);
        if (Engine.GUIButtons.Count > 0) output.WriteLine("drawn buttons: " + string.Join(", ", Engine.GUIButtons));
    }

    static IEnumerable<string> Contents(Transform panel)
    {
        foreach (Transform child in panel)
        {
            if (!child.gameObject.activeSelf) continue;
            var g = child.gameObject;
            string item = g.GetComponent<UIButton>() != null ? "[" + g.name + "]" : g.name;
            if (g.GetComponent<UILabel>() is UILabel label) item += " \"" + label.text + "\"";
            if (g.GetComponent<UISprite>() is UISprite sprite) item += " (" + sprite.color + ")";
            if (g.GetComponent<UISlider>() is UISlider slider) item += " " + slider.value.ToString("0.00");
            var inner = Contents(child).ToList();
            yield return inner.Count == 0 ? item : item + " { " + string.Join(" | ", inner) + " }";
        }
    }
}
