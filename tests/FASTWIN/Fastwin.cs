/*
 * Builds the market that every strategy-window test starts from. It has a securities file with two
 * indexes, four stocks, near and next month TXF, MXF and EXF, and fourteen TXO options, plus
 * candle files and one category file. Open writes these with the test's own files after them and
 * starts the main window. Until pumps messages while the tests wait for asynchronous results, and
 * Find locates controls by name or caption.
 */
using System.Linq;
using Xunit;
using System.Windows.Forms;
using YES.Forms;

namespace YES.Tests.FASTWIN
{
    /// <summary>A market for the strategy windows: index IDX (TAIEX futures follow it) and EIDX, stocks A-D, futures and TXO puts and calls.</summary>
    static class Fastwin
    {
        /// <summary>
        /// The columns of securities.csv; each row below fills every column, leaving it empty where
        /// a kind has no value.
        /// </summary>
        const string Head = "Symbol,Name,Kind,Market,Group,ShowPrice,LotShares,Reference,Price,Open,High,Low,BidPrice,AskPrice,Volume,Commodity,Contract,Expire,PointValue,Margin,ExecutePrice,OptionType,Delta,Underlying\n";

        /// <summary>
        /// Seven strikes from 9,700 to 10,300, each as a call and a put, all priced 100 with bid
        /// 99, ask 101 and point value 50. Delta is ±0.5 at 10,000 and moves 0.1 per 100 of strike,
        /// so the 9,800 call has 0.7 and the 10,200 put −0.7.
        /// </summary>
        static string Options() => string.Concat(new[] { 9700, 9800, 9900, 10000, 10100, 10200, 10300 }.SelectMany(k => new[] { "C", "P" }.Select(cp =>
            $"TXO{k}{cp}202612,TXO{k}{cp},Option,Option,STD_TXO,1,1,100,100,,,,99,101,,TXO,202612,20261216,50,,{k},{(cp == "C" ? "Call" : "Put")},{(cp == "C" ? 0.5 + (10000 - k) / 1000.0 : -0.5 + (10000 - k) / 1000.0)},\n")));

        /// <summary>
        /// TXF and MXF follow IDX, and EXF follows EIDX, through the last column. TXF has point
        /// value 200 and margin 100,000, MXF 50 and 25,000, EXF 4,000 and 180,000; the EXF months,
        /// 603 and 598, lie on either side of EIDX at 601.
        /// </summary>
        public static readonly string Securities = Head +
                "IDX,加權,Index,Index,None,2,1,9990,10000,9990,10010,9980,,,,,,,,,,,,\n" +
                "EIDX,電子,Index,Index,None,2,1,600,601,600,602,599,,,,,,,,,,,,\n" +
                "A,甲,Stock,SEC001,None,2,1000,990,1000,990,1000,990,999,1001,,,,,,,,,,\n" +
                "B,乙,Stock,SEC001,None,2,1000,510,500,510,510,500,499,501,,,,,,,,,,\n" +
                "C,丙,Stock,SEC001,None,2,1000,20,20,20,20,20,19,21,,,,,,,,,,\n" +
                "D,丁,Stock,SEC001,None,2,1000,30,30,30,30,30,29,31,,,,,,,,,,\n" +
                "TXF202612,台指12,Future,AFT002,TXF,0,1,9990,10000,,,,9999,10001,,TXF,202612,20261216,200,100000,,,,IDX\n" +
                "TXF202701,台指01,Future,AFT002,TXF,0,1,10040,10050,,,,10049,10051,,TXF,202701,20270120,200,100000,,,,IDX\n" +
                "MXF202612,小台12,Future,AFT002,MXF,0,1,9990,10000,,,,9999,10001,,MXF,202612,20261216,50,25000,,,,IDX\n" +
                "MXF202701,小台01,Future,AFT002,MXF,0,1,10040,10050,,,,10049,10051,,MXF,202701,20270120,50,25000,,,,IDX\n" +
                "EXF202612,電子12,Future,AFT002,EXF,2,1,600,603,,,,602.95,603.05,,EXF,202612,20261216,4000,180000,,,,EIDX\n" +
                "EXF202701,電子01,Future,AFT002,EXF,2,1,600,598,,,,597.95,598.05,,EXF,202701,20270120,4000,180000,,,,EIDX\n" + Options();

        /// <summary>
        /// The header of the candle files; the rows below carry values only in Close.
        /// </summary>
        public const string Candles = "Date,Open,High,Low,Close,Lots,Amount,OI\n";

        /// <summary>The main window on this market, with files (name, text) of the test's own over it.</summary>
        public static FormMain Open(params string[] files)
        {
            // IDX, A, B and D get candles and C none, and B has one extra day that IDX lacks;
            // category X1 holds A, B and C.
            Start.Data(new[]
            {
                "securities.csv", Securities,
                "candles/IDX.csv", Candles + "2026/12/01,0,0,0,100,0,0,0\n2026/12/02,0,0,0,110,0,0,0\n2026/12/04,0,0,0,99,0,0,0\n2026/12/07,0,0,0,108.9,0,0,0\n",
                "candles/A.csv", Candles + "2026/12/01,0,0,0,100,0,0,0\n2026/12/02,0,0,0,120,0,0,0\n2026/12/04,0,0,0,96,0,0,0\n2026/12/07,0,0,0,115.2,0,0,0\n",
                "candles/B.csv", Candles + "2026/12/01,0,0,0,200,0,0,0\n2026/12/02,0,0,0,190,0,0,0\n2026/12/03,0,0,0,500,0,0,0\n2026/12/04,0,0,0,199.5,0,0,0\n2026/12/07,0,0,0,189.525,0,0,0\n",
                "candles/D.csv", Candles + "2026/12/04,0,0,0,30,0,0,0\n2026/12/07,0,0,0,31,0,0,0\n",
                "information/G.TW.csv", "ID,Name,Kind,Updated,Count,Symbols\nX1,測試類,A1,,,A;B;C\n",
            }.Concat(files).ToArray());
            return Start.MainWindow();
        }

        /// <summary>Runs the window's messages until the condition holds (at most 10 s).</summary>
        public static void Until(System.Func<bool> done)
        {
            // Asserts on the result, so a timeout fails the test instead of letting it go on.
            Assert.True(Start.Pump(done, 10000));
        }

        /// <summary>
        /// Matches Name or Text, so a button can be found by its caption; First throws when nothing
        /// matches.
        /// </summary>
        public static T Find<T>(Control parent, string name) where T : Control => Dialogs.Controls(parent).OfType<T>().First(c => c.Name == name || c.Text == name);
    }
}
