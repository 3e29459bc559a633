namespace QCA
{
	/// <summary>
	/// A module that controls a data source.
	/// </summary>
	public interface IControlModule : IModule
	{
	}
}
