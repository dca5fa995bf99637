/*
 * Eight empty windows, each known only by its Description caption. Because this namespace sits
 * inside YES.Modules.YESWIN.YF, BaseForm here resolves to that namespace's subclass of
 * YES.BaseForm.
 */
using System.ComponentModel;

namespace YES.Modules.YESWIN.YF.Adjustion
{
    [Description("有價證券抵繳")]
    public class ConvertStock : BaseForm
    {
    }

    [Description("國內買賣報告書")]
    public class FutureStatement : BaseForm
    {
    }

    [Description("國外買賣報告書")]
    public class ForeignFutureStatement : BaseForm
    {
    }

    [Description("大小期互抵")]
    public class BookForm_YF : BaseForm
    {
    }

    [Description("保證金最佳化")]
    public class MarginOptimize : BaseForm
    {
    }

    [Description("組合單拆解")]
    public class Dismantle : BaseForm
    {
    }

    [Description("指定平倉")]
    public class AssignOffset : BaseForm
    {
    }

    [Description("當日調整明細")]
    public class PositionApply : BaseForm
    {
    }
}
