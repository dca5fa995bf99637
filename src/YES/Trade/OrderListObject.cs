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
        public AccountData Account;
        public TradeKind Kind;
        public string Symbol;
        public BuySell BuySell;
        public PriceFlag PriceFlag;
        public double Price, Quantity;
        public string ScreenId;
        public RealOrderData RealOrderData = new RealOrderData();

        public static OrderListObject Stk_OrderStraregy(AccountData account, TradeKind kind, string symbol, BuySell bs, PriceFlag flag, double price, int lots, string oddLot, object tag, string screenId) =>
            new OrderListObject { Account = account, Kind = kind, Symbol = symbol, BuySell = bs, PriceFlag = flag, Price = price, Quantity = lots, ScreenId = screenId };

        public static OrderListObject Reg_Order(AccountData account, TradeKind kind, string symbol, BuySell bs, string contract, double price, int quantity, object tag) =>
            new OrderListObject { Account = account, Kind = kind, Symbol = symbol + contract, BuySell = bs, Price = price, Quantity = quantity };
    }

    /// <summary>What the order server says of an order.</summary>
    public class RealOrderData
    {
        public string ErrorMsg;
    }
}
