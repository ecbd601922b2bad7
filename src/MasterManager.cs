/*
 * Holds the game's static state: a fixed catalog of levels and shop upgrades built in code, and
 * the player's progress, which is read from and written to a JSON file in the persistent data
 * folder. Player data loads lazily through MyPlayerData, and LoadData, getData and Reset rebuild a
 * default profile when the file is missing or cannot be parsed. Each scene switch unloads the
 * active scene, loads the target additively and makes it active from a completion callback. A
 * shared flag decides whether the loading scene at build index 1 may still take focus. Shop items
 * change player stats through delegates that write straight into MyPlayerData.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MasterManager : MonoBehaviour
{
    /// <summary>
    /// Progress for one level. PlayerData's list holds one of these per GameLevel, at the same
    /// index as the level's Id. It is marked serializable so JsonUtility writes its public fields
    /// into the save file.
    /// </summary>
    [System.Serializable]
    public class PlayerLevel
    {
        public bool
            Available;

        public bool
            Done;

        public bool
            Item1Collected,
            Item2Collected,
            Item3Collected,
            ChestCollected;

    }

    /// <summary>
    /// Everything that is saved to disk. The initializers are the values a fresh profile starts
    /// with, because Reset builds a new instance. JsonUtility serializes these public fields,
    /// including both lists.
    /// </summary>
    [System.Serializable]
    public class PlayerData
    {
        public int
            Souls;

        /// <summary>
        /// Base stats that shop purchases raise or scale; the ItemBought delegates in GameData show
        /// how each one changes.
        /// </summary>
        public float
            HeartCount = 3,
            ManaCount = 4,
            HeartDef = 1,
            MagicAttackManaCost = 1,
            SwordDamageFactor = 1,
            MagicDamageFactor = 1;

        public bool
            HasHintForSecret,
            HasPhoenixBurningFeather,
            HasSentMail,
            HasDoubleJump;

        /// <summary>
        /// One entry per shop family, in ShopItemFamilies order; Reset fills it with a 0 for each
        /// family.
        /// </summary>
        public List<int> UnlockItems = new List<int>();
        public List<PlayerLevel> Levels = new List<PlayerLevel>();
    }

    /// <summary>
    /// Static description of a playable level, which is not saved. The defaults (empty names, Id
    /// -1) mark a level that has not been set.
    /// </summary>
    public class GameLevel
    {
        public string SceneName;
        public int Id;
        public string ChapterName;

        public GameLevel()
        {
            SceneName = string.Empty;
            Id = -1;
            ChapterName = string.Empty;
        }
    }

    /// <summary>
    /// Catalog of levels and shop families, rebuilt whole by its constructor. None of it is saved,
    /// and Reset replaces the static instance.
    /// </summary>
    public class GameData
    {
        public List<GameLevel> Levels;

        /// <summary>
        /// Set by SwitchToLevel. DeathMenu's restart reuses its Id, and AOScene_completed looks the
        /// scene up by its SceneName.
        /// </summary>
        public GameLevel
           CurrentLevel;

        public List<ShopItemFamily> ShopItemFamilies;

        public GameData()
        {
            // Ids run from 0 to 5 and match each level's position in this list, which
            // SwitchToLevel relies on when it indexes Levels with an Id. Each SceneName must be a
            // scene name that LoadSceneAsync can find.
            Levels = new List<MasterManager.GameLevel>();

            var l_level1 = new GameLevel
            {
                SceneName = "Zone1Level1"
            ,
                Id = 0,
                ChapterName = "Dark Forest"
            };
            Levels.Add(l_level1);

            var l_level2 = new GameLevel
            {
                SceneName = "Zone1Level2"
            ,
                Id = 1,
                ChapterName = "Dark Forest"
            };
            Levels.Add(l_level2);

            var l_level3 = new GameLevel
            {
                SceneName = "Zone1Level3"
            ,
                Id = 2,
                ChapterName = "Dark Forest"
            };
            Levels.Add(l_level3);

            var l_level4 = new GameLevel
            {
                SceneName = "Zone1Level4"
            ,
                Id = 3,
                ChapterName = "Dark Forest"
            };
            Levels.Add(l_level4);

            var l_level5 = new GameLevel
            {
                SceneName = "Zone1Level5"
            ,
                Id = 4,
                ChapterName = "Dark Forest"
            };
            Levels.Add(l_level5);

            var l_level6 = new GameLevel
            {
                SceneName = "Zone1Level6"
            ,
                Id = 5,
                ChapterName = "Dark Forest"
            };
            Levels.Add(l_level6);


            // Eight families are added. Each starts with a placeholder item that has only an Icon,
            // Price 0 and a null ItemBought, followed by the items that can be bought.
            ShopItemFamilies = new List<ShopItemFamily>();

            var l_sword = new ShopItemFamily
            {
                Items = new List<ShopItem>()
                ,
                Illustration = "ShopUI_All-Apply_0056_DMG-UP"
            };
            // ShopItemFamily is a struct, so the family list stores a copy of l_sword. That copy
            // shares the same Items list object, which is why items added below still show up in
            // the stored family.
            ShopItemFamilies.Add(l_sword);

            var l_defaultsword = new ShopItem
            {
                Icon = "ShopUI_All-Apply_0039_Dmg-Up-EMPTY"
            };
            l_sword.Items.Add(l_defaultsword);

            // The three sword items multiply SwordDamageFactor by 2, 1.5 and 2, so buying all of
            // them from the default 1 gives 1 × 2 × 1.5 × 2 = 6.
            var l_sword2 = new ShopItem
            {
                Name = "Feather of the tale"
            ,
                Icon = "ShopUI_All-Apply_0035_Dmg-Up-BRONZE"
            ,
                Description = "Purchase this new sword to deal twice more damage in one hit.",
                Price = 1500
            ,
                ItemBought = () => { MasterManager.MyPlayerData.SwordDamageFactor *= 2f; }
            };
            l_sword.Items.Add(l_sword2);

            var l_sword3 = new ShopItem
            {
                Name = "Scythe of the tale"
            ,
                Icon = "ShopUI_All-Apply_0029_Dmg-Up-SILVER"
            ,
                Description = "Purchase this sword to increase your damage and tear off the soul of the monsters on your way.",
                Price = 4500
            ,
                ItemBought = () => { MasterManager.MyPlayerData.SwordDamageFactor *= 1.5f; }
            };
            l_sword.Items.Add(l_sword3);

            var l_sword4 = new ShopItem
            {
                Name = "End of the tale"
            ,
                Icon = "ShopUI_All-Apply_0023_Dmg-Up-GOLD"
            ,
                Description = "Purchase this sword to annihilate your enemies and write your own legend.",
                Price = 9000
            ,
                ItemBought = () => { MasterManager.MyPlayerData.SwordDamageFactor *= 2f; }
            };
            l_sword.Items.Add(l_sword4);

            var l_spell = new ShopItemFamily
            {
                Items = new List<ShopItem>()
            ,
                Illustration = "ShopUI_All-Apply_0053_MAG-UP"
            };
            ShopItemFamilies.Add(l_spell);

            var l_defaultSpell = new ShopItem
            {
                Icon = "ShopUI_All-Apply_0042_Mag-Up-EMPTY"
            };
            l_spell.Items.Add(l_defaultSpell);

            // The grimoires follow the same 2, 1.5, 2 pattern on MagicDamageFactor, so all three
            // turn the default 1 into 6.
            var l_spell2 = new ShopItem
            {
                Name = "Primary knowledges for a sorcerer's apprentice"
            ,
                Icon = "ShopUI_All-Apply_0037_Mag-Up-BRONZE"
            ,
                Description = "Purchase this grimoire to reveal your power and increase the damage of your magic shots.",
                Price = 1200
            ,
                ItemBought = () => { MasterManager.MyPlayerData.MagicDamageFactor *= 2f; }
            };
            l_spell.Items.Add(l_spell2);

            var l_spell3 = new ShopItem
            {
                Name = "Advanced killing techniques for sorcerer"
            ,
                Icon = "ShopUI_All-Apply_0032_Mag-Up-SILVER"
            ,
                Description = "Purchase this grimoire to master a powerfull murderous magic.",
                Price = 2400
            ,
                ItemBought = () => { MasterManager.MyPlayerData.MagicDamageFactor *= 1.5f; }
            };
            l_spell.Items.Add(l_spell3);

            var l_spell4 = new ShopItem
            {
                Name = "Chronicles of forbidden spells"
            ,
                Icon = "ShopUI_All-Apply_0026_Mag-Up-GOLD"
            ,
                Description = "Purchasing this black magic spellbook is forbidden, unless you succeed to bride the seller. No one knows what contains this book.",
                Price = 3600
            ,
                ItemBought = () => { MasterManager.MyPlayerData.MagicDamageFactor *= 2f; }
            };
            l_spell.Items.Add(l_spell4);

            var l_hp = new ShopItemFamily
            {
                Items = new List<ShopItem>()
            ,
                Illustration = "ShopUI_All-Apply_0055_HP-UP"
            };
            ShopItemFamilies.Add(l_hp);

            var l_noExtraHp = new ShopItem
            {
                Icon = "ShopUI_All-Apply_0040_Hp-Up-EMPTY"
            };
            l_hp.Items.Add(l_noExtraHp);

            // Each heart item adds one, so all three take HeartCount from the default 3 to 6.
            var l_hp2 = new ShopItem
            {
                Name = "First extra heart"
            ,
                Icon = "ShopUI_All-Apply_0036_Hp-Up-BRONZE"
            ,
                Description = "Purchase this to survive one hit longer in your adventure.",
                Price = 1200
            ,
                ItemBought = () => { MasterManager.MyPlayerData.HeartCount += 1; }
            };

            l_hp.Items.Add(l_hp2);

            var l_hp3 = new ShopItem
            {
                Name = "Second extra heart"
            ,
                Icon = "ShopUI_All-Apply_0030_Hp-Up-SILVER"
            ,
                Description = "Purchase this to bear one more hit longer in your fights.",
                Price = 2400
            ,
                ItemBought = () => { MasterManager.MyPlayerData.HeartCount += 1; },
            };
            l_hp.Items.Add(l_hp3);

            var l_hp4 = new ShopItem
            {
                Name = "Last extra heart"
            ,
                Icon = "ShopUI_All-Apply_0024_Hp-Up-GOLD"
            ,
                Description = "Purchase this to become stronger than ever.\nYippie ki yay, motherf*cker!",
                Price = 3600
            ,
                ItemBought = () => { MasterManager.MyPlayerData.HeartCount += 1; },
            };
            l_hp.Items.Add(l_hp4);

            var l_def = new ShopItemFamily
            {
                Items = new List<ShopItem>()
                ,
                Illustration = "ShopUI_All-Apply_0057_DEF-UP"
            };
            ShopItemFamilies.Add(l_def);

            var l_noDef = new ShopItem
            {
                Icon = "ShopUI_All-Apply_0041_Def-Up-EMPTY"
            };
            l_def.Items.Add(l_noDef);

            // Both armor items double HeartDef: 1, then 2, then 4.
            var l_def2 = new ShopItem
            {
                Name = "Heart armor"
            ,
                Icon = "ShopUI_All-Apply_0031_Def-Up-2-gems-SILVER"
            ,
                Description = "Purchase this armor to handle more damage.",
                Price = 8000
            ,
                ItemBought = () => { MasterManager.MyPlayerData.HeartDef *= 2f; }
            };
            l_def.Items.Add(l_def2);

            var l_def3 = new ShopItem
            {
                Name = "Stone heart"
            ,
                Icon = "ShopUI_All-Apply_0025_Def-Up-2-gems-GOLD"
            ,
                Description = "Fragment your heart in four pieces.",
                Price = 16000
            ,
                ItemBought = () => { MasterManager.MyPlayerData.HeartDef *= 2f; }
            };
            l_def.Items.Add(l_def3);


            var l_Mana = new ShopItemFamily
            {
                Items = new List<ShopItem>()
                ,
                Illustration = "ShopUI_All-Apply_0052_MANA-UP"
            };
            ShopItemFamilies.Add(l_Mana);

            var l_noManaExtra = new ShopItem
            {
                Icon = "ShopUI_All-Apply_0043_Mana-Up-EMPTY"
            };
            l_Mana.Items.Add(l_noManaExtra);

            // Each mana item adds one slot, so the default 4 becomes 7 after all three.
            var l_Mana2 = new ShopItem
            {
                Name = "First extra mana"
            ,
                Icon = "ShopUI_All-Apply_0038_Mana-Up-BRONZE"
            ,
                Description = "Purchase this to enable an extra mana slot.",
                Price = 800
            ,
                ItemBought = () => { MasterManager.MyPlayerData.ManaCount += 1; },
            };
            l_Mana.Items.Add(l_Mana2);

            var l_Mana3 = new ShopItem
            {
                Name = "Second extra mana"
            ,
                Icon = "ShopUI_All-Apply_0033_Mana-Up-SILVER"
            ,
                Description = "Purchase this to rain magic shots on your enemies.",
                Price = 1600
            ,
                ItemBought = () => { MasterManager.MyPlayerData.ManaCount += 1; },
            };
            l_Mana.Items.Add(l_Mana3);

            var l_Mana4 = new ShopItem
            {
                Name = "Last extra mana"
            ,
                Icon = "ShopUI_All-Apply_0027_Mana-Up-GOLD"
            ,
                Description = "Purchase this to become Scarlett the White.\nThey shall not past!",
                Price = 3200
            ,
                ItemBought = () => { MasterManager.MyPlayerData.ManaCount += 1; },
            };
            l_Mana.Items.Add(l_Mana4);
            var l_ManaSave = new ShopItemFamily
            {
                Items = new List<ShopItem>()
                ,
                Illustration = "ShopUI_All-Apply_0054_MAG-HIT-UP"
            };
            ShopItemFamilies.Add(l_ManaSave);

            var l_noManaSave = new ShopItem
            {
                Icon = "ShopUI_All-Apply_0044_Magic-Hit-EMPTY"
            };
            l_ManaSave.Items.Add(l_noManaSave);

            // Both items halve MagicAttackManaCost, so the default 1 drops to 0.5 and then to
            // 0.25.
            var l_ManaSave2 = new ShopItem
            {
                Name = "Thrifty sorcerer"
            ,
                Icon = "ShopUI_All-Apply_0034_Magic-Hit-2-gems-SILVER"
            ,
                Description = "Purchase this to save half of your mana when firing magic.",
                Price = 5000
            ,
                ItemBought = () => { MasterManager.MyPlayerData.MagicAttackManaCost /= 2f; }
            };
            l_ManaSave.Items.Add(l_ManaSave2);

            var l_ManaSave3 = new ShopItem
            {
                Name = "Green sorcerer"
            ,
                Icon = "ShopUI_All-Apply_0028_Magic-Hit-2-gems-GOLD"
            ,
                Description = "Purchase this to recycle your mana and be able to use twice.",
                Price = 10000
            ,
                ItemBought = () => { MasterManager.MyPlayerData.MagicAttackManaCost /= 2f; }
            };
            l_ManaSave.Items.Add(l_ManaSave3);

            var l_hint = new ShopItemFamily
            {
                Items = new List<ShopItem>()
            ,
                Illustration = "ShopUI_All-Apply_0050_SECRET-HINT"

            };
            ShopItemFamilies.Add(l_hint);

            var l_noHint = new ShopItem
            {
                Icon = "ShopUI_All-Apply_0048_Secret-Hint-EMPTY"
            };
            l_hint.Items.Add(l_noHint);

            // The hint and feather families each have a single item to buy, and it only sets a
            // flag to true.
            var l_hint2 = new ShopItem
            {
                Name = "Magnifying glass"
            ,
                Icon = "ShopUI_All-Apply_0046_Secret-Hint-OPEN"
            ,
                Description = "Purchase this magnifying glass to sharpen your eyes and sense mysteries near you.",
                Price = 10000
            ,
                ItemBought = () => { MasterManager.MyPlayerData.HasHintForSecret = true; }
            };
            l_hint.Items.Add(l_hint2);

            var l_feather = new ShopItemFamily
            {
                Items = new List<ShopItem>()
            ,
                Illustration = "ShopUI_All-Apply_0051_PHOENIX-FEATHER"
            };
            ShopItemFamilies.Add(l_feather);

            var l_noPhoenixFeather = new ShopItem
            {
                Icon = "ShopUI_All-Apply_0047_Phoenix-Feather-EMPTY"
            };
            l_feather.Items.Add(l_noPhoenixFeather);

            var l_feather2 = new ShopItem
            {
                Name = "Buring feather"
            ,
                Icon = "ShopUI_All-Apply_0045_Poenix-Feather-OPEN"
            ,
                Description = "Purchase this phoenix feather to retrieve more health when being revived.",
                Price = 200
            ,
                ItemBought = () => { MasterManager.MyPlayerData.HasPhoenixBurningFeather = true; }
            };
            l_feather.Items.Add(l_feather2);
        }
    }

    /// <summary>
    /// One shop entry. ItemBought applies its effect by changing the static player data, and it is
    /// null for the placeholder entries.
    /// </summary>
    public struct ShopItem
    {
        public delegate void ItemBoughtDelegation();

        public string
            Name,
            Icon,
            Description;

        public int
            Price;

        public ItemBoughtDelegation
            ItemBought;
    }

    /// <summary>
    /// A shop category: its Items list in tier order plus the name of the illustration shown for
    /// it.
    /// </summary>
    public struct ShopItemFamily
    {
        public List<ShopItem>
            Items;

        public string
            Illustration;
    }

    /// <summary>
    /// Fixed when the class loads, from Application.persistentDataPath; LoadData, getData and
    /// SaveData all use this one file.
    /// </summary>
    private static string
        DataFilePath = Application.persistentDataPath + "/TwistedTales_NNS.data";

    private static PlayerData
        _playerdata = null;

    /// <summary>
    /// The first access calls LoadData, which sets the backing field either from the file or from
    /// Reset.
    /// </summary>
    public static PlayerData MyPlayerData
    {
        get
        {
            if (_playerdata == null)
            {
                LoadData();
            }

            return _playerdata;
        }
    }

    /// <summary>
    /// Built eagerly with the class. Reset swaps in a fresh instance, which drops CurrentLevel.
    /// </summary>
    public static GameData
        MyGameData = new GameData();

    /// <summary>
    /// Builds a default profile in memory only, so callers must write it with SaveData. Level 0 is
    /// the only level made available, and each shop family gets an unlock entry of 0, which gives
    /// eight entries with the families above.
    /// </summary>
    public static void Reset()
    {
        MyGameData = new GameData();

        _playerdata = new PlayerData();
        _playerdata.Levels.Clear();
        // One PlayerLevel per catalog level keeps indexes aligned with GameLevel.Id, which
        // LevelCompleted relies on.
        for (int i = 0; i < MyGameData.Levels.Count; i++)
            _playerdata.Levels.Add(new PlayerLevel());

        _playerdata.Levels[0].Available = true;

        foreach (var _item in MyGameData.ShopItemFamilies)
        {
            _playerdata.UnlockItems.Add(0);
        }
    }

    /// <summary>
    /// Replaces the cached profile with the save file's contents. A missing file is first created
    /// from defaults and then read back. JsonUtility throws ArgumentException on invalid JSON; in
    /// that case the Reset profile stays cached and overwrites the bad file.
    /// </summary>
    public static void LoadData()
    {
        if (!File.Exists(DataFilePath))
        {
            // Reset runs before SaveData so that the MyPlayerData getter inside SaveData finds
            // data and does not call back into LoadData.
            Reset();
            SaveData();
        }
        try
        {
            _playerdata = JsonUtility.FromJson<PlayerData>(File.ReadAllText(DataFilePath));
        }
        catch (System.ArgumentException)
        {
            Reset();
            SaveData();
        }
    }

    /// <summary>
    /// Reads the save file into a separate PlayerData and leaves the cached profile alone, except
    /// when the file is missing or invalid. In those cases Reset also replaces the cache, and the
    /// file is read again after it has been rewritten.
    /// </summary>
    public static PlayerData getData()
    {
        if (!File.Exists(DataFilePath))
        {
            Reset();
            SaveData();
        }
        PlayerData _tmpData;
        try
        {
            _tmpData = JsonUtility.FromJson<PlayerData>(File.ReadAllText(DataFilePath));
        }
        catch (System.ArgumentException)
        {
            Reset();
            SaveData();
            _tmpData = JsonUtility.FromJson<PlayerData>(File.ReadAllText(DataFilePath));
        }

        return _tmpData;
    }

    /// <summary>
    /// Writes the whole cached profile as JSON, replacing the file. If nothing is cached yet, the
    /// getter loads it first.
    /// </summary>
    public static void SaveData()
    {
        File.WriteAllText(DataFilePath, JsonUtility.ToJson(MyPlayerData));
    }

    /// <summary>
    /// iLevel is the index of the next level, which is the completed level's number counted from 1:
    /// LevelCompleted(1) marks level 0 done and makes level 1 available. Values below 1, or equal
    /// to or above the level count, fall outside the list and throw.
    /// </summary>
    public static void LevelCompleted(int iLevel)
    {
        MyPlayerData.Levels[iLevel - 1].Done = true;
        MyPlayerData.Levels[iLevel].Available = true;

        SaveData();
    }

    public static void SwitchToLevel(int iLevelIdx)
    {
        // The unload runs asynchronously. SetActiveScene here expects the loading scene at build
        // index 1 to be loaded already, because unlike SwitchToMenu this method does not load it.
        SceneManager.UnloadSceneAsync(SceneManager.GetActiveScene());

        SceneManager.SetActiveScene(SceneManager.GetSceneByBuildIndex(1));

        // iLevelIdx indexes the catalog directly, so it must be a valid Id from 0 to 5.
        MyGameData.CurrentLevel = MyGameData.Levels[iLevelIdx];
        PhoenixFeather.ThePhoenixFeather.Reset();

        // Loading additively keeps the loading scene in place until AOScene_completed makes the
        // level the active scene.
        var _asyncOp = SceneManager.LoadSceneAsync(MyGameData.CurrentLevel.SceneName, LoadSceneMode.Additive);
        _asyncOp.completed += AOScene_completed;

        Debug.Log("Loading level " + MyGameData.CurrentLevel.SceneName);
    }

    /// <summary>
    /// Set when SwitchToMenu or SwitchToCredits had to load the loading scene itself, and cleared
    /// by every target-scene completion handler. This way a loading scene that finishes after its
    /// target cannot take the active-scene slot back.
    /// </summary>
    public static bool _loadingSceneNeedToBeShow = false;
    public static void SwitchToMenu()
    {
        SceneManager.UnloadSceneAsync(SceneManager.GetActiveScene());

        // Build index 1 is the loading scene. It is loaded only if absent; otherwise it is made
        // active right away.
        if (!SceneManager.GetSceneByBuildIndex(1).isLoaded)
        {
            var _asyncOpLoadingScene = SceneManager.LoadSceneAsync(1, LoadSceneMode.Additive);
            _asyncOpLoadingScene.completed += AOLoadingScene_completed;
            _loadingSceneNeedToBeShow = true;
        }
        else
        {
            SceneManager.SetActiveScene(SceneManager.GetSceneByBuildIndex(1));
        }



        // menu last
        var _asyncOp = SceneManager.LoadSceneAsync(0, LoadSceneMode.Additive);
        _asyncOp.completed += AOMenu_completed;

        Debug.Log("Loading menu");

    }
    public static void SwitchToCredits()
    {
        SceneManager.UnloadSceneAsync(SceneManager.GetActiveScene());

        if (!SceneManager.GetSceneByBuildIndex(1).isLoaded)
        {
            var _asyncOpLoadingScene = SceneManager.LoadSceneAsync(1, LoadSceneMode.Additive);
            _asyncOpLoadingScene.completed += AOLoadingScene_completed;
            _loadingSceneNeedToBeShow = true;
        }
        else
        {
            SceneManager.SetActiveScene(SceneManager.GetSceneByBuildIndex(1));
        }

        // Credits are build index 2 and are queued after the loading scene, as in SwitchToMenu.
        var _asyncOp = SceneManager.LoadSceneAsync(2, LoadSceneMode.Additive);
        _asyncOp.completed += AOCredits_completed;

        Debug.Log("Loading credits");
    }

    /// <summary>
    /// Looks the level up by SceneName, so the catalog name must equal the loaded scene's name.
    /// </summary>
    private static void AOScene_completed(AsyncOperation obj)
    {
        _loadingSceneNeedToBeShow = false;
        SceneManager.SetActiveScene(SceneManager.GetSceneByName(MyGameData.CurrentLevel.SceneName));
        SoundManager.Instance.PlayAmbience(SoundManager.Instance.AudioClipAmbience);
    }

    /// <summary>
    /// Takes focus only while the flag is still set, meaning the menu or credits scene has not
    /// finished loading yet.
    /// </summary>
    private static void AOLoadingScene_completed(AsyncOperation obj)
    {
        if (_loadingSceneNeedToBeShow)
        {
            SceneManager.SetActiveScene(SceneManager.GetSceneByBuildIndex(1));
        }
    }
    /// <summary>
    /// Makes the menu active and starts the music. It then resets the menu if an object named
    /// Canvas is found; when none is found, the reset is skipped.
    /// </summary>
    private static void AOMenu_completed(AsyncOperation obj)
    {
        _loadingSceneNeedToBeShow = false;
        SceneManager.SetActiveScene(SceneManager.GetSceneByBuildIndex(0));
        SoundManager.Instance.PlayMusic(SoundManager.Instance.AudioClipMusic, true);
        GameObject o = GameObject.Find("Canvas");
        if (o)
        {
            o.GetComponent<NewMenu>().Reset();
        }
    }
    /// <summary>
    /// Works like the menu handler for scene 2, without the menu reset.
    /// </summary>
    private static void AOCredits_completed(AsyncOperation obj)
    {
        _loadingSceneNeedToBeShow = false;
        SceneManager.SetActiveScene(SceneManager.GetSceneByBuildIndex(2));
        SoundManager.Instance.PlayMusic(SoundManager.Instance.AudioClipMusic, true);
    }

}
