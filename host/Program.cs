// The engine's part of the game: loads scene 0, runs its first frame, then reads commands from
// standard input, one a line, and turns them into button presses, collisions and frames.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    static void Main()
    {
        // Registers the scenes and runs one frame, so scene 0 is built and its Awake and Start
        // have run before the first command is read.
        Start();
        string line;
        // ReadLine gives null at end of input, which ends the program.
        while ((line = Console.ReadLine()) != null)
            Run(line);
    }

    public static void Start()
    {
        Scenes.Register();
        Engine.pending = Engine.scenes[0].name;
        Engine.Step();
    }

    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A blank or all-space line splits into no words, so command is null and the line is
        // ignored.
        var command = words.FirstOrDefault();
        if (command == null)
            return;
        if (command == "click" && words.Length >= 3)
        {
            var target = Engine.Find(words[1]);
            // Every word after the method name is joined back into one argument. A whole number is
            // sent as an int, anything else as a string: "click MainMenuManager SelectLevel 3"
            // sends 3, and with no fourth word the empty string is sent, which Engine.Call drops
            // for a method without parameters.
            var arg = string.Join(" ", words.Skip(3));
            if (target == null)
                Console.WriteLine("no object " + words[1]);
            else if (!target.SendMessage(words[2], int.TryParse(arg, out var number) ? number : arg))
                Console.WriteLine(words[1] + " is inactive or has no " + words[2]);
        }
        else if (command == "hit" && words.Length == 2)
        {
            // Picks the first active object with that tag in creation order. Its Collider goes to
            // every script on PlayerCube as if the runner had touched it.
            var obstacle = GameObject.FindGameObjectWithTag(words[1]);
            if (obstacle == null)
                Console.WriteLine("nothing tagged " + words[1] + " ahead");
            else
                Engine.Find("PlayerCube").SendMessage("OnTriggerEnter", obstacle.GetComponent<Collider>());
        }
        else if (command == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
        {
            // Frame count is seconds over 0.02, rounded: 1.98 gives 99 frames and 0.02 gives 1.
            for (var frame = 0; frame < Math.Round(seconds / Engine.Frame); frame++)
                Engine.Step();
        }
        else if (command == "show" && words.Length == 1)
        {
            // With no names, prints the global settings, then every object active in the hierarchy
            // in creation order.
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "scene {0}, time scale {1}, volume {2}, skybox {3}",
                Engine.scene, Time.timeScale, AudioListener.volume, RenderSettings.skybox?.name ?? "none"));
            Console.WriteLine("shown: " + string.Join(", ", Engine.objects.Where(g => g.activeInHierarchy).Select(g => g.name)));
        }
        else if (command == "show")
        {
            foreach (var name in words.Skip(1))
                Console.WriteLine(Describe(name));
        }
        else if (command == "prefs" && words.Length == 1)
        {
            // Prints every stored pref, sorted by key.
            foreach (var pref in PlayerPrefs.All)
                Console.WriteLine(pref.Key + "=" + pref.Value);
        }
        else
            Console.WriteLine("unknown command: " + line + " (click OBJECT METHOD [ARG], hit TAG, wait SECONDS, show [NAME...], prefs)");
    }

    static string Describe(string name)
    {
        var g = Engine.Find(name);
        if (g == null)
            return "no object " + name;
        // Position is printed with two decimals by Vector3.ToString.
        var text = name + (g.activeInHierarchy ? " shown " : " hidden ") + g.transform.position;
        var renderer = g.GetComponent<MeshRenderer>();
        if (renderer != null)
            text += renderer.enabled ? ", renderer on" : ", renderer off";
        var animator = g.GetComponent<Animator>();
        if (animator != null)
            text += string.Concat(animator.flags.Select(f => ", " + f.Key + "=" + f.Value));
        var animation = g.GetComponent<Animation>();
        // The clip is named only while it is still playing.
        if (animation != null && animation.IsPlaying(animation.clip))
            text += ", playing " + animation.clip;
        return text;
    }
}
