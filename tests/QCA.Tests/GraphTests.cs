/*
 * Exercises the graphing tab end to end with a simulated instrument. The test powers up, turns the
 * output on and waits for the current monitor to read 0.5. It then ticks the current-monitor
 * checkbox and checks four things: the series joins the chart, polled points set both axes, the
 * series is held to a 100-point window, and it is emptied when unticked.
 */
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace QCA.Tests
{
    public class GraphTests
    {
        [Fact]
        public void TickedSeriesGainPointsUpToTheCapAndTheAxisFollows()
        {
            using (var app = new App())
            {
                app.PowerUp();
                app.EnableOutput();
                Ui.Pump(() => app.Instr.Imon == 0.5);
                Series imon = app.Get<Series>("ImonSeries");
                Chart chart = app.Get<Chart>("DataChart");

                app.Get<TabControl>("InstrTabs").SelectedIndex = 1;
                app.Get<CheckBox>("GraphImonChk").Checked = true;
                Assert.Contains(imon, chart.Series);
                // Waits for at least two points with the last one at 0.5, so the axis checks below
                // run on a trace that ends at the live reading.
                Ui.Pump(() => imon.Points.Count >= 2 && imon.Points[imon.Points.Count - 1].YValues[0] == 0.5);
                Assert.True(chart.Visible);
                // A flat trace at 0.5 A gets the 0.025 A minimum span, 10 % of it below.
                Assert.Equal(0.4975, chart.ChartAreas[0].AxisY.Minimum, 6);
                // The top is 0.5 + 0.025 + 0.0025 = 0.5275, so the minimum span also gets the same
                // 10 % margin above.
                Assert.Equal(0.5275, chart.ChartAreas[0].AxisY.Maximum, 6);
                // The X axis starts at the oldest point still in the series.
                Assert.Equal(imon.Points[0].XValue, chart.ChartAreas[0].AxisX.Minimum);

                // Filling to 100 by hand means the next polled point must push one out; the wait
                // below watches for the original first DataPoint to disappear.
                while (imon.Points.Count < 100)
                    imon.Points.AddXY(0, 0.5);
                DataPoint first = imon.Points[0];
                Ui.Pump(() => !imon.Points.Contains(first));
                Assert.Equal(100, imon.Points.Count);

                // Unticking removes the series from the chart and clears its points, so ticking
                // again starts a fresh trace.
                app.Get<CheckBox>("GraphImonChk").Checked = false;
                Assert.DoesNotContain(imon, chart.Series);
                Assert.Equal(0, imon.Points.Count);
            }
        }
    }
}
