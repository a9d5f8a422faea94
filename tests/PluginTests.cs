using BepInEx;
using Sons.Items.Core;
using Xunit;

namespace AdjustInventorySize.Tests;

// One class: the loader's paths, the item database and the game-start event are static.
public class PluginTests
{
    // Does the loader's and the game's part: config folder, item database, Load(), game start.
    private static void StartGame(string config, params ItemData[] items) {
        string dir = Directory.CreateTempSubdirectory().FullName;
        if (config != null) File.WriteAllText(Path.Combine(dir, "AdjustInventorySize.cfg"), config);
        Paths.ConfigPath = dir;
        ItemDatabaseManager._instance = new ItemDatabase { _itemDataList = new List<ItemData>(items) };
        LoadSave.OnGameStart = null;
        new AdjustInventorySizePlugin().Load();
        LoadSave.OnGameStart.Invoke();
    }

    private static ItemData Item(string name, Types type, int max) => new ItemData { _name = name, _type = type, _maxAmount = max };

    [Fact]
    public void GameStartSetsNamedItemsAndKeepsUnlistedOnes() {
        var log = Item("Log", Types.Material | Types.Fuel, 50);
        var stone = Item("Stone", Types.Tool, 30);
        StartGame("Log = 7\nMaterial = 100\nFuel = 200", log, stone);
        // The name entry wins over both listed categories.
        Assert.Equal(7, log._maxAmount);
        Assert.Equal(30, stone._maxAmount);
    }

    [Fact]
    public void FirstCategoryReplacesAndLaterOnesOnlyRaise() {
        var meat = Item("Meat", Types.Meat, 50);
        var fish = Item("Fish", Types.Food | Types.Meat, 50);
        var arrow = Item("Arrow", Types.Weapon | Types.Ammo, 10);
        StartGame("Food = 20\nMeat = 5\nWeapon = 15\nAmmo = 40", meat, fish, arrow);
        Assert.Equal(5, meat._maxAmount);
        Assert.Equal(20, fish._maxAmount);
        Assert.Equal(40, arrow._maxAmount);
    }

    [Fact]
    public void ConfigSkipsCommentsSectionsBlanksAndNonIntegers() {
        var log = Item("Log", Types.Material, 50);
        // A comment read as an entry would be added twice and fail the load; so would the
        // non-integer Log.
        StartGame("# Log = 1\n# Log = 1\n[General]\n\nLog = lots\nMaterial = 3 # note\nLog = 9", log);
        Assert.Equal(9, log._maxAmount);
    }

    [Fact]
    public void LoadThrowsOnMissingConfigOrDuplicateName() {
        Assert.Throws<Exception>(() => StartGame(null));
        Assert.Throws<ArgumentException>(() => StartGame("Log = 1\nLog = 2"));
    }

    [Fact]
    public void GameStartWithoutDatabaseOrListChangesNothing() {
        StartGame("Log = 7");
        ItemDatabaseManager._instance = null;
        LoadSave.OnGameStart.Invoke();
        ItemDatabaseManager._instance = new ItemDatabase();
        LoadSave.OnGameStart.Invoke();
    }
}
