using System;

namespace MideVio.Neo.SharedLibrary.Enumerations
{
	/// <summary>
	/// The input sections of a data file. Each name is also the key of the section's namespace
	/// in the processor settings.
	/// </summary>
	public enum InputDataType
	{
		Customers,
		Demands,
		FixedProdOrders,
		InterlocationLinks,
		Materials,
		OffTimeCalendars,
		Operations,
		Resources,
		Routes,
		Shifts,
		Suppliers,
		Workstations
	}
}
