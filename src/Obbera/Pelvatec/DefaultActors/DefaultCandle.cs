/*
 * Draws price candles first and then three simple moving averages of the close, whose periods come
 * from the public fields MA1, MA2 and MA3, each bounded by its Range attribute.
 */
using System.ComponentModel;

namespace Obbera.Pelvatec.DefaultActors
{
    [Category("主要指標")]
    [DisplayName("K線")]
    class DefaultCandle : Actor
    {
        [Description("短期均線"), Range(1,  60)]
        public int MA1 = 5;

        [Description("中期均線"), Range(1, 120)]
        public int MA2 = 20;

        [Description("長期均線"), Range(1, 240)]
        public int MA3 = 60;

        public override void Perform()
        {
            PlotCandle(null);

            DataSeries ma1 = MA(Close, MA1);
            DataSeries ma2 = MA(Close, MA2);
            DataSeries ma3 = MA(Close, MA3);

            PlotLine(ma1, "MA5");
            PlotLine(ma2, "MA20");
            PlotLine(ma3, "MA60");
        }

    }
}
