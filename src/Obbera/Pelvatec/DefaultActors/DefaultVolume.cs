/*
 * Draws the volume bars first and then simple moving averages of volume over MA1, MA2 and MA3
 * bars, and each of the three lines is plotted without a name.
 */
using System.ComponentModel;

namespace Obbera.Pelvatec.DefaultActors
{
    [Category("人氣指標")]
    [DisplayName("成交量")]
    [Description("成交量")]
    class DefaultVolume : Actor
    {
        [Description("短期均線"), Range(1, 60)]
        public int MA1 = 5;

        [Description("中期均線"), Range(1, 120)]
        public int MA2 = 20;

        [Description("長期均線"), Range(1, 240)]
        public int MA3 = 60;

        public override void Perform()
        {
            PlotVolume("量");

            DataSeries ma1 = MA(Volume, MA1);
            DataSeries ma2 = MA(Volume, MA2);
            DataSeries ma3 = MA(Volume, MA3);

            PlotLine(ma1);
            PlotLine(ma2);
            PlotLine(ma3);
        }
    }


}
