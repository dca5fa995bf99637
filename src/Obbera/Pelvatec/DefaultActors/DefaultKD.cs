/*
 * Computes the stochastic KD oscillator in Perform: the N-bar high and low give RSV, RSV is
 * smoothed with M1 into K, K is smoothed with M2 into D, and both lines are plotted.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace Obbera.Pelvatec.DefaultActors
{
    [Category("循環指標")]
    [DisplayName("KD")]
    [Description(@"
隨機指標 KD ( Stochastic Indicator KD )

算法：
對每一交易日求RSV(未成熟隨機值), RSV=(收盤價－最近N日最低價)/(最近N日最高價－最近N日最低價)×100
K線：RSV的M1日移動平均   
D線：K值的M2日移動平均

參數：N、M1、M2 天數，一般取9、3、3

用法：
1.D>70，超買；D<30，超賣。
2.線K向上突破線D，買進信號；線K向下跌破線D，賣出信號。
3.線K與線D的交叉發生在70以上，30以下，才有效。
4.KD指標不適於發行量小，交易不活躍的股票；
5.KD指標對大盤和熱門大盤股有極高準確性。

以上說明為參考說法, 無獲利保證, 投資人應審慎評估使用
")]
    class DefaultKD : Actor
    {
        [Description("計算天數"), Range(1, 9999)]
        public int N = 9;

        [Description("K平滑參數"), Range(1, 99)]
        public int M1 = 3;

        [Description("D平滑參數"), Range(1, 99)]
        public int M2 = 3;

        public override void Perform()
        {

            //求出最近N天中的最高價與最低價
            DataSeries lowest = Lowest(Low, N);
            DataSeries highest = Highest(High, N);

            //求出 RSV(K線的未平滑型態)
            DataSeries rsv = (Close - lowest) / (highest - lowest) * 100;

            // 取出K 與 D 值
            DataSeries k = SMA(rsv, M1, 1);
            DataSeries d = SMA(k, M2, 1);

            // 畫圖
            PlotLine(k , "%K");
            PlotLine(d, "%D", Color.Blue, ChartDashStyle.Solid, 1);
        }

    }
}
