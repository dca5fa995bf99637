namespace YES.Pelvatec.Manager.Pelvatec.Internal
{
    using System;

    /// <summary>
    /// FutureReferenceAttribute
    /// </summary>
    internal class FutureReferenceAttribute : Attribute
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public FutureReferenceAttribute()
        {
        }
    }
}
