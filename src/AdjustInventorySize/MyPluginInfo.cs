/*
 * Constants that identify the plugin, passed to the BepInPlugin attribute on the plugin class.
 */
namespace AdjustInventorySize;

public static class MyPluginInfo
{
    public const string PLUGIN_GUID = "AdjustInventorySize";
    public const string PLUGIN_NAME = "AdjustInventorySize";
    public const string PLUGIN_VERSION = "1.0.0";
}
