// Stand-in for the game server's assembly.
using SPTarkov.Server.Core.Models.Common;

namespace SPTarkov.Server.Core.Models.Eft.Common.Tables;

public class TemplateItem
{
    public MongoId Id { get; set; }
    public MongoId Parent { get; set; }
    public TemplateItemProperties? Properties { get; set; }
}

public class TemplateItemProperties
{
    public IEnumerable<Slot>? Cartridges { get; set; }
    public double LoadUnloadModifier { get; set; }
    public double CheckTimeModifier { get; set; }
}

public class Slot
{
    public int MaxCount { get; set; }
}
