/*
 * Reads JSON data files from the MTFO custom folder and deserializes them with Newtonsoft.Json.
 * TryGetData logs and fails when MTFO reports no custom content or the file is absent. GetData
 * wraps it and returns default(T) on failure, so callers must check for null.
 */
using MTFO.Managers;
using Newtonsoft.Json;
using System.IO;

namespace WavePopulationRandomizer.Utils
{
    public static class JSONUtils
    {
        public static bool TryGetData<T>(string file, out T LoadedData)
        {
            LoadedData = default(T);

            if (!ConfigManager.HasCustomContent)
            {
                Logger.LogError(ConfigManager.GameDataPath + " directory Does not exist! cannot load Data");
                Logger.LogFatal("Reminder that the current path loaded is " + ConfigManager.GameDataPath);
                return false;
            }

            string filepath = Path.Combine(ConfigManager.CustomPath, file + ".json");
            bool hasCustomData = Directory.Exists(ConfigManager.CustomPath) && File.Exists(filepath);

            if (hasCustomData)
            {
                // Malformed JSON is not caught here, so the exception reaches the caller.
                LoadedData = JsonConvert.DeserializeObject<T>(File.ReadAllText(filepath));
                Logger.LogMessage("Successfully loaded custom data for " + typeof(T).Name + " !!");
            }
            else
            {
                Logger.LogWarning(filepath + " does not exist!!");
                return false;
            }


            // A file holding only null deserializes to null, so this case is reported as a failure
            // too.
            return (LoadedData != null);
        }

        public static string Serialize<T>(T Data) => JsonConvert.SerializeObject(Data, Formatting.Indented);
        public static T GetData<T>(string file)
        {
            TryGetData<T>(file, out var LoadedData);
            return LoadedData;
        }

        /// <summary>
        /// Checks only the game data folder, not the custom folder that TryGetData reads.
        /// </summary>
        public static bool DoesPackageExist => Directory.Exists(ConfigManager.GameDataPath);


        public static string GameDataFile = "GameData_21989";
    }
}
