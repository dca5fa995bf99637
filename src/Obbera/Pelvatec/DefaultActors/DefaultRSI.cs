/*
 * Plots three RSI lines over periods N1, N2 and N3, all built from the same per-bar change series,
 * with rises and absolute movement averaged separately for each period.
 */
using System.ComponentModel;

namespace Obbera.Pelvatec.DefaultActors
{
    [Category("動量指標")]
    [DisplayName("RSI")]
    [Description(@"
RSI 相對強弱指標

算法：先求
相對強弱值=N日內收盤價上漲幅度總和/下跌幅度總和
RSI線：100-100/(1+相對強弱值)

參數：N1、N2、N3　統計天數，一般取6、12、24

參考用法：
1. 6日RSI向上突破85，超買；向下跌破15，超賣
2. 6日RSI向上突破12日RSI，賣進信號；反之，賣出信號。

以上說明為參考說法, 無獲利保證, 投資人應審慎評估
")]
    class DefaultRSI : Actor
    {
        [Description("短期參數"), Range(1, 60)]
        public int N1 = 6;

        [Description("中期參數"), Range(1, 120)]
        public int N2 = 12;

        [Description("長期參數"), Range(1, 240)]
        public int N3 = 24;

        public override void Perform()
        {

            DataSeries change = Close - (Close >> 1);
            // Max keeps only the rising part of change, while Abs counts movement in both
            // directions.
            DataSeries rise = Max(change, 0);
            DataSeries movement = Abs(change);
            // Averaged rise over averaged movement times 100 equals 100-100/(1+U/D) for rise total
            // U and fall total D; for example, U=6 and D=2 give 75 either way.
            DataSeries rsi1 = MA(rise, N1) / MA(movement, N1) * 100; //6日
            DataSeries rsi2 = MA(rise, N2) / MA(movement, N2) * 100; //12日
            DataSeries rsi3 = MA(rise, N3) / MA(movement, N3) * 100; //24日


            // 畫圖
            PlotLine(rsi1 , "6日");
            PlotLine(rsi2 , "12日");
            PlotLine(rsi3 , "24日");

        }
    }
}
