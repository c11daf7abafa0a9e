// Stand-in for the editor's driver SDK, which is not here: the panel interface that the editor calls.
namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// What the editor calls on a setting panel.
	/// </summary>
	public interface IDriverControl
	{
		/// <summary>
		/// Exchanges the panel's values with the driver's settings.
		/// </summary>
		/// <param name="bSave">true: panel to settings, false: settings to panel</param>
		uint DoDataExchange(bool bSave);
	}
}
