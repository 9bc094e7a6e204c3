// Stand-in for the game server's assembly.
// Imported by the mod, which uses nothing in it.
namespace SPTarkov.Server.Core.Helpers;

internal static class Imported;
