/*
 * Two empty BaseForm windows, known by their Description captions.
 */
using System.ComponentModel;

namespace YES.Modules.YESWIN.YDE
{
    [Description("外國證券帳務查詢")]
    public class BookForm_YDE : BaseForm
    {
    }

    [Description("外國證券-當沖損益試算")]
    public class Profit_HK : BaseForm
    {
    }
}
