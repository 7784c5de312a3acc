/*
 * Plugin entry point that applies every Harmony patch in the assembly, then loads the spawn
 * configuration; until that load succeeds, the patch finds no spawner and changes nothing.
 */
using BepInEx;
using BepInEx.IL2CPP;
using HarmonyLib;

namespace WavePopulationRandomizer
{
    [BepInPlugin("com.EnemyWaveRandomizer", "EnemyWaveRandomizer", "0.0.1")]
    [BepInDependency("com.dak.MTFO")]

    [BepInProcess("GTFO.exe")]
    public class Entry : BasePlugin
    {
        public override void Load()
        {
            Harmony harmony = new Harmony("EnemyWaveRandomizer");
            harmony.PatchAll();
            Managers.WaveSpawnerManager.Setup();
        }
    }
}
