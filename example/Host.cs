using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The engine's part, for the start and the tests: it makes the objects that the engine makes from
/// the game's scenes, and wires their inspector fields.
/// </summary>
public static class Host
{
    public static NewMenu Menu;

    public static startScreenSound StartScreen;

    public static T Make<T>(string iName) where T : Component, new()
    {
        return new GameObject(iName).AddComponent<T>();
    }

    /// <summary>
    /// Opens build index 0, the menu, as the engine does when the game starts; the menu shows the
    /// profile as its scene opens, which loads the save file.
    /// </summary>
    public static void OpenGame()
    {
        SceneManager.BuildScenes.AddRange(new[] { "Menu", "Loading", "Credits" });
        SceneManager.BuildScenes.AddRange(MasterManager.MyGameData.Levels.Select(l_level => l_level.SceneName));

        var l_sound = Make<SoundManager>("SoundManager");
        l_sound.AudioClipThunder = new AudioClip { name = "Thunder" };
        l_sound.AudioClipAmbience = new AudioClip { name = "Ambience" };
        l_sound.AudioClipMusic = new AudioClip { name = "Music" };

        Menu = Make<NewMenu>("Canvas");
        Menu.SoulsText = Make<Text>("Souls");
        Menu.LevelButtons = MasterManager.MyGameData.Levels.Select(l_level => Make<Button>(l_level.SceneName)).ToList();
        Menu.Reset();

        StartScreen = Make<startScreenSound>("StartScreen");
    }

    /// <summary>
    /// The death menu opens: its Button and Texts are wired, then Start is sent.
    /// </summary>
    public static DeathMenu OpenDeathMenu()
    {
        var l_deathMenu = Make<DeathMenu>("DeathMenu");
        l_deathMenu.PhoenixButton = Make<Button>("PhoenixButton");
        l_deathMenu.PhoenixTextDesc = Make<Text>("PhoenixTextDesc");
        l_deathMenu.PhoenixTextCount = Make<Text>("PhoenixTextCount");
        l_deathMenu.gameObject.SendMessage("Start");
        return l_deathMenu;
    }
}
