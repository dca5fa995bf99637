namespace YES.Shared
{
    /// <summary>The program's Manager under the name this namespace gives it.</summary>
    public class Manager : YES.Manager
    {
    }
}
