// Stand-in for the broker's trading server (Quartet.Cores.Helper.RemoteService): each call the
// program makes is answered from the files of the data folder (see README).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Obbera.Server;
using Obbera.Server.RB4;
using Stubs;
using StatementType = Obbera.Server.RB4.StatementType;

namespace Quartet.Cores.Helper
{
    public static class RemoteService
    {
        public static int Usage { get; private set; }

        public static void CountUsage() => Usage++;

        public static TradeService Trade { get; } = new TradeService();

        public class TradeService
        {
            static IEnumerable<DataRow> Rows(string name) => DataFolder.Read(name).Rows.Cast<DataRow>();

            /// <summary>The strategy platform is a right the customer buys: none is granted here.</summary>
            public int A_StrategyPlatformLevel(string uid, string function) => 0;

            /// <summary>weburl.csv (Function,ResultID,URL): the page of a function code, the command after its address.</summary>
            public R_WebChangeURL D_WebChangeURL_S(PackKind pack, string uid, string password, string function, string command)
            {
                var row = Rows("weburl").FirstOrDefault(r => DataFolder.Text(r, "Function") == function);
                if (row == null)
                    return new R_WebChangeURL { ResultID = "99999", ResultMessage = "查無此功能" };
                return new R_WebChangeURL { ResultID = DataFolder.Text(row, "ResultID"), WebChangeURl = DataFolder.Text(row, "URL") + command };
            }

            public R_WebChangeURL D_WebChangeURL_S_2304(PackKind pack, string uid, string password, string function, string command, string kind) =>
                D_WebChangeURL_S(pack, uid, password, function, command);

            public R_TotalAssetsPlatformChangeURL D_TotalAssetsPlatform_S(PackKind pack, string uid, string password)
            {
                var page = D_WebChangeURL_S(pack, uid, password, "TotalAssets", "");
                return new R_TotalAssetsPlatformChangeURL { ResultID = page.ResultID, TotalAssetsPlatformChangeURL = page.WebChangeURl };
            }

            public R_StatementWebURL D_GetStatementWebURL_S(PackKind pack, string uid, string password, string broker, string account)
            {
                var page = D_WebChangeURL_S(pack, uid, password, "Statement", "?account=" + broker + account);
                return new R_StatementWebURL { ResultID = page.ResultID, StatementWebURL = page.WebChangeURl };
            }

            /// <summary>activities.csv (Function,NotificationAction,Title,URL): each activity, refused ("00001") when the reads say it was shown today by the server's clock.</summary>
            public R_GetActivities_S_1809[] GetActivities_1809(PackKind pack, string broker, string account, string uid, string password, InputActivities_S[] reads) =>
                Rows("activities").Select(r => new R_GetActivities_S_1809
                {
                    Function = DataFolder.Text(r, "Function"),
                    NotificationAction = DataFolder.Text(r, "NotificationAction"),
                    Title = DataFolder.Text(r, "Title"),
                    URL = DataFolder.Text(r, "URL"),
                    ResultID = reads != null && reads.Any(read => read.Function == DataFolder.Text(r, "Function") && read.Date.Date == (DateTime.Now + QuoteServer.ClockOffset).Date) ? "00001" : "00000",
                }).ToArray();

            /// <summary>daytrade.csv (UID,Broker,Account,IsOffset): the customer's accounts approved for day-trading strategies.</summary>
            public R_GetApproveDayTradeAccount A_GetApproveDayTradeAccount(PackKind pack, string uid, string password, string broker, string account)
            {
                var items = Rows("daytrade").Where(r => DataFolder.Text(r, "UID") == uid)
                    .Select(r => new ApproveDayTradeAccountItem { Broker = DataFolder.Text(r, "Broker"), Account = DataFolder.Text(r, "Account") }).ToArray();
                return new R_GetApproveDayTradeAccount { ResultID = "00000", ApprovCount = items.Length, Items = items };
            }

            public R_SmartTradeOffsetReply_S A_SmartTradeOffsetQuery_S(string account, string broker, string uid, string password) =>
                new R_SmartTradeOffsetReply_S
                {
                    ResultID = "00000",
                    items = Rows("daytrade").Where(r => DataFolder.Text(r, "UID") == uid && DataFolder.Text(r, "Broker") == broker && DataFolder.Text(r, "Account") == account)
                        .Select(r => new SmartTradeOffsetReplyItem { Broker = broker, Account = account, IsOffset = DataFolder.Text(r, "IsOffset") }).ToArray(),
                };

            /// <summary>
            /// statement.csv (Kind,Market,Broker,Account,Date): Kind "Unapplied" lists an account not yet signed up for
            /// electronic statements, "Unread" a month's statement not yet read.
            /// </summary>
            public R_GetStatementStatus_1303 A_GetStatementStatus_1303(PackKind pack, string uid, string password, bool all, StatementType[] types, bool detail)
            {
                var rows = Rows("statement").ToList();
                var unread = rows.Where(r => DataFolder.Text(r, "Kind") == "Unread").ToList();
                return new R_GetStatementStatus_1303
                {
                    ResultID = "00000",
                    Items = rows.Where(r => DataFolder.Text(r, "Kind") == "Unapplied")
                        .Select(r => new R_UserLogOnItem_1303 { Market = DataFolder.Text(r, "Market"), Broker = DataFolder.Text(r, "Broker"), Account = DataFolder.Text(r, "Account") }).ToArray(),
                    Information = unread.Count == 0 ? new StatementInformation_1303() : new StatementInformation_1303
                    {
                        Type = new[] { StatementType.Month },
                        Items = new[]
                        {
                            new StatementItems_1303
                            {
                                Market = unread.Select(r => DataFolder.Text(r, "Market")).ToArray(),
                                BrokerAccount = unread.Select(r => DataFolder.Text(r, "Broker") + DataFolder.Text(r, "Account")).ToArray(),
                                Date = unread.Select(r => DataFolder.Text(r, "Date")).ToArray(),
                            },
                        },
                    },
                };
            }

