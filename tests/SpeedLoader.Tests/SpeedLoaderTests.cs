/*
 * These tests run SpeedLoader's OnLoad against a small set of items, each time in a new temporary
 * working directory that may hold a config file. They then check the modifiers written on each
 * item and the text logged to the console.
 */
using SPTarkov.Server.Core.Models.Eft.Common.Tables;
using SPTarkov.Server.Core.Servers;
using SPTarkov.Server.Core.Services;
using Xunit;

namespace SpeedLoader.Tests;

/// <summary>
/// Tests in one collection run one at a time, which these need because changing the current
/// directory and the console output affects the whole process.
/// </summary>
[Collection("working directory")]
public class SpeedLoaderTests
{
    private const string Magazine = "5448bc234bdc2d3c308b4569";
    /// <summary>
    /// xUnit makes a new class instance for each test, so every test starts with an empty log.
    /// </summary>
    private readonly StringWriter log = new();

    private static TemplateItem Item(string id, string parent, int maxCount) =>
        new() { Id = id, Parent = parent, Properties = new() { Cartridges = [new() { MaxCount = maxCount }] } };

    /// <summary>
    /// Returns "id load check" for the four reported items, joined by commas. The two passed-over
    /// items are only in the database, so the run must cope with a missing Properties or missing
    /// Cartridges.
    /// </summary>
    private string Load(string? config)
    {
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        if (config != null)
        {
            // A null config writes no file, which gives the missing-config case.
            File.WriteAllText(Directory.CreateDirectory("user/mods/SpeedLoader/config").FullName + "/config.json", config);
        }
        // "at" (20) and "below" (19) sit on either side of the threshold of 20 used in the first
        // test, and "other" has a different parent.
        TemplateItem[] items = [Item("at", Magazine, 20), Item("below", Magazine, 19), Item("610720f290b75a49ff2e5e25", Magazine, 30), Item("other", "other", 30)];
        TemplateItem[] passedOver = [new() { Id = "bare", Parent = Magazine }, new() { Id = "empty", Parent = Magazine, Properties = new() }];
        Console.SetOut(log);
        new SpeedLoader(new ConsoleLogger<SpeedLoader>(), new DatabaseService(items.Concat(passedOver).ToDictionary(item => item.Id))).OnLoad().Wait();
        return string.Join(", ", items.Select(item => $"{item.Id.Value} {item.Properties!.LoadUnloadModifier} {item.Properties.CheckTimeModifier}"));
    }

    [Fact]
    public void ConfiguredModifiersGoOnQualifyingMagazinesOnly()
    {
        // Capacity 20 meets the threshold of 20 and gets -30 and -5, so the bound is inclusive.
        // The listed id with capacity 30 stays at 0 0 even though it has the magazine parent.
        Assert.Equal("at -30 -5, below 0 0, 610720f290b75a49ff2e5e25 0 0, other 0 0",
            Load("""{ "enabled": true, "loadUnloadSpeed": -30, "smallestCapacityMagazineToSpeedUp": 20, "magCheck": -5 }"""));
        Assert.Contains("configs loaded", log.ToString());
    }

    [Fact]
    public void DisabledEditsNothing()
    {
        Assert.Contains("at 0 0", Load("""{ "enabled": false }"""));
    }

    [Theory]
    [InlineData(null)]
    [InlineData("{ \"enabled\": ")]
    public void MissingOrBadConfigFallsBackToDefaults(string? config)
    {
        // With the defaults, capacity 19 is sped up to -55 and -15. A truncated file takes the
        // same path as a missing one.
        Assert.Contains("below -55 -15", Load(config));
        Assert.Contains("configs failed to load", log.ToString());
    }

    [Fact]
    public void AcceptsServer40xOnly()
    {
        // The accepted range covers 4.0.x but not 4.1.0.
        var range = new ModMetadata().SptVersion;

        Assert.True(range.IsSatisfied("4.0.0") && range.IsSatisfied("4.0.9"));
        Assert.False(range.IsSatisfied("4.1.0"));
    }
}
