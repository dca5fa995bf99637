/*
 * Builds MACD from the close: the fast EMA minus the slow EMA gives DIFF, an EMA of DIFF over M
 * gives DEA, and twice their gap is plotted as sticks beside the two lines.
 */
using System.ComponentModel;

namespace Obbera.Pelvatec.DefaultActors
{
    [Category("循環指標")]
    [DisplayName("MACD")]
    [Description(@"
{Moving Average Convergence/Divergence , MACD , 移動平均收斂/發散指標}

DIFF=Difference = 差異=差離值
DEA=Difference Exponential Average=差離值平均值
MACD=Moving Average Convergence/Divergence = 移動平均收斂/發散

1.利用快速和慢速兩條指數平滑移動平均線，計算兩者之間的差離值DIFF 
2.再利用 差離值DIFF，來計算 差離值平均值DEA
3.本公式MACD柱狀，即可明顯體現出了DIFF與DEA兩者的收斂交會與發散分離的情況用以研判買進或賣出的時機

以上說明為參考說法, 無獲利保證, 投資人應審慎評估
")]
    class DefaultMACD : Actor
    {
        [Description("快速線參數"), Range(1, 60)]
        public int N1 = 12;

        [Description("慢速線參數"), Range(1, 120)]
        public int N2 = 26;

        [Description("DIFF平滑參數"), Range(1, 60)]
        public int M = 9;

        public override void Perform()
        {
            DataSeries ema1 = EMA(Close, N1);

            DataSeries ema2 = EMA(Close, N2);

            DataSeries diff = ema1 - ema2; //差離值

            DataSeries dea = EMA(diff, M);//訊號線

            // The sticks double the DIFF-DEA gap, so DIFF 1.5 over DEA 1.0 draws a stick of 1.0,
            // and the sign flips whenever the two lines cross.
            DataSeries macd = 2 * (diff - dea);//柱狀

            PlotLine(diff, "DIFF");
            PlotLine(dea, "DEA");
            PlotStick(macd, "MACD");
        }
    }
}
