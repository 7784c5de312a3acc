// Stand-in for the game GTFO's data blocks (namespace GameData): only what the plug-in calls.
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace GameData
{
    public enum eEnemyType
    {
        Weakling,
        Standard,
        Special,
        MiniBoss,
        Boss,
    }

    public class EnemyDataBlock
    {
        private static readonly Dictionary<uint, EnemyDataBlock> blocks = new Dictionary<uint, EnemyDataBlock>();

        public uint persistentID;

        // How the host hands in the blocks the game holds.
        public static void AddBlock(EnemyDataBlock block) => blocks[block.persistentID] = block;

        public static EnemyDataBlock GetBlock(uint id) => blocks.TryGetValue(id, out var block) ? block : null;
    }

    public class SurvivalWavePopulationDataBlock
    {
        public uint persistentID;

        // Native code in the game; kept out of line here so that a Harmony patch on it is always reached.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryGetEnemyData(eEnemyType waveRole, out EnemyDataBlock enemyData)
        {
            enemyData = null;
            return false;
        }
    }
}
