/*
 * One empty window on the YF namespace's BaseForm, named by Description.
 */
using System.ComponentModel;

namespace YES.Modules.YESWIN.YF
{
    [Description("期權精靈")]
    public class FOWizard : BaseForm
    {
    }
}
