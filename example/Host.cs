// Stands in for Unity's player: loads the scenes, runs frames and drives the mouse and the buttons.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    public static void Load(string scene)
    {
        Scenes.Register();
        SceneManager.LoadScene(scene);
        PlayerLoop.RunFrame();
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++) PlayerLoop.RunFrame();
    }

    // Holds the mouse at a screen point for some frames, then lets it go; a click is one frame.
    public static void Hold(float x, float y, int count)
    {
        Input.mousePosition = new Vector3(x, y);
        Input.mouseHeld = Input.mouseDown = true;
        Frames(1);
        Input.mouseDown = false;
        Frames(count - 1);
        Input.mouseHeld = false;
    }

    public static void Press(string name)
    {
        var button = GameObject.Find(name)?.GetComponent<Button>();
        if (button == null) Console.WriteLine($"No button named {name} is shown");
        else button.onClick.Invoke();
        Frames(1);
    }

    // The loaded scene and each active object: its name, position and what a player sees or hears of it.
    public static string Show()
    {
        var scene = SceneManager.GetActiveScene();
        var lines = scene.objects.Where(o => o.activeInHierarchy).Select(o =>
        {
            var line = $"{o.name} {o.transform.position}";
            var text = o.GetComponent<Text>();
            if (text != null) line += $" \"{text.text}\"";
            var sprite = o.GetComponent<SpriteRenderer>();
            if (sprite != null) line += $" alpha {Math.Clamp(sprite.color.a, 0, 1):0.00}";
            var animator = o.GetComponent<Animator>();
            if (animator != null)
                foreach (var set in animator.parameters.Where(animator.GetBool)) line += " " + set;
            if (o.GetComponent<AudioSource>()?.isPlaying == true) line += " plays";
            var light = o.GetComponent<Light>();
            if (light != null) line += $" light range {light.range:0.0} angle {light.spotAngle:0}";
            return line;
        });
        return $"Scene {scene.name}\n" + string.Join("\n", lines);
    }
}
