/*
 * Extends a module with UpdateData, which accepts one data point.
 */
namespace QCA
{
	public interface IDisplayModule : IModule
	{
		void UpdateData(IDataPoint Pt);
	}
}
