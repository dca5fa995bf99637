namespace YES
{
    /// <summary>One setting object of each kind for the whole program.</summary>
    public static class Setting<T> where T : new()
    {
        public static T Instance { get; } = new T();
    }
}
