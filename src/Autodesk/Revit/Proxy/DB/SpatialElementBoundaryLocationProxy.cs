/*
 * Names four spatial boundary locations, implicitly numbered 0 through 3.
 */
namespace Autodesk.Revit.Proxy.DB;

internal enum SpatialElementBoundaryLocationProxy
{
	Finish,
	Center,
	CoreBoundary,
	CoreCenter
}
