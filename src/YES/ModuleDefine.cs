using System;
using System.Collections.Generic;
using Obbera.Server;
using YES.Data;

namespace YES
{
    /// <summary>Marks a module's class; the start calls its static OnAssemblyLoad(), which registers its windows here.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ModuleDefine : Attribute
    {
        public static IDictionary<ClientType, Type> MainFormTypes { get; } = new Dictionary<ClientType, Type>();

        public static IDictionary<MarketType, Type> BookFormTypes { get; } = new Dictionary<MarketType, Type>();

        public ModuleDefine()
        {
        }

        public ModuleDefine(bool main, params ClientType[] clients)
        {
        }
    }
}
