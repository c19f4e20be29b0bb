// The Unity player's part: the scenes, the player loop and the screen.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

static class Program
{
    static int scene;
    static LoadMenu splash;
    static Menu menu;
    static LoadGame game;

    /// <summary>
    /// Rebuilds the scripts for a scene index, leaving only the matching one of splash, menu and
    /// game non-null. Menu and game share a new panel that starts inactive. SceneManager calls this
    /// after clearing behaviours, so scripts that load a scene replace these fields.
    /// </summary>
    static void BuildScene(int index)
    {
        scene = index;
        GameObject panel = new();
        panel.SetActive(false);
        splash = index == 0 ? new() { imageFill = new() { fillAmount = 0f }, text = new() } : null;
        splash?.gameObject.components.Add(new UnityEngine.UI.Image());
        menu = index == 1 ? new() { optionPanel = panel, muteMusic = new(), volume = new() } : null;
        game = index == 2 ? new() { image = new() { fillAmount = 0f }, wifi = new(), panel = panel } : null;
    }

    public static void Main()
    {
        // Set before any script runs, because a scene load reads this builder.
        SceneManager.sceneBuilder = BuildScene;
        new FlurryManager { flurryID = "YOUR_FLURRY_ID" };
        BuildScene(0);
        string line;
        // Each input line is one step, and the loop ends when a script calls Application.Quit or
        // input runs out.
        while (!Application.quitting && (line = Console.ReadLine()) != null)
        {
            // A snapshot is iterated because an invoked method may load a scene and change the
            // list. A line such as "Play" calls the public method of that name on each behaviour
            // that declares it.
            foreach (MonoBehaviour behaviour in MonoBehaviour.behaviours.ToArray())
                behaviour.GetType().GetMethod(line, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)?.Invoke(behaviour, null);
            if (menu != null && float.TryParse(line, out float volume))
                menu.volume.value = volume;
            if (menu != null && line == "Mute")
                menu.muteMusic.isOn = !menu.muteMusic.isOn;
            // Ten frames of 0.1 give one second of game time per input line.
            for (int frame = 0; frame < 10; frame++)
                MonoBehaviour.Frame(0.1f);
            // Null propagation leaves a field blank when the current scene lacks its object.
            Console.WriteLine($"scene {scene}  bar {(splash?.imageFill ?? game?.image)?.fillAmount:F2}  alpha {splash?.text.color.a:F2}  panel {(menu?.optionPanel ?? game?.panel)?.activeInHierarchy}  wifi {game?.wifi.gameObject.activeInHierarchy}  volume {AudioListener.volume:F2}");
        }
    }
}
