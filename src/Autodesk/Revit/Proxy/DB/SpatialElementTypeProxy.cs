/*
 * Names four spatial element kinds numbered 1 to 4, so zero has no member.
 */
namespace Autodesk.Revit.Proxy.DB;

internal enum SpatialElementTypeProxy
{
	/// <summary>
	/// Room starts at 1, so Area, Space and ElectricalLoadArea become 2, 3, 4.
	/// </summary>
	Room = 1,
	Area,
	Space,
	ElectricalLoadArea
}
