namespace YES.Modules.Common
{
    /// <summary>The program's BaseForm under the name this namespace gives it.</summary>
    public class BaseForm : YES.BaseForm
    {
    }
}
