/*
 * Names two zone geometric definitions with explicit values, leaving 1 unnamed.
 */
namespace Autodesk.Revit.Proxy.DB.Analysis;

internal enum ZoneGeometricDefinitionProxy
{
	Sketch = 0,
	Spaces = 2
}
