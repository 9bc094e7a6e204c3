// Stand-in for the game server's assembly.
using VersionRange = SemanticVersioning.Range;

namespace SPTarkov.Server.Core.Models.Spt.Mod;

public abstract record AbstractModMetadata
{
    public abstract string ModGuid { get; init; }
    public abstract string Name { get; init; }
    public abstract string Author { get; init; }
    public abstract List<string>? Contributors { get; init; }
    public abstract SemanticVersioning.Version Version { get; init; }
    public abstract VersionRange SptVersion { get; init; }
    public abstract List<string>? Incompatibilities { get; init; }
    public abstract Dictionary<string, VersionRange>? ModDependencies { get; init; }
    public abstract string? Url { get; init; }
    public abstract bool? IsBundleMod { get; init; }
    public abstract string License { get; init; }
}
