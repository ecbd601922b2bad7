/*
 * Tests the profile on disk. FreshProfile deletes Game.SaveFile and calls LoadData, so each test
 * starts from a known file. The tests then check what LoadData, getData, SaveData, LevelCompleted
 * and shop purchases leave in MyPlayerData or in the file. Every test shares the one save file and
 * MasterManager's static data, so they run one at a time.
 */
using System.IO;
using System.Linq;
using Xunit;

public class ProfileTests
{
    [Fact]
    public void NoSaveFileWritesAndReadsAFreshProfile()
    {
        // LoadData finds no file here, so File.Exists passing shows that it writes a fresh profile
        // back to disk.
        Game.FreshProfile();

        Assert.True(File.Exists(Game.SaveFile));
        var l_data = MasterManager.MyPlayerData;
        // A fresh profile has six levels, with only the first Available, and eight UnlockItems
        // that are all zero.
        Assert.Equal(new[] { true, false, false, false, false, false }, l_data.Levels.Select(l_level => l_level.Available));
        Assert.Equal(Enumerable.Repeat(0, 8), l_data.UnlockItems);
    }

    [Fact]
    public void SaveFileThatIsNotJsonGivesAFreshProfile()
    {
        // Each bad content goes through a different reader, LoadData and then getData.
        // JsonUtility.FromJson throws ArgumentException for both, yet each read is expected to
        // give the six-level fresh profile and not an exception.
        File.WriteAllText(Game.SaveFile, "not json");
        MasterManager.LoadData();
        Assert.Equal(6, MasterManager.MyPlayerData.Levels.Count);

        File.WriteAllText(Game.SaveFile, "{ broken");
        Assert.Equal(6, MasterManager.getData().Levels.Count);
    }

    [Fact]
    public void SavedChangeSurvivesAReloadAndUnsavedOneDoesNot()
    {
        Game.FreshProfile();
        MasterManager.MyPlayerData.Souls = 120;
        MasterManager.SaveData();
        // 999 is set only after the save, so getData reads 120 from disk while MyPlayerData keeps
        // 999 until LoadData replaces it.
        MasterManager.MyPlayerData.Souls = 999;

        Assert.Equal(120, MasterManager.getData().Souls);
        Assert.Equal(999, MasterManager.MyPlayerData.Souls);
        MasterManager.LoadData();
        Assert.Equal(120, MasterManager.MyPlayerData.Souls);
    }

    [Fact]
    public void LevelCompletedMarksItDoneAndTheNextAvailableOnDisk()
    {
        Game.FreshProfile();
        // LevelCompleted(1) is expected to mark index 0 Done and make index 1 Available, and to
        // write this to disk without a separate SaveData.
        MasterManager.LevelCompleted(1);

        var l_disk = MasterManager.getData();
        Assert.True(l_disk.Levels[0].Done);
        Assert.True(l_disk.Levels[1].Available);
        Assert.False(l_disk.Levels[1].Done);
        Assert.False(l_disk.Levels[2].Available);
    }

    [Fact]
    public void ShopOfEightFamiliesSellsUpgradesThatSurviveAReload()
    {
        Game.FreshProfile();
        var l_families = MasterManager.MyGameData.ShopItemFamilies;
        Assert.Equal(8, l_families.Count);
        Assert.All(l_families, l_family => Assert.Contains("EMPTY", l_family.Items[0].Icon));
        // Family 0 item 1 is expected to give sword x2, family 5 a mana cost of 0.5, and family 6
        // the secret hint.
        l_families[0].Items[1].ItemBought();
        l_families[5].Items[1].ItemBought();
        l_families[6].Items[1].ItemBought();
        MasterManager.SaveData();
        MasterManager.LoadData();

        var l_data = MasterManager.MyPlayerData;
        Assert.Equal(2f, l_data.SwordDamageFactor);
        Assert.Equal(0.5f, l_data.MagicAttackManaCost);
        Assert.True(l_data.HasHintForSecret);
    }
}
