/*
 * Draws nothing itself; forwards each component value to the attached datasource, and drops
 * updates while none is set.
 */
using Xamarin.Forms;

namespace branebex
{
    public class PieChart : BoxView
    {

        public PieChartDatasource Datasource;

        public void SetChartComponentValue(int index, float value)
        {
            if (Datasource != null) {
                Datasource.SetChartComponentValue(index, value);
            }
        }

        public PieChart() : base()
        {
        }
    }
}
