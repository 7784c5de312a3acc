/*
 * Harmony postfix on the game's wave population enemy lookup. When a spawner is linked to this
 * population's persistentID and yields a pick for the requested role, the pick replaces the output
 * block and the result becomes true; otherwise the game's result is left unchanged.
 */
using GameData;
using HarmonyLib;
using WavePopulationRandomizer.Managers;

namespace WavePopulationRandomizer.Patches
{
    [HarmonyPatch(typeof(SurvivalWavePopulationDataBlock))]
    [HarmonyPatch(nameof(SurvivalWavePopulationDataBlock.TryGetEnemyData))]
    internal class Patch_RegisterGroup
    {
        private static void Postfix(SurvivalWavePopulationDataBlock __instance, ref bool __result, eEnemyType waveRole, ref EnemyDataBlock enemyData)
        {
            if (WaveSpawnerManager.GetWaveSpawner(__instance.persistentID, out var targetWaveSpawner))
            {
                if (targetWaveSpawner.GetRandomizedEnemySpawn(waveRole, out EnemyDataBlock random))
                {
                    enemyData = random;
                    __result = true;
                }

            }
        }
    }
}
