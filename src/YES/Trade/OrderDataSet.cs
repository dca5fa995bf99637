using System.Collections.Generic;
using System.Linq;
using YES.Data;

namespace YES.Trade
{
    /// <summary>The orders of one request to the order server.</summary>
    public class OrderDataSet : List<OrderListObject>
    {
        public static OrderDataSet Create(BindableList list)
        {
            var set = new OrderDataSet();
            set.AddRange(list.OfType<OrderListObject>());
            return set;
        }
    }
}
