// Stand-in for the editor's driver SDK, which is not here: the base of a driver's property set.
using System;
using System.Collections;

namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// Holds the settings of each driver ID and hands out the driver's panels and texts.
	/// </summary>
	public abstract class DriverProperty
	{
		/// <summary>
		/// Driver ID to its settings (key such as "[node],model" to value).
		/// </summary>
		private Hashtable m_SettingsTbl = new Hashtable();

		/// <summary>
		/// The settings of a driver ID, made empty the first time they are asked for.
		/// </summary>
		public Hashtable DriverAPIs(uint DriverID)
		{
			if (!m_SettingsTbl.Contains(DriverID))
				m_SettingsTbl[DriverID] = new Hashtable();
			return (Hashtable)m_SettingsTbl[DriverID];
		}

		public abstract IDriverControl NewGUI(uint DriverID, string Group);

		public abstract object GetPropertySummary(uint DriverID, string strKey);

		public abstract object GetPropertyName(uint DriverID);

		public abstract object GetPropertyMakerName(uint DriverID);

		/// <summary>
		/// The setting stored under the key, as a number; 0 where there is none.
		/// </summary>
		public virtual uint InQuiry(uint DriverID, string Key)
		{
			object oValue = DriverAPIs(DriverID)[Key];
			if (oValue == null)
				return 0;
			return Convert.ToUInt32(oValue);
		}
	}
}
