/*
 * Wraps a SECItem as one row of a beta table, exposing its symbol, name, prices and change percent
 * as formatted strings alongside a per-row beta, correlation, inventory type and amount. The price
 * getters read the owner on every get, so they show its current values. MarketValue multiplies the
 * price picked by the visible-price setting by the amount, and negates the result for 融券 rows. The
 * nested Comparer orders cell values as percentages, then numbers, then text, and CustomArgs
 * carries a fixed-length object array.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Obbera.Helper;
using YES.Data;

namespace YES.Modules.FASTWIN.Controls
{
    public sealed class BetaItem
    {
        /// <summary>
        /// Source of Price, BidPrice, AskPrice, ShowPrice and ChangePercent; it is read on each get
        /// rather than copied in the constructor.
        /// </summary>
        private readonly SECItem owner;
        private readonly String _symbol;
        private readonly String _symbolname;
        private readonly InventoryType _invtype;
        private Decimal _beta;
        private readonly Double _correlation;
        private Int32 _amount;
        private VisibleWhatPrice _visibleprice;

        public String Symbol
        {
            get
            {
                return _symbol;
            }
        }

        public String SymbolName
        {
            get
            {
                return _symbolname;
            }
        }

        public String Correlation
        {
            get
            {
                return Strings.Format("{0:#,##0.0}", _correlation);
            }
        }

        /// <summary>
        /// The getter rounds to one decimal with thousands separators, so a beta of 1.234 shows as
        /// "1.2".
        /// </summary>
        public String Beta
        {
            get
            {
                return Strings.Format("{0:#,##0.0}", _beta);
            }
            set
            {
                // Any rejected input returns silently and keeps the previous beta.
                if (String.IsNullOrEmpty(value)) 
                    return;
                var characters = value.ToCharArray();
                // The scan allows a leading digit or '-' and then only digits or '.', so "-1.5"
                // passes while "+1", "1e3" and "1,000" are rejected before parsing.
                if ((characters[0] < '0' || characters[0] > '9') && characters[0]!='-') //不是數字開頭
                    return;
                for (var i = 1; i < characters.Length; i++)
                {
                    if ((characters[i] < '0' || characters[i] > '9') && characters[i] != '.')
                        return;
                } 
                Decimal beta;
                // Text that passes the scan can still fail here, such as "-" alone or "1.2.3", and
                // is then ignored.
                if (!Decimal.TryParse(value, out beta))
                    return;
                _beta = beta;
            }
        }

        public String InvType
        {
            get
            {
                return _invtype.ToString();
            }
        }

        public Int32 Amount
        {
            get
            {
                return _amount;
            }
            set
            {
                _amount = value;
            }
        }

        public String Price
        {
            get
            {
                // owner.ShowPrice is passed where ChangePercent passes a fixed 2.
                return Strings.Number(owner.Price, owner.ShowPrice, false, false, false);
            }
        }

        public String BidPrice
        {
            get
            {
                return Strings.Number(owner.BidPrice, owner.ShowPrice, false, false, false);
            }
        }

        public String AskPrice
        {
            get
            {
                return Strings.Number(owner.AskPrice, owner.ShowPrice, false, false, false);
            }
        }

        /// <summary>
        /// This changes only which price MarketValue uses, not what Price, BidPrice or AskPrice
        /// show.
        /// </summary>
        public void SetVisibleWhatPrice(VisibleWhatPrice visibleprice)
        {
            _visibleprice = visibleprice;
        }

        public String ChangePercent
        {
            get
            {
                return String.Format("{0}%", Strings.Number(owner.ChangePercent, 2, false, false, true));
            }
        }

        public String MarketValue
        {
            get
            {
                //yes20 在這要依前面的設定
                double price;
                // Price uses the last price and BidPrice uses the bid. Any other setting falls
                // through to the ask price.
                if (_visibleprice == VisibleWhatPrice.Price)
                {
                    price = owner.Price;
                }
                else
                {
                    if(_visibleprice == VisibleWhatPrice.BidPrice)
                        price = owner.BidPrice;
                    else
                        price = owner.AskPrice;
                }
                // A NaN quote shows "0" instead of reaching Convert.ToDecimal.
                if (Double.IsNaN(price))
                {
                    return "0";
                }
                // Example: price 50 and amount 1000 give 50,000, shown as "-50,000" for a 融券 row;
                // the format rounds to whole units.
                if (_invtype == InventoryType.融券) //放空
                    return Strings.Format("{0:#,###,###,###,##0}", Decimal.Zero - Convert.ToDecimal(price * _amount));
                return Strings.Format("{0:#,###,###,###,##0}", Convert.ToDecimal(price * _amount));
            }
        }

        /// <summary>
        /// Builds the row key from the symbol and the enum name, so symbol "2330" with 融券 gives
        /// "2330-融券", and the same symbol can appear once per inventory type.
        /// </summary>
        public String PrimaryName()
        {
            return string.Format("{0}-{1}", _symbol,_invtype);
        }

        public BetaItem(SECItem secitem, Decimal beta, Double correlation, InventoryType inventoryType, Int32 amount, VisibleWhatPrice visibleprice)
        {        
            owner = secitem;
            _symbol = secitem.Symbol;
            _symbolname = secitem.Name;
            _beta = beta;
            _correlation = correlation;
            _invtype = inventoryType;
            _amount = amount;
            _visibleprice = visibleprice;
        }

        public static IComparer GetComparer(PropertyDescriptor property, ListSortDirection direction)
        {
            return new Comparer(property, direction);
        }

        public sealed class Comparer : IComparer
        {
            public Comparer(Object property, ListSortDirection direction)
            {
            }

            /// <summary>
            /// Nulls compare as equal; otherwise percent text is tried first, then plain numbers,
            /// then string order.
            /// </summary>
            public int Compare(object x, object y)
            {
                if (x == null || y == null) return 0;
                String xText = x.ToString();
                String yText = y.ToString();

                // Percentage text may begin with ▲ or ▼. The arrow and the trailing % are
                // stripped, and ▼ makes the value negative, so "▼1.25%" sorts as -1.25 and below
                // "0.50%". Only xText decides this branch, so yText must also end in % or its last
                // character is cut off.
                if (xText.EndsWith("%"))
                {
                    double xPercent;
                    if (xText.StartsWith("▲"))
                    {
                        // Substring(1, Length - 2) drops both the arrow and the trailing %, so
                        // "▲3.5%" parses as 3.5.
                        if (!Double.TryParse(xText.Substring(1, xText.Length - 2), out xPercent))
                        return 0;
                    }
                    else if (xText.StartsWith("▼"))
                    {
                        if (!Double.TryParse(xText.Substring(1, xText.Length - 2), out xPercent))
                            return 0;
                        xPercent = 0 - xPercent;
                    }
                    else
                        if (!Double.TryParse(xText.Substring(0, xText.Length - 1), out xPercent))
                        return 0;

                    // If either side fails to parse, the pair counts as equal instead of throwing.
                    double yPercent;
                    if (yText.StartsWith("▲"))
                    {
                        if (!Double.TryParse(yText.Substring(1, yText.Length - 2), out yPercent))
                            return 0;
                    }
                    else if (yText.StartsWith("▼"))
                    {
                        if (!Double.TryParse(yText.Substring(1, yText.Length - 2), out yPercent))
                            return 0;
                        yPercent = 0 - yPercent;
                    }
                    else
                        if (!Double.TryParse(yText.Substring(0, yText.Length - 1), out yPercent))
                            return 0;
                    
                    // NaN sorts below every number, and two NaNs are equal.
                    if (Double.IsNaN(xPercent) && Double.IsNaN(yPercent)) return 0;
                    if (Double.IsNaN(yPercent) || xPercent > yPercent) return 1;
                    if (Double.IsNaN(xPercent) || xPercent < yPercent) return -1;
                    return 0;
                }

                double xNumber;
                if (Double.TryParse(x.ToString(), out xNumber))
                {
                    double yNumber;
                    // When x is numeric and y is not, the pair counts as equal, so mixed columns
                    // keep no consistent order.
                    if (!Double.TryParse(y.ToString(), out yNumber)) return 0;

                    if (Double.IsNaN(xNumber) && Double.IsNaN(yNumber)) return 0;
                    if (Double.IsNaN(yNumber) || xNumber > yNumber) return 1;
                    if (Double.IsNaN(xNumber) || xNumber < yNumber) return -1;
                    return 0;
                }

                // This is reached only when x is neither percent text nor a number.
                return x.ToString().CompareTo(y.ToString());
            }
        }
    }

    /// <summary>
    /// Holds a caller-chosen number of untyped values. Data has its length fixed at construction,
    /// and its elements start as null.
    /// </summary>
    public class CustomArgs
    {
        public object[] Data;
        public CustomArgs(int ArrayLengths)
        {
            Data = new object[ArrayLengths];
        }
    }
}
