// Stand-in for the game server's assembly.
namespace SPTarkov.DI.Annotations;

[AttributeUsage(AttributeTargets.Class)]
public class InjectableAttribute : Attribute
{
    public int TypePriority { get; set; }
}
