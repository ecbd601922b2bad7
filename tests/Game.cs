using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Xunit;

// The tests share static state (MasterManager, the feather, the scenes): one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    public static string SaveFile;

    /// <summary>
    /// Points persistentDataPath at a new folder before MasterManager first reads it, then opens the
    /// game as the start does.
    /// </summary>
    [ModuleInitializer]
    internal static void Open()
    {
        var l_folder = Directory.CreateTempSubdirectory().FullName;
        System.Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", l_folder);
        Host.OpenGame();
        // Opening the game has loaded the profile, and so written the save file.
        SaveFile = Directory.GetFiles(l_folder).Single();
    }

    public static void FreshProfile()
    {
        File.Delete(SaveFile);
        MasterManager.LoadData();
    }
}
