// Stands in for the game server.
using System.Text.Json;
using SPTarkov.Server.Core.Models.Common;
using SPTarkov.Server.Core.Models.Eft.Common.Tables;
using SPTarkov.Server.Core.Servers;
using SPTarkov.Server.Core.Services;
using SpeedLoader;

// Each JSON row from the file named by the first argument becomes a template item keyed by its id,
// with one cartridge slot of the row's capacity. Web options match property names without regard
// to case, so "maxCount" fills MaxCount.
var items = JsonSerializer.Deserialize<List<Row>>(File.ReadAllText(args[0]), JsonSerializerOptions.Web)!.ToDictionary(row => (MongoId)row.Id, row => new TemplateItem
{
    Id = row.Id,
    Parent = row.Parent,
    Properties = new() { Cartridges = [new() { MaxCount = row.MaxCount }], LoadUnloadModifier = row.LoadUnloadModifier, CheckTimeModifier = row.CheckTimeModifier },
});
// The optional second argument is the server version checked against the mod's range, for example
// "4.1.0".
var serverVersion = args.Length > 1 ? args[1] : "4.0.0";

var metadata = new ModMetadata();
// A version outside the accepted range stops the run before any item is edited.
if (!metadata.SptVersion.IsSatisfied(serverVersion))
{
    Console.WriteLine($"{metadata.Name} refused: it accepts server {metadata.SptVersion}, not {serverVersion}");
    return;
}

// The server's root, where the build put user/mods/SpeedLoader/.
Directory.SetCurrentDirectory(AppContext.BaseDirectory);
// The service returns the same dictionary it was given, so changes made by OnLoad show up in the
// loop below.
await new SpeedLoader.SpeedLoader(new ConsoleLogger<SpeedLoader.SpeedLoader>(), new DatabaseService(items)).OnLoad();

foreach (var item in items.Values)
{
    Console.WriteLine($"{item.Id.Value}: {item.Properties!.LoadUnloadModifier}, {item.Properties.CheckTimeModifier}");
}

/// <summary>
/// The shape of one input row in the JSON file.
/// </summary>
record Row(string Id, string Parent, int MaxCount, double LoadUnloadModifier, double CheckTimeModifier);
