// Stand-in for the game server's assembly.
namespace SPTarkov.Server.Core.Models.Utils;

public interface ISptLogger<T>
{
    void Info(string data);
    void Success(string data);
}
