// Stand-in for the game server's assembly.
using SPTarkov.Server.Core.Models.Utils;

namespace SPTarkov.Server.Core.Servers;

public class ConsoleLogger<T> : ISptLogger<T>
{
    public void Info(string data) => Console.WriteLine(data);
    public void Success(string data) => Console.WriteLine(data);
}
