/*
 * Names three tag orientations, implicitly numbered 0, 1 and 2.
 */
namespace Autodesk.Revit.Proxy.DB;

internal enum SpatialElementTagOrientationProxy
{
	Horizontal,
	Vertical,
	Model
}
