/*
 * Describes this mod to the server loader as a record of overridden metadata properties:
 * initializers fix its identity, version and license, while null members leave contributors,
 * dependencies, incompatibilities, link and bundle flag unset.
 */
using VersionRange = SemanticVersioning.Range;
using SPTarkov.Server.Core.Models.Spt.Mod;


namespace SpeedLoader;

public record ModMetadata : AbstractModMetadata {
    public override string ModGuid { get; init; } = "dev.pelmeto.speedloader";
    public override string Name { get; init; } = "SpeedLoader";

    public override string Author { get; init; } = "PelmeTo";
    public override List<string>? Contributors { get; init; }
    public override SemanticVersioning.Version Version { get; init; } = new("1.0.0");
    /// <summary>
    /// A tilde range accepts any 4.0.x server but not 4.1.0 or later.
    /// </summary>
    public override VersionRange SptVersion { get; init; } = new("~4.0.0");
    public override List<string>? Incompatibilities { get; init; }
    public override Dictionary<string, VersionRange>? ModDependencies { get; init; }
    public override string? Url { get; init; }
    public override bool? IsBundleMod { get; init; }
    public override string License { get; init; } = "MIT";
}
