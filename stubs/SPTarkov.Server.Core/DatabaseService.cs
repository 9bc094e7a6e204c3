// Stand-in for the game server's assembly.
using SPTarkov.Server.Core.Models.Common;
using SPTarkov.Server.Core.Models.Eft.Common.Tables;

namespace SPTarkov.Server.Core.Services;

public class DatabaseService(Dictionary<MongoId, TemplateItem> items)
{
    public Dictionary<MongoId, TemplateItem> GetItems() => items;
}
