/*
 * The tests drive the plug-in as the game would, with every test sharing static state. Each test
 * writes a JSON config into the Custom folder of a temporary rundown and loads it. It then asks a
 * survival population for a role's enemy through the stub's TryGetEnemyData, which returns nothing
 * unless the plug-in answers.
 */
using System.Collections.Generic;
using System.IO;
using GameData;
using MTFO.Managers;
using WavePopulationRandomizer;
using WavePopulationRandomizer.Data;
using WavePopulationRandomizer.Managers;
using WavePopulationRandomizer.Utils;
using Xunit;

// The plug-in keeps its state in statics: its tests run one at a time, in this class, and patch the game once.
public class PluginTests
{
    /// <summary>
    /// Load writes the config as Custom/&lt;name&gt;.json, and the missing-file test asks JSONUtils
    /// for this same name.
    /// </summary>
    private const string ConfigName = "RandomizedSurvivalPopulationSpawns";
    /// <summary>
    /// One folder serves every test, so each Load overwrites the single config file.
    /// </summary>
    private static readonly string Folder = Directory.CreateTempSubdirectory().FullName;
    private static bool loaded;

    static PluginTests()
    {
        // Only 13 and 21 are registered, so ID 99 in the config names an enemy the game does not
        // hold.
        EnemyDataBlock.AddBlock(new EnemyDataBlock { persistentID = 13 });
        EnemyDataBlock.AddBlock(new EnemyDataBlock { persistentID = 21 });
    }

    // Writes the config into the rundown's Custom folder, then loads the plug-in as BepInEx does, or reads the config anew.
    private static void Load(string json)
    {
        ConfigManager.GameDataPath = Folder;
        Directory.CreateDirectory(ConfigManager.CustomPath);
        File.WriteAllText(Path.Combine(ConfigManager.CustomPath, ConfigName + ".json"), json);
        if (loaded)
        {
            // After the first load, only the config is read again.
            WaveSpawnerManager.Setup();
            return;
        }
        loaded = true;
        new Entry().Load();
    }

    private static uint? Ask(uint population, eEnemyType role)
    {
        // The stub's own body returns false with null, so a non-null result can only come from the
        // plug-in.
        bool found = new SurvivalWavePopulationDataBlock { persistentID = population }.TryGetEnemyData(role, out EnemyDataBlock enemy);
        Assert.Equal(found, enemy != null);
        return enemy?.persistentID;
    }

    [Fact]
    public void LinkedPopulationGetsConfiguredEnemy()
    {
        Load("[{ 'LinkToWavePopulation': 1, 'Spawns': { 'Standards': [{ 'EnemyID': 13 }] } }]");
        Assert.Equal(13u, Ask(1, eEnemyType.Standard));
    }

    [Fact]
    public void GameAnswerStandsWithoutUsableConfig()
    {
        Load("[{ 'LinkToWavePopulation': 1, 'Spawns': { 'Standards': [{ 'EnemyID': 13 }], 'Specials': [{ 'EnemyID': 99 }], 'MiniBosses': [{ 'EnemyID': 13, 'Weight': 0 }] } }]");
        // Population 2 has no link, Boss has no list, Special names unregistered 99, and
        // MiniBoss's only entry weighs 0.
        Assert.Null(Ask(2, eEnemyType.Standard));
        Assert.Null(Ask(1, eEnemyType.Boss));
        Assert.Null(Ask(1, eEnemyType.Special));
        Assert.Null(Ask(1, eEnemyType.MiniBoss));
    }

    [Fact]
    public void RepeatedLinkKeepsTheFirst()
    {
        Load("[{ 'LinkToWavePopulation': 1, 'Spawns': { 'Standards': [{ 'EnemyID': 13 }] } },"
            + " { 'LinkToWavePopulation': 1, 'Spawns': { 'Standards': [{ 'EnemyID': 21 }] } }]");
        // Both entries link population 1, and the expected 13 comes from the first.
        Assert.Equal(13u, Ask(1, eEnemyType.Standard));
    }

    [Fact]
    public void MissingCustomFolderOrFileLoadsNothing()
    {
        // A fresh folder without Custom makes the first call fail, and after Custom exists the
        // second fails for the missing file.
        ConfigManager.GameDataPath = Directory.CreateTempSubdirectory().FullName;
        Assert.False(JSONUtils.TryGetData(ConfigName, out List<RandomizedSpawner> data));
        Assert.Null(data);

        Directory.CreateDirectory(ConfigManager.CustomPath);
        Assert.False(JSONUtils.TryGetData(ConfigName, out data));
        Assert.Null(data);
    }

    [Fact]
    public void WeightedPick()
    {
        Assert.Equal(0u, Randomizer.GetRandomizedRole(null));
        Assert.Equal(0u, Randomizer.GetRandomizedRole(new List<RoleSettings>()));

        var settings = new List<RoleSettings>
        {
            new RoleSettings { EnemyID = 21, Weight = 0 },
            new RoleSettings { EnemyID = 13, Weight = 1 },
            new RoleSettings { EnemyID = 26, Weight = 0 },
        };
        // Both neighbours of 13 weigh 0, so 200 draws must always give 13, whatever the random
        // values.
        for (int i = 0; i < 200; i++)
        {
            Assert.Equal(13u, Randomizer.GetRandomizedRole(settings));
        }
    }
}
