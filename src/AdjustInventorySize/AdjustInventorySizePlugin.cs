/*
 * On load, this reads a config of names mapped to numbers and subscribes to the game-start event.
 * At each game start it walks the item database and rewrites each item's maximum stack amount. An
 * entry keyed by the item's own name wins outright. Otherwise, entries keyed by the names of the
 * item's category flags apply, and the largest of those is chosen. Items that match nothing keep
 * their current maximum.
 */
using System.IO;
using BepInEx.Logging;
using Sons.Items;
using Sons.Items.Core;

namespace AdjustInventorySize;

[BepInEx.BepInPlugin(MyPluginInfo.PLUGIN_GUID, MyPluginInfo.PLUGIN_NAME, MyPluginInfo.PLUGIN_VERSION)]
public class AdjustInventorySizePlugin : BepInEx.Unity.IL2CPP.BasePlugin
{
    public static BetterConfigFile BetterFileConfig;
    
    public override void Load() {
        Log.LogInfo($"Plugin {MyPluginInfo.PLUGIN_GUID} is loaded!");
        try {
            // A missing or malformed config file throws here, so the game-start handler below is
            // never attached.
            BetterFileConfig = new BetterConfigFile(Path.Combine(BepInEx.Paths.ConfigPath, "AdjustInventorySize.cfg"));
            
            LoadSave.OnGameStart += (Il2CppSystem.Action)(new System.Action(OnGameStart));
        } catch (System.Exception e) {
            Log.LogError(e.Message);
            throw;
        }
    }
    
    public void OnGameStart() {
        ItemDatabase itemDatabase = ItemDatabaseManager._instance;
        if(itemDatabase == null) return;
            
        var itemDataList = itemDatabase._itemDataList;
        if(itemDataList == null) return;
        
        for (int i = 0; i < itemDataList.Count; i++) {
            ItemData itemData = itemDataList[i];
            int newMax = itemData._maxAmount;
            
            int val = -1;
            if (BetterFileConfig.entries.TryGetValue(itemData._name, out val)) {
                Log.LogWarning($"Item: {itemData._name} | Category: {itemData._type} | New Max: {val}");
                newMax = val;
            } else {
                int flagValue = 1;
                bool itemHasFlag = false;
                // Tests the 16 single-bit flags 1, 2, 4 … 32768, doubling flagValue each pass.
                for (int j = 1; j < 17; j++) {
                    Types flag = (Types)flagValue;
                    flagValue *= 2;
                    if (itemData._type.HasFlag(flag) && 
                        BetterFileConfig.entries.TryGetValue(flag.ToString(), out val)) {
                        // The first matching flag sets newMax even if its value is lower than the
                        // original maximum, and later matches can only raise it, so flags
                        // configured as 10 and 50 give 50.
                        if (!itemHasFlag || newMax < val) newMax = val;
                        itemHasFlag = true;
                    }
                }
                
                if (itemHasFlag) {
                    Log.LogInfo($"Item: {itemData._name} | Category: {itemData._type} | New Max: {newMax}");
                }
            }
            
            // This is written back for every item, and the value is unchanged when nothing
            // matched.
            itemData._maxAmount = newMax;
        }
    }
}
