using System.Text;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

 
namespace BradeVel.Drivers.MELRORIX_MODS
{
	/// <summary>
	/// Provide UI element set
	/// </summary>
	public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
	{
		public DriverProperty()
		{
		}
#region IDriverUI interface implementation

		/// <summary>
		/// To register GUI elements
		/// </summary>
		/// <param name="DriverID">Driver ID</param>
		/// <param name="Group">group name to request</param>
		/// <returns>GUI element, or NULL for an unknown group</returns>
		public override BradeVel.BaseClasses.EditDriver.IDriverControl NewGUI(uint DriverID, string Group)
		{
			IDriverControl ctrl = null;	// return value

			// All three device groups share DeviceControl. The Group stored below is what tells
			// them apart.
			switch (Group)
			{
				case "guiportsio":
					ctrl = new PortControl();
					break;

				case "guimachinesio":
					ctrl = new MachineControl();
					break;

				case "guibitdevice":
					ctrl = new DeviceControl();
					break;

				case "guiworddevice":
					ctrl = new DeviceControl();
					break;

				case "guidsystemdevice":
					ctrl = new DeviceControl();
					break;

				default:
					// An unknown group returns before the casts below, so the casts only ever see
					// one of the controls created above.
					return null;
			}

			(ctrl as DriverControl).DriverAPIs = this.DriverAPIs(DriverID);
			(ctrl as DriverControl).Group = Group;

			return ctrl;
		}

		/// <summary>
		///	inquiry driver for setting value
		/// </summary>
		/// <param name="DriverID">Driver ID</param>
		/// <param name="Key">key which the UI element queried</param>
		public override uint InQuiry(uint DriverID, string Key)
		{
			return base.InQuiry(DriverID, Key);
		}

		/// <summary>
		///  return the driver's setting summary
		///  to display as the driver setting GUI hint string.
		///  
		///  the below keys are acceptable
		///  [node,summary] to display the node configuration.
		///  [sio,summary] to display the serial port configuration.
		/// </summary>
		/// <param name="DriverID">Driver ID</param>
		/// <param name="strKey">key string</param>
		/// <returns>string list to display as a driver property summary</returns>
		public override object GetPropertySummary(uint DriverID, string strKey)
		{
			BradeVel.BaseClasses.EditDriver.DriverControl guictl = null;
			// A throwaway panel is built only to read its summary, and disposed after. Keys other
			// than these two give null.
			switch (strKey)
			{
				case "[node,summary]":
					guictl = NewGUI(DriverID, "guimachinesio") as BradeVel.BaseClasses.EditDriver.DriverControl;
					break;
				case "[sio,summary]":
					guictl = NewGUI(DriverID, "guiportsio") as BradeVel.BaseClasses.EditDriver.DriverControl;
					break;
				default:
					break;
			}
			// if unknown command, returns a NULL to caller
			if (guictl == null)
				return null;

			using (guictl)
				return guictl.GetSummary();
		}
#endregion

		public override object GetPropertyName(uint DriverID)
		{
			// The resource base name is derived from the namespace. Moving the class to another
			// namespace breaks the lookup of "Name" and "MakerName".
			string strResName = string.Format("{0}.String", GetType().Namespace);

			System.Resources.ResourceManager	resManager;
			resManager = new System.Resources.ResourceManager(strResName, System.Reflection.Assembly.GetExecutingAssembly());
			
			return resManager.GetString("Name");
		}

		public override object GetPropertyMakerName(uint DriverID)
		{
			string strResName = string.Format("{0}.String", GetType().Namespace);

			System.Resources.ResourceManager	resManager;
			resManager = new System.Resources.ResourceManager(strResName, System.Reflection.Assembly.GetExecutingAssembly());
			
			return resManager.GetString("MakerName");
		}
	}
}
