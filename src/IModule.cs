/*
 * Gives every module a settable resource ID and a settable reference to its Supervisor.
 */
namespace QCA
{
	public interface IModule
	{
		string ResourceID { get; set; }
		Supervisor Manager { get; set; }
	}
}
