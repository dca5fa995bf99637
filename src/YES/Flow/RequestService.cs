using System.Windows.Forms;
using YES.Trade;

namespace YES.Flow
{
    /// <summary>A request to the order server, sent when it is made; each order's answer goes out as OrderReply.</summary>
    public class RequestService
    {
        public RequestService(OrderDataSet orders, object owner)
        {
            foreach (var order in orders)
            {
                order.RealOrderData.OrderNo = Stubs.OrderServer.Send(order.Account?.UID, order.Account?.Broker, order.Account?.Account, order.Symbol, order.BuySell.ToString(),
                    order.Price, order.Quantity, order.PriceFlag.ToString(), order.Kind.ToString(), order.Signature, out order.RealOrderData.ErrorMsg);
                SignalControl.QueueAction(ActionSignals.OrderReply, order, owner as Form);
            }
        }
    }
}
