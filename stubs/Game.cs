// Stand-in for the game's IL2CPP interop types: only the members the plug-in uses.
namespace Il2CppSystem {
    public class Action {
        private readonly System.Action action;

        private Action(System.Action action) => this.action = action;

        public static explicit operator Action(System.Action action) => new Action(action);

        // += on an unset event starts it with the new handler.
        public static Action operator +(Action a, Action b) => a == null ? b : new Action(a.action + b.action);

        public void Invoke() => action();
    }
}

namespace Sons.Items.Core {
    [Flags]
    public enum Types {
        Food = 1, Drink = 2, Weapon = 4, Ammo = 8, Tool = 16, Material = 32, Medicine = 64, Clothing = 128,
        Armor = 256, Plant = 512, Fish = 1024, Meat = 2048, Fuel = 4096, Craftable = 8192, Key = 16384, Misc = 32768
    }

    public class ItemData {
        public string _name;
        public Types _type;
        public int _maxAmount;
    }

    public class ItemDatabase {
        public List<ItemData> _itemDataList;
    }

    public static class ItemDatabaseManager {
        public static ItemDatabase _instance;
    }

    public static class LoadSave {
        // Fired by the game each time a game starts.
        public static Il2CppSystem.Action OnGameStart;
    }
}
