using System;
using System.Collections.Generic;
using System.Linq;

namespace YES.Data
{
    /// <summary>A security with its last quote; NaN marks a value not yet quoted.</summary>
    public class SECItem
    {
        public string Symbol;
        public string Name;
        public MarketType Market;
        public GroupType Group;
        public int ShowPrice = 2;
        public int LotShares = 1;
        public bool Visible = true;
        public bool Tradable = true;
        public int Date;
        public double Price = double.NaN, Reference = double.NaN, Open = double.NaN, High = double.NaN, Low = double.NaN;
        public double BidPrice = double.NaN, AskPrice = double.NaN, CumulativeVolume;

        public string Key => Symbol;
        public string NameBase => Name;
        public double Change => Price - Reference;
        public double ChangePercent => Change / Reference * 100.0;

        /// <summary>A raw price of the minute data, kept in units of the shown decimals.</summary>
        public double PriceDouble(int raw) => raw / Math.Pow(10, ShowPrice);

        /// <summary>The last price; without one the bid or ask, then the reference, where allowed.</summary>
        public double PriceDouble(bool orReference, bool orQuote)
        {
            if (!double.IsNaN(Price)) return Price;
            if (orQuote && !double.IsNaN(BidPrice)) return BidPrice;
            if (orQuote && !double.IsNaN(AskPrice)) return AskPrice;
            return orReference ? Reference : double.NaN;
        }

        public override string ToString() => Symbol + " " + Name;
    }

    public class SECIndex : SECItem { }

    /// <summary>A security of the Taiwan markets; its futures and options too (SECDerivative).</summary>
    public class SECTW : SECItem { }

    public class SECDerivative : SECTW
    {
        public string Commodity, Contract;
        public int PointValue;
        public double Margin;

        /// <summary>The symbol of the index the derivative follows.</summary>
        public string Underlying;

        /// <summary>The margin a long position of qty lots holds.</summary>
        public virtual double GetLongCost(double price, double qty, bool original) => Margin * qty;
    }

    public class SECFuture : SECDerivative
    {
        public DateTime Expire;

        /// <summary>The months (yyyyMM) of a commodity's futures, nearest first.</summary>
        public static IEnumerable<string> ContractList(string commodity, bool tradable) =>
            MarketData.Instance.Items.OfType<SECFuture>().Where(f => f.Commodity == commodity && (!tradable || f.Tradable))
                .OrderBy(f => f.Contract).Select(f => f.Contract).Distinct().ToList();

        public static SECFuture GetFuture(string commodity, string month) =>
            MarketData.Instance.Items.OfType<SECFuture>().FirstOrDefault(f => f.Commodity == commodity && f.Contract == month);
    }

    public class SECOption : SECDerivative
    {
        public string OrderContract;
        public OptionType OptionType;
        public double ExecutePrice, Delta;

        public override double GetLongCost(double price, double qty, bool original) => price * PointValue * qty;

        /// <summary>The strikes of a commodity's month, in ascending order.</summary>
        public static double[] PriceList(string commodity, string month) =>
            MarketData.Instance.Items.OfType<SECOption>().Where(o => o.Commodity == commodity && o.Contract == month)
                .Select(o => o.ExecutePrice).Distinct().OrderBy(p => p).ToArray();

        public static SECOption GetOption(string commodity, double strike, string month, OptionType type) =>
            MarketData.Instance.Items.OfType<SECOption>().FirstOrDefault(o => o.Commodity == commodity && o.Contract == month && o.ExecutePrice == strike && o.OptionType == type);
    }

    public static class SECFollowFuture
    {
        /// <summary>The rank-th month (1 = nearest) of a group's futures.</summary>
        public static SECFuture GetFollowee(GroupType group, int rank) =>
            MarketData.Instance.Items.OfType<SECFuture>().Where(f => f.Group == group).OrderBy(f => f.Contract).Skip(rank - 1).FirstOrDefault();
    }
}
