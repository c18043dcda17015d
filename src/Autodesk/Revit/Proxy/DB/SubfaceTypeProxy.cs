/*
 * Names three subface positions, implicitly numbered Bottom 0, Top 1, Side 2.
 */
namespace Autodesk.Revit.Proxy.DB;

internal enum SubfaceTypeProxy
{
	Bottom,
	Top,
	Side
}
