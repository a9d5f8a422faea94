// Stand-in for the BepInEx IL2CPP loader: only the members the plug-in uses.
namespace BepInEx {
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute {
        // Of guid, name and version, the loader names the plug-in's log from the name.
        public string Name { get; }

        public BepInPlugin(string guid, string name, string version) => Name = name;
    }

    public static class Paths {
        // The loader's config folder; a host or test points it at a folder of its own.
        public static string ConfigPath { get; set; }
    }
}

namespace BepInEx.Logging {
    public class ManualLogSource {
        public string SourceName { get; }

        public ManualLogSource(string sourceName) => SourceName = sourceName;

        public void LogInfo(object data) => Write("Info", data);
        public void LogWarning(object data) => Write("Warning", data);
        public void LogError(object data) => Write("Error", data);

        private void Write(string level, object data) => Console.WriteLine($"[{level}:{SourceName}] {data}");
    }
}

namespace BepInEx.Unity.IL2CPP {
    public abstract class BasePlugin {
        public Logging.ManualLogSource Log { get; }

        // The log is named after the plug-in's BepInPlugin attribute.
        protected BasePlugin() {
            var info = (BepInPlugin)Attribute.GetCustomAttribute(GetType(), typeof(BepInPlugin));
            Log = new Logging.ManualLogSource(info.Name);
        }

        public abstract void Load();
    }
}