            static readonly string[] Summary = { "Market", "StockID", "Name", "Profit" };
            static readonly string[] Detail = { "Market", "StockID", "TradeDate", "TradeType", "TradeCcy", "SettleCcy", "Unitcost", "Netamtb", "Tradeqty", "Costprz", "Netamt", "Botrate", "Profit", "Seq" };
            static readonly string[] Term = { "Market", "StockID", "TradeDate", "TradeType", "BuySell", "TradeCcy", "SettleCcy", "Tradeqty", "Costprz", "Netamt", "Note" };

            /// <summary>
            /// trades.csv (Broker,Account,Market,StockID,Name,TradeDate,TradeType,BuySell,TradeCcy,SettleCcy,Unitcost,Netamtb,
            /// Tradeqty,Costprz,Netamt,Botrate,Profit,Note): an account's foreign trades. Type 1 sums the sells' profit per
            /// market and stock in a year, 4 in a date range; 2 and 5 list one stock's sells in them (5 numbered, Seq); 3 lists
            /// one stock's trades in a date range. No trade gives "查無資料".
            /// </summary>
            public R_ResultDataSet A_GetTax_D(PackKind pack, string uid, string password, string broker, string account, string type,
                string exchange, string year, string stockId, string start, string end)
            {
                DateTime date(DataRow r) => DateTime.TryParse(DataFolder.Text(r, "TradeDate"), out var d) ? d : DateTime.MinValue;
                var rows = Rows("trades").Where(r => DataFolder.Text(r, "Broker") == broker && DataFolder.Text(r, "Account") == account);
                if (type == "1" || type == "2")
                    rows = rows.Where(r => date(r).Year.ToString() == year);
                else if (DateTime.TryParse(start, out var from) && DateTime.TryParse(end, out var to))
                    rows = rows.Where(r => date(r) >= from.Date && date(r) <= to.Date);
                if (type != "1" && type != "4")
                    rows = rows.Where(r => DataFolder.Text(r, "StockID") == stockId && (exchange == "" || DataFolder.Text(r, "Market") == exchange));
                if (type != "3")
                    rows = rows.Where(r => DataFolder.Text(r, "BuySell") == "S");
                var list = rows.OrderBy(date).ToList();
                if (list.Count == 0)
                    return new R_ResultDataSet { ResultID = "00001", ResultMessage = "查無資料" };
                var columns = type == "1" || type == "4" ? Summary : type == "3" ? Term : type == "2" ? Detail.Take(Detail.Length - 1).ToArray() : Detail;
                var table = new DataTable();
                foreach (var column in columns)
                    table.Columns.Add(column);
                if (columns == Summary)
                    foreach (var stock in list.GroupBy(r => DataFolder.Text(r, "Market") + "|" + DataFolder.Text(r, "StockID")))
                        table.Rows.Add(DataFolder.Text(stock.First(), "Market"), DataFolder.Text(stock.First(), "StockID"), DataFolder.Text(stock.First(), "Name"),
                            stock.Sum(r => decimal.TryParse(DataFolder.Text(r, "Profit"), out var p) ? p : 0).ToString(System.Globalization.CultureInfo.InvariantCulture));
                else
                    for (int i = 0; i < list.Count; i++)
                        table.Rows.Add(columns.Select(c => c == "Seq" ? (i + 1).ToString() : DataFolder.Text(list[i], c)).ToArray<object>());
                var data = new DataSet();
                data.Tables.Add(table);
                return new R_ResultDataSet { ResultID = "00000", Data = data };
            }

            /// <summary>positions.csv (Broker,Account,Mode,Commodity,Month,NetLotsBuy,NetLotSell,StrikePrice,CP): an account's futures (M1) and options positions.</summary>
            public R_GetPosition_F A_GetPosition_F(PackKind pack, string uid, string broker, string account, string password) =>
                new R_GetPosition_F
                {
                    ResultID = "00000",
                    Items = Rows("positions").Where(r => DataFolder.Text(r, "Broker") == broker && DataFolder.Text(r, "Account") == account)
                        .Select(r => new PositionItem_F
                        {
                            Mode = DataFolder.Text(r, "Mode"), Commodity = DataFolder.Text(r, "Commodity"), Month = DataFolder.Text(r, "Month"), NetLotsBuy = DataFolder.Text(r, "NetLotsBuy"),
                            NetLotSell = DataFolder.Text(r, "NetLotSell"), StrikePrice = DataFolder.Text(r, "StrikePrice"), CP = DataFolder.Text(r, "CP"),
                        }).ToArray(),
                };

            /// <summary>certificates.csv (UID,CANumber): accepts ("1") a signature made with the customer's registered certificate, else "0".</summary>
            public string A_SignMessage(PackKind pack, string uid, string text, string signature) =>
                Rows("certificates").Any(r => DataFolder.Text(r, "UID") == uid && CertificateSigner.Sign(text, DataFolder.Text(r, "CANumber"), uid) == signature) ? "1" : "0";
        }
    }
}

namespace Quartet.Cores.Muse
{
    /// <summary>Stand-in for the connection settings: the pack kind the program talks with.</summary>
    public static class Conductor
    {
        public static SetupData Setup { get; } = new SetupData();

        public class SetupData
        {
            public PackKind Pack = PackKind.TSKey;
        }
    }
}
