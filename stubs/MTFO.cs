// Stand-in for MTFO, the mod that names the rundown's folder: only what the plug-in calls.
using System.IO;

namespace MTFO.Managers
{
    public static class ConfigManager
    {
        // Set by the host to the rundown's folder.
        public static string GameDataPath { get; set; }

        public static string CustomPath => Path.Combine(GameDataPath, "Custom");

        public static bool HasCustomContent => Directory.Exists(CustomPath);
    }
}
