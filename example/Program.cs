// Does the host's part: MTFO names the rundown's folder, the game holds its enemies,
// BepInEx loads the plug-in, and a survival wave asks its population for each role's enemy.
using System;
using GameData;
using MTFO.Managers;
using WavePopulationRandomizer;

// args[0] is the rundown's folder, whose Custom subfolder holds the config.
ConfigManager.GameDataPath = args[0];
foreach (uint id in new uint[] { 13, 21, 26 })
{
    EnemyDataBlock.AddBlock(new EnemyDataBlock { persistentID = id });
}

new Entry().Load();

var population = new SurvivalWavePopulationDataBlock { persistentID = uint.Parse(args[1]) };
foreach (eEnemyType role in Enum.GetValues<eEnemyType>())
{
    // Four asks per role, since a configured role may pick a different weighted enemy each time.
    for (int i = 0; i < 4; i++)
    {
        bool found = population.TryGetEnemyData(role, out EnemyDataBlock enemy);
        Console.WriteLine(role + ": " + (found ? "enemy " + enemy.persistentID : "game's own answer"));
    }
}
