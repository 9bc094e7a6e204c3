// Stand-in for the game server's assembly.
namespace SPTarkov.Server.Core.DI;

public interface IOnLoad
{
    Task OnLoad();
}
