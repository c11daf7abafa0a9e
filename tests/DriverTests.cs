using Xunit;

namespace BradeVel.Drivers.MELRORIX_MODS.Tests
{
	/// <summary>
	/// The driver's jobs, through its DriverProperty as the editor joins it.
	/// </summary>
	public class DriverTests
	{
		private DriverProperty m_Driver = new DriverProperty();

		[Fact]
		public void NameAndMakerComeFromTheResources()
		{
			Assert.Equal("MELRORIX MODS", m_Driver.GetPropertyName(1));
			Assert.Equal("MELRORIX", m_Driver.GetPropertyMakerName(1));
		}
	}
}
