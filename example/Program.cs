// Does the BepInEx loader's and the game's part for the plug-in, and no more.
using AdjustInventorySize;
using Sons.Items.Core;

// Runs the plug-in on five sample items: the config folder is taken from the first argument, the
// items become the game's database, the plug-in loads, game start fires, and each item's name,
// type and maximum are printed.
BepInEx.Paths.ConfigPath = args[0];
var items = new List<ItemData> {
    new ItemData { _name = "Log", _type = Types.Material | Types.Fuel, _maxAmount = 2 },
    new ItemData { _name = "Stone", _type = Types.Material, _maxAmount = 6 },
    new ItemData { _name = "Arrow", _type = Types.Weapon | Types.Ammo, _maxAmount = 20 },
    new ItemData { _name = "Berries", _type = Types.Food | Types.Plant, _maxAmount = 10 },
    new ItemData { _name = "Key Card", _maxAmount = 1 },
};
ItemDatabaseManager._instance = new ItemDatabase { _itemDataList = items };

new AdjustInventorySizePlugin().Load();
// Load must run first, since OnGameStart stays null until a handler is added and Invoke would then
// throw.
LoadSave.OnGameStart.Invoke();

foreach (var item in items) {
    // Key Card has no type flags, so its type prints as 0.
    Console.WriteLine($"{item._name} | {item._type} | {item._maxAmount}");
}
