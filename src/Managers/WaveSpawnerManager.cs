/*
 * Loads the randomized spawn list from the custom JSON data and indexes it by the wave population
 * each entry links to. Setup reads the list, prepares each spawner and fills the dictionary, while
 * GetWaveSpawner is the lookup the wave patch uses. If loading fails, the dictionary stays null
 * and every lookup returns false.
 */
using System.Collections.Generic;
using WavePopulationRandomizer.Data;
using WavePopulationRandomizer.Utils;

namespace WavePopulationRandomizer.Managers
{
    public static class WaveSpawnerManager
    {
        /// <summary>
        /// Keyed by LinkToWavePopulation, and null until Setup loads data.
        /// </summary>
        private static Dictionary<uint, RandomizedSpawner> customWaveSpawners;

        private static List<RandomizedSpawner> CustomWaveSpawners;

        public static bool GetWaveSpawner(uint popID, out RandomizedSpawner targetWaveSpawner)
        {
            if (customWaveSpawners == null)
            {
                targetWaveSpawner = null;
                return false;
            }
            return customWaveSpawners.TryGetValue(popID, out targetWaveSpawner);
        }


        public static void Setup()
        {
            CustomWaveSpawners = JSONUtils.GetData<List<RandomizedSpawner>>("RandomizedSurvivalPopulationSpawns");

            if(CustomWaveSpawners == null)
            {
                Logger.LogMessage("Failed to setup RandomSurvivalWavePopulation!");
                return;
            }


            customWaveSpawners = new Dictionary<uint, RandomizedSpawner>();
            foreach (RandomizedSpawner wavePopCustomSpawns in CustomWaveSpawners)
            {
                // The first spawner for an ID wins. Later duplicates are skipped before their
                // Setup call, so their role dictionary is never built.
                if (customWaveSpawners.ContainsKey(wavePopCustomSpawns.LinkToWavePopulation))
                {
                    Logger.LogWarning("Duplicate LinkToWavePopulation ID detected: " + wavePopCustomSpawns.LinkToWavePopulation);
                    continue;
                }
                wavePopCustomSpawns.Setup();
                customWaveSpawners.Add(wavePopCustomSpawns.LinkToWavePopulation, wavePopCustomSpawns);
            }

            Logger.LogMessage("CustomWaveSpanwer setup!");
        }
    }
}
