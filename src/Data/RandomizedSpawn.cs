/*
 * Holds the per-population spawn tables read from JSON and picks an enemy block for a wave role.
 * RandomizedSpawns carries one weighted list per role. RandomizedSpawner.Setup copies the non-null
 * lists into a role-keyed dictionary, which GetRandomizedEnemySpawn looks up and passes to
 * Randomizer for a weighted pick. Setup must run before any lookup, since the dictionary is only
 * created there.
 */
using GameData;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WavePopulationRandomizer.Data
{

    public class RandomizedSpawns
    {
        public List<RoleSettings> Weaklings { get; set; }
        public List<RoleSettings> Standards { get; set; }
        public List<RoleSettings> Specials { get; set; }
        public List<RoleSettings> MiniBosses { get; set; }
        public List<RoleSettings> Bosses { get; set; }
    }

    public class RandomizedSpawner
    {
        public RandomizedSpawns Spawns { get; set; }

        public uint LinkToWavePopulation { get; set; }

        /// <summary>
        /// Built by Setup from Spawns rather than read from JSON, so it stays null until Setup
        /// runs.
        /// </summary>
        [JsonIgnore]
        public Dictionary<eEnemyType, List<RoleSettings>> RoleSpawner;

        /// <summary>
        /// Returns false, leaving enemydata null, in three cases: the role has no list; the pick is
        /// 0 (empty list, zero total weight, or a chosen entry with EnemyID 0); or the picked ID
        /// has no data block.
        /// </summary>
        public bool GetRandomizedEnemySpawn(eEnemyType type, out EnemyDataBlock enemydata)
        {
            enemydata = null;
            if(RoleSpawner.TryGetValue(type, out List<RoleSettings> settings))
            {
                uint randomID = Randomizer.GetRandomizedRole(settings);
                if (randomID == 0)
                {
                    return false;
                }


                enemydata = EnemyDataBlock.GetBlock(randomID);
                if(enemydata == null)
                {
                    Logger.LogError("[GetRandomizedEnemySpawn] EnemyDataBlock of " + randomID + " is not valid!!");
                }
                return (enemydata != null);
            }
            else return false;
        }

        public void Setup()
        {
            // A role whose list is null gets no key, so lookups for that role fail and the game's
            // own choice stands.
            RoleSpawner = new Dictionary<eEnemyType, List<RoleSettings>>();
            if (Spawns.Weaklings != null)
            {
                RoleSpawner.Add(eEnemyType.Weakling, Spawns.Weaklings);
            }

            if (Spawns.Standards != null)
            {
                RoleSpawner.Add(eEnemyType.Standard, Spawns.Standards);
            }

            if (Spawns.Specials != null)
            {
                RoleSpawner.Add(eEnemyType.Special, Spawns.Specials);
            }

            if (Spawns.MiniBosses != null)
            {
                RoleSpawner.Add(eEnemyType.MiniBoss, Spawns.MiniBosses);
            }

            if (Spawns.Bosses != null)
            {
                RoleSpawner.Add(eEnemyType.Boss, Spawns.Bosses);
            }
        }

    }



    public class RoleSettings
    {
        public uint EnemyID { get; set; }
        public float Weight { get; set; }
        public RoleSettings() 
        {
            // Default used when a JSON entry gives no Weight.
            Weight = 0.5f;
        }
    }


    public enum CustomSpawnType
    {
        PerGroup,
        PerWave,
    }
}
