/*
 * Maps the Windows client type to FormYESWIN in the shared ModuleDefine.MainFormTypes table.
 */
using System.ComponentModel;

namespace YES.Modules.YESWIN
{
	[ModuleDefine()]
	[Description("越是贏專區")]
	public sealed class Define
	{
		public static void OnAssemblyLoad()
		{
			ModuleDefine.MainFormTypes[Obbera.Server.ClientType.Windows] = typeof(FormYESWIN);
		}
	}
}
