/*
 * Sets one chart component's float value, addressed by its integer index.
 */
namespace branebex
{
	public interface PieChartDatasource
	{
		void SetChartComponentValue (int index, float value);
	}
}
