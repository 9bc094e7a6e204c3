/*
 * On server load, reads the mod's JSON config and, when enabled, rewrites magazine templates in
 * the in-memory item database. OnLoad logs whether the file was read, then hands the config to
 * EditMagazineFields, which scans every item and sets load/unload and check-time modifiers on
 * qualifying magazines.
 */
using SPTarkov.DI.Annotations;
using SPTarkov.Server.Core.Models.Common;
using SPTarkov.Server.Core.Models.Eft.Common.Tables;
using SPTarkov.Server.Core.Models.Utils;
using SPTarkov.Server.Core.DI;
using SPTarkov.Server.Core.Services;
using _SpeedLoader.Models;

namespace SpeedLoader;

[Injectable(TypePriority = 400001)]
public class SpeedLoader(
    ISptLogger<SpeedLoader> logger,
    DatabaseService databaseService) : IOnLoad
{
    public Task OnLoad()
    {
        // Built from the working directory, so launching the server from elsewhere finds no file
        // and the defaults apply.
        string path = Path.Combine(Directory.GetCurrentDirectory(), "user", "mods", "SpeedLoader", "config", "config.json");
        ModConfig config = ModConfig.Load(path);

        if (config.loaded)
        {
            logger.Info("Speed Loader configs loaded succesfuly");
        }
        else {
            logger.Info("Speed Loader configs failed to load. Using default values.");
        }

        if (config.enabled)
        {
            //Edit Fields
            EditMagazineFields(config);

            logger.Success("Speed Loader successfully loaded!");
        }

        return Task.CompletedTask;
    }

    private void EditMagazineFields(ModConfig config)
    {
        Dictionary<MongoId, TemplateItem> itemsInDb = databaseService.GetItems();

        foreach (var item in itemsInDb)
        {
            // A magazine qualifies by its first cartridge slot's capacity: with the default
            // threshold of 10, a 30-round magazine is changed and a 5-round one is not.
            if (item.Value.Parent == "5448bc234bdc2d3c308b4569" //If the magazines
                    && item.Value.Id != "610720f290b75a49ff2e5e25" //If not PAF secure container
                    && item.Value.Properties != null
                    && item.Value.Properties.Cartridges != null
                    && item.Value.Properties.Cartridges.ElementAt(0).MaxCount >= config.smallestCapacityMagazineToSpeedUp)
                {
                    // Overwrites any existing modifier values rather than adding to them.
                    item.Value.Properties.LoadUnloadModifier = config.loadUnloadSpeed;
                    item.Value.Properties.CheckTimeModifier = config.magCheck;
            }
        }        
    }
}
