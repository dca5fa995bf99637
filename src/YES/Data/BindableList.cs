using System.Collections.Generic;
using System.ComponentModel;

namespace YES.Data
{
    /// <summary>A list of any items that a grid can bind to.</summary>
    public class BindableList : BindingList<object>
    {
        public BindableList(int capacity) : base(new List<object>(capacity))
        {
        }
    }
}
