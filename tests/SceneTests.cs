/*
 * Tests scene switches, sounds and the death menu on state that every test shares: the scene list,
 * the feather, SoundManager's sources and the profile. Each test first sets whatever it checks,
 * such as using the feather or clearing an isPlaying flag. That way the assert shows what the call
 * under test did, not what an earlier test left behind. The death menu is opened new through Host,
 * so its Start sees the current feather. The Finished ad result is reached through the click.
 * Skipped and Failed go straight to HandleAdsResult, because Advertisement.Show here only ever
 * reports Finished.
 */
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

public class SceneTests
{
    [Fact]
    public void SwitchToLevelPlaysThatLevelWithAFreshFeather()
    {
        // Using the feather and clearing isPlaying first shows that SwitchToLevel itself resets
        // the feather and starts the ambience.
        PhoenixFeather.ThePhoenixFeather.Use();
        SoundManager.Instance.AmbienceSource.isPlaying = false;
        MasterManager.SwitchToLevel(2);

        // Level 2 opens the scene named Zone1Level3 and sets CurrentLevel.Id to 2, so the argument
        // is a level Id, not a build index.
        Assert.Equal("Zone1Level3", SceneManager.GetActiveScene().name);
        Assert.Equal(2, MasterManager.MyGameData.CurrentLevel.Id);
        Assert.True(PhoenixFeather.ThePhoenixFeather.IsUsable());
        Assert.True(SoundManager.Instance.AmbienceSource.isPlaying);
    }

    [Fact]
    public void SwitchToMenuShowsTheSavedProfile()
    {
        Game.FreshProfile();
        MasterManager.LevelCompleted(1);
        MasterManager.MyPlayerData.Souls = 75;
        MasterManager.SaveData();
        MasterManager.SwitchToLevel(1);
        // The flag is cleared after the level switch, so only SwitchToMenu can set it again.
        SoundManager.Instance.MusicSource.isPlaying = false;
        MasterManager.SwitchToMenu();

        // Build index 1 is still loaded while index 0 is active, so the menu becomes active
        // without the other loaded scenes being unloaded.
        Assert.True(SceneManager.GetSceneByBuildIndex(1).isLoaded);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Assert.True(SoundManager.Instance.MusicSource.isPlaying);
        // 75 souls, button 1 on and button 2 off all match the saved profile, in which
        // LevelCompleted(1) made levels 0 and 1 Available.
        Assert.Equal("75", Host.Menu.SoulsText.text);
        Assert.True(Host.Menu.LevelButtons[1].interactable);
        Assert.False(Host.Menu.LevelButtons[2].interactable);
    }

    [Fact]
    public void SwitchToCreditsPlaysTheMusic()
    {
        SoundManager.Instance.MusicSource.isPlaying = false;
        MasterManager.SwitchToCredits();

        // Build index 2 is the third name that Host adds, the credits scene.
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        Assert.True(SoundManager.Instance.MusicSource.isPlaying);
    }

    [Fact]
    public void DeathMenuOffersTheFeatherOnlyWhileItIsUsable()
    {
        PhoenixFeather.ThePhoenixFeather.Reset();
        var l_menu = Host.OpenDeathMenu();
        Assert.Equal("1", l_menu.PhoenixTextCount.text);
        Assert.True(l_menu.PhoenixButton.interactable);

        // A new menu is opened after Use so that its Start reads the changed feather, giving "0"
        // and a button that is off.
        PhoenixFeather.ThePhoenixFeather.Use();
        l_menu = Host.OpenDeathMenu();
        Assert.Equal("0", l_menu.PhoenixTextCount.text);
        Assert.False(l_menu.PhoenixButton.interactable);
    }

    [Fact]
    public void FinishedAdRevivesThePlayerOnce()
    {
        var l_raised = 0;
        // The listener stays on the shared Events instance after this test, but it only counts
        // into this test's local variable.
        Events.instance.AddListener<PlayerResurected>(_ev => l_raised++);
        // SwitchToLevel(0) gives a usable feather, whatever earlier tests left.
        MasterManager.SwitchToLevel(0);
        var l_menu = Host.OpenDeathMenu();
        l_menu.OnButtonPhoenixClicked();

        Assert.False(PhoenixFeather.ThePhoenixFeather.IsUsable());
        Assert.Equal("0", l_menu.PhoenixTextCount.text);
        Assert.False(l_menu.PhoenixButton.interactable);
        Assert.Equal(1, l_raised);
    }

    [Theory]
    [InlineData(ShowResult.Skipped)]
    [InlineData(ShowResult.Failed)]
    public void SkippedOrFailedAdChangesNothing(ShowResult iResult)
    {
        MasterManager.SwitchToLevel(0);
        var l_menu = Host.OpenDeathMenu();
        // A result other than Finished is expected to leave the feather usable, the count at "1"
        // and the button on.
        l_menu.HandleAdsResult(iResult);

        Assert.True(PhoenixFeather.ThePhoenixFeather.IsUsable());
        Assert.Equal("1", l_menu.PhoenixTextCount.text);
        Assert.True(l_menu.PhoenixButton.interactable);
    }

    [Fact]
    public void DeathMenuHomeDropsUnsavedProgressAndShowsTheMenu()
    {
        Game.FreshProfile();
        MasterManager.SwitchToLevel(0);
        // The 40 souls are never saved, so the menu's reload from disk brings back the fresh
        // profile's 0.
        MasterManager.MyPlayerData.Souls = 40;
        Host.OpenDeathMenu().OnButtonMenuClicked();

        Assert.Equal(0, MasterManager.MyPlayerData.Souls);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal("0", Host.Menu.SoulsText.text);
    }

    [Fact]
    public void DeathMenuRestartDropsUnsavedProgressAndPlaysTheLevelAgain()
    {
        Game.FreshProfile();
        MasterManager.SwitchToLevel(1);
        MasterManager.MyPlayerData.Souls = 40;
        // The feather is used before the restart so the assert shows that restarting gives a fresh
        // one.
        PhoenixFeather.ThePhoenixFeather.Use();
        Host.OpenDeathMenu().OnButtonRestartClicked();

        Assert.Equal(0, MasterManager.MyPlayerData.Souls);
        Assert.Equal("Zone1Level2", SceneManager.GetActiveScene().name);
        Assert.True(PhoenixFeather.ThePhoenixFeather.IsUsable());
    }

    [Fact]
    public void ThunderPlaysLoopingOnTheEffectsSource()
    {
        // The thunder clip set on SoundManager by Host is expected to loop on the effects source,
        // not on the ambience or music source.
        Host.StartScreen.playThunder();

        Assert.Same(SoundManager.Instance.AudioClipThunder, SoundManager.Instance.SoundSource.clip);
        Assert.True(SoundManager.Instance.SoundSource.loop);
        Assert.True(SoundManager.Instance.SoundSource.isPlaying);
    }
}
