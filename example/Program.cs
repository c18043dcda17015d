using System;
using Autodesk.Revit.Proxy.DB;

/// <summary>
/// Does the host's part: builds a native area and a native room through the stand-in host (kind at
/// +0 of a zeroed block), wraps each as its proxy and converts it back to its native pointer.
/// </summary>
internal static unsafe class Program
{
    private static void Main()
    {
        foreach (int kind in new[] { (int)SpatialElementTypeProxy.Area, (int)SpatialElementTypeProxy.Room })
        {
            RoomElem* native = (RoomElem*)Module1.@new(48);
            *(int*)native = kind;
            SpatialElementProxy proxy = null;
            Module1.FromNativeRoomElem(native, ref proxy);
            RoomElem* back = null;
            Module1.ToNativeRoomElem(ref proxy, &back, null);
            Console.WriteLine($"{proxy.GetType().Name}: native 0x{(long)native:x}, converts back to 0x{(long)back:x}");
            proxy.Dispose();
            Module1.@delete(native, 48);
        }

        int nativeLocation = 1;
        SpatialElementBoundaryLocationProxy location = 0;
        Module1.FromNativeBoundaryLocation((SpatialElementBoundaryLocation.Enum*)&nativeLocation, ref location);
        Console.WriteLine($"Boundary location {nativeLocation} reads as {location}");
    }
}
