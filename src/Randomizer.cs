/*
 * Makes a weighted random choice of an enemy ID from a role list, returning 0 to mean no choice.
 */
using System.Collections.Generic;
using UnityEngine;
using WavePopulationRandomizer.Data;

namespace WavePopulationRandomizer
{
    public static class Randomizer
    {
        public static uint GetRandomizedRole(List<RoleSettings> settings)
        {
            if(settings == null || settings.Count == 0)
            {
                return 0;
            }

            float totalWeight = 0;

            foreach(RoleSettings setting in settings)
            {
                totalWeight += setting.Weight;
            }

            if(totalWeight <= 0)
            {
                return 0;
            }

            
            // Walks from the end of the list, subtracting each weight until the remainder drops
            // below the roll. With weights [1,3] and a roll of 3.5, 4≥3.5 steps to index 1 and
            // leaves a remainder of 1, which is below 3.5, so entry 1 is returned. A roll of 0.5
            // continues on to index 0.
            float remainingWeight = totalWeight;
            float randomWeight = UnityEngine.Random.value * totalWeight;
            int enemyIndex = settings.Count;
            while (enemyIndex > 0 && remainingWeight >= randomWeight)
            {
                enemyIndex--;
                remainingWeight -= settings[enemyIndex].Weight;
            }
            return settings[enemyIndex].EnemyID;
        }

    }
}
