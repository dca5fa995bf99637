/*
 * When its assembly loads, the module registers BookForm_YDE as the book form for MarketType.YDE
 * in ModuleDefine.BookFormTypes, and its attribute lists ClientType.YES.
 */
using System.ComponentModel;
using Obbera.Server;

namespace YES.Modules.YESWIN.YDE
{
    [ModuleDefine(true, new ClientType[] { ClientType.YES })]
    [Description("外國證券功能專區")]
    public sealed class Define
    {
        public static void OnAssemblyLoad()
        {
            ModuleDefine.BookFormTypes[YES.Data.MarketType.YDE] = typeof(BookForm_YDE);
        }
    }
}
