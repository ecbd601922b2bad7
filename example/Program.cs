// The start: a console host doing the engine's part. It opens the game (Host), then reads one command
// a line from standard input and prints the state after each.
using System;
using System.Linq;
using UnityEngine.SceneManagement;

// Fills SceneManager.BuildScenes; until then every LoadSceneAsync throws, because the list is
// empty. It also sets Host.Menu and Host.StartScreen, which the state line and "thunder" read.
Host.OpenGame();
// Raise only reaches listeners added for that exact type, so this prints on each PlayerResurected
// raised through Events.instance.
Events.instance.AddListener<PlayerResurected>(_ev => Console.WriteLine("The player rises from the ashes"));

// Holds the open death menu, or null when there is none. With null, phoenix, home and restart fail
// their when guards and fall to the help text.
DeathMenu l_deathMenu = null;
string l_line;
// ReadLine returns null at the end of input, which ends the program.
while ((l_line = Console.ReadLine()) != null)
{
    // RemoveEmptyEntries drops repeated spaces, so a blank line gives zero words and is skipped
    // without printing the state.
    var l_words = l_line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (l_words.Length == 0)
    {
        continue;
    }
    try
    {
        // A missing or non-numeric argument, e.g. "level" alone or "level x", throws
        // IndexOutOfRangeException or FormatException; the catch below prints it and the state is
        // printed anyway.
        switch (l_words[0])
        {
            case "level":
                // Each scene switch drops the death menu, so its buttons no longer answer.
                l_deathMenu = null;
                MasterManager.SwitchToLevel(int.Parse(l_words[1]));
                break;
            case "complete":
                MasterManager.LevelCompleted(int.Parse(l_words[1]));
                break;
            case "buy":
                // "buy F I" picks family F and item I. Saving at once keeps the purchase, since a
                // later LoadData replaces MyPlayerData with what is on disk.
                MasterManager.MyGameData.ShopItemFamilies[int.Parse(l_words[1])].Items[int.Parse(l_words[2])].ItemBought();
                MasterManager.SaveData();
                break;
            case "die":
                // Each "die" makes a new DeathMenu, whose Start reads the current feather.
                l_deathMenu = Host.OpenDeathMenu();
                break;
            case "phoenix" when l_deathMenu != null:
                // A button that is not interactable ignores the click, as the engine does.
                if (l_deathMenu.PhoenixButton.interactable)
                {
                    l_deathMenu.OnButtonPhoenixClicked();
                }
                break;
            case "home" when l_deathMenu != null:
                // Home and restart both leave the death menu, so the reference is cleared after
                // the call.
                l_deathMenu.OnButtonMenuClicked();
                l_deathMenu = null;
                break;
            case "restart" when l_deathMenu != null:
                l_deathMenu.OnButtonRestartClicked();
                l_deathMenu = null;
                break;
            case "menu":
                l_deathMenu = null;
                MasterManager.SwitchToMenu();
                break;
            case "credits":
                l_deathMenu = null;
                MasterManager.SwitchToCredits();
                break;
            case "thunder":
                Host.StartScreen.playThunder();
                break;
            default:
                Console.WriteLine("commands: level N, complete N, buy F I, die, phoenix, home, restart (on the death menu), menu, credits, thunder");
                break;
        }
    }
    catch (Exception l_exception)
    {
        // A script's exception is printed and the game goes on, as the engine does.
        Console.WriteLine(l_exception.GetType().Name + ": " + l_exception.Message);
    }

    var l_player = MasterManager.MyPlayerData;
    // Levels print as index plus A for Available and D for Done, e.g. "0A 1 2 3 4 5" for a fresh
    // profile. The menu part appears only while build index 0 is active and shows the fields as
    // last set, e.g. "100000". The level shows "-" while CurrentLevel is null.
    Console.WriteLine("scene " + SceneManager.GetActiveScene().name
        + " | level " + (MasterManager.MyGameData.CurrentLevel?.Id.ToString() ?? "-")
        + " | levels " + string.Join(" ", l_player.Levels.Select((l_level, i) => i + (l_level.Available ? "A" : "") + (l_level.Done ? "D" : "")))
        + " | souls " + l_player.Souls
        + " | sword x" + l_player.SwordDamageFactor + " magic x" + l_player.MagicDamageFactor + " hearts " + l_player.HeartCount
        + " defence " + l_player.HeartDef + " mana " + l_player.ManaCount + " mana cost " + l_player.MagicAttackManaCost
        + " hint " + l_player.HasHintForSecret + " burning feather " + l_player.HasPhoenixBurningFeather
        + (SceneManager.GetActiveScene().buildIndex == 0
            ? " | menu shows souls " + Host.Menu.SoulsText.text + ", levels " + string.Join("", Host.Menu.LevelButtons.Select(l_button => l_button.interactable ? "1" : "0")) : "")
        + (l_deathMenu != null ? " | death menu count " + l_deathMenu.PhoenixTextCount.text + ", phoenix button " + (l_deathMenu.PhoenixButton.interactable ? "on" : "off") : ""));
}
