/*
 * Builds order records for stocks, other contracts, futures and options through static factories
 * that fill the same public fields. The futures and options factories can also check the order and
 * leave the reason it cannot be sent in RealOrderData.ErrorMsg. An options symbol gets C for
 * OptionType.Call and P for any other type. SignedText is the text that TradeCenter.SignOrder
 * signs into Signature.
 */
using YES.Data;

namespace YES.Trade
{
    public enum BuySell { None, Buy, Sell }

    public enum TradeKind { Normal, IOC, StockOrder, TAIFut }

    public enum PriceFlag { Limit, Assign, RePrice }

    public enum Terms { None }

    /// <summary>One order as the order server takes it.</summary>
    public class OrderListObject
    {
        /// <summary>
        /// Account may be null. Checked reports that case, and SignedText then passes null for both
        /// broker and account.
        /// </summary>
        public AccountData Account;
        public TradeKind Kind;
        public string Symbol;
        public BuySell BuySell;
        public PriceFlag PriceFlag;
        public double Price, Quantity;
        /// <summary>
        /// Created with each order, so Checked and the callers can write ErrorMsg or OrderNo
        /// without checking for null first.
        /// </summary>
        public RealOrderData RealOrderData = new RealOrderData();
        public string Signature;

        /// <summary>
        /// The lot count goes into Quantity unchanged, widened from int to double.
        /// </summary>
        public static OrderListObject Stk_OrderStraregy(AccountData account, TradeKind kind, string symbol, BuySell bs, PriceFlag flag, double price, int lots, string oddLot, object tag, string screenId) =>
            new OrderListObject { Account = account, Kind = kind, Symbol = symbol, BuySell = bs, PriceFlag = flag, Price = price, Quantity = lots };

        /// <summary>
        /// Symbol and contract are concatenated, so "ABC" and "X1" give "ABCX1". PriceFlag is never
        /// set here, so it stays Limit, the enum's first value.
        /// </summary>
        public static OrderListObject Reg_Order(AccountData account, TradeKind kind, string symbol, BuySell bs, string contract, double price, int quantity, object tag) =>
            new OrderListObject { Account = account, Kind = kind, Symbol = symbol + contract, BuySell = bs, Price = price, Quantity = quantity };

        /// <summary>A futures order; with check, RealOrderData.ErrorMsg tells what keeps it from being sent.</summary>
        public static OrderListObject Fut_Order(AccountData account, bool check, BuySell bs, string commodity, string contract, double quantity, PriceFlag flag, double price,
            TradeKind kind, Terms terms, object tag, object data) =>
            Checked(new OrderListObject { Account = account, Kind = kind, Symbol = commodity + contract, BuySell = bs, PriceFlag = flag, Price = price, Quantity = quantity }, check);

        /// <summary>An options order, its symbol made of commodity, strike, C or P and month.</summary>
        public static OrderListObject Opt_Order(AccountData account, bool check, BuySell bs, string commodity, string contract, OptionType type, string strike,
            TradeKind kind, Terms terms, double quantity, PriceFlag flag, double price, object tag) =>
            Checked(new OrderListObject { Account = account, Kind = kind, Symbol = commodity + strike + (type == OptionType.Call ? "C" : "P") + contract, BuySell = bs, PriceFlag = flag, Price = price, Quantity = quantity }, check);

        /// <summary>
        /// With check false, the order comes back as built. With check true, a missing account is
        /// reported ahead of a NaN price, and an order that passes has its ErrorMsg set to null.
        /// </summary>
        static OrderListObject Checked(OrderListObject order, bool check)
        {
            if (check)
                order.RealOrderData.ErrorMsg = order.Account == null ? "請選擇下單帳號" : double.IsNaN(order.Price) ? "無委託價格" : null;
            return order;
        }

        /// <summary>The text the order's signature signs.</summary>
        public string SignedText => Stubs.OrderServer.SignedText(Account?.Broker, Account?.Account, Symbol, BuySell.ToString(), Price, Quantity);
    }

    /// <summary>What the order server says of an order.</summary>
    public class RealOrderData
    {
        /// <summary>
        /// Null means either that no check ran or that the check found nothing wrong.
        /// </summary>
        public string ErrorMsg;
        public string OrderNo;
    }
}
