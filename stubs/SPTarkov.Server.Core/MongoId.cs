// Stand-in for the game server's assembly.
namespace SPTarkov.Server.Core.Models.Common;

public readonly record struct MongoId(string Value)
{
    public static implicit operator MongoId(string value) => new(value);
}
