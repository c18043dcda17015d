/*
 * Checks PlanTopologyProxy, which reaches its native topology through a holder that keeps a
 * reference to it, and which also stores a phase id. Dispose drops the reference and the phase id,
 * after which access throws InvalidObjectExceptionProxy; a topology deleted while the proxy still
 * exists throws the same way. The finalizer path, Dispose(false), is called through reflection
 * with a host application set.
 */
using System;
using System.Reflection;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

public unsafe class PlanTopologyTests
{
    [Fact]
    public void TopologyIsReachedThroughTheHolderUntilDisposed()
    {
        void* topology = Native.Object();
        var proxy = new PlanTopologyProxy((PlanTopology*)topology, Native.Id(12));
        Assert.True(proxy.getNativeObjectAsPlanTopology() == topology);
        Assert.Equal(12, Native.Value(proxy.getPhaseId()));
        // The holder keeps exactly one reference on the topology.
        Assert.Equal(1, Native.References(topology));

        proxy.Dispose();
        // The second Dispose must not release the reference a second time; the count must end at
        // 0.
        proxy.Dispose();

        Assert.Equal(0, Native.References(topology));
        Assert.True(proxy.getPhaseId() == null);
        Assert.Throws<InvalidObjectExceptionProxy>(() => proxy.getNativeObjectAsPlanTopology());
    }

    [Fact]
    public void DeletedTopologyThrows()
    {
        void* topology = Native.Object();
        var proxy = new PlanTopologyProxy((PlanTopology*)topology, Native.Id(1));
        // Once the native object is deleted, access through the proxy must throw rather than
        // return the pointer.
        Native.Delete(topology);

        var ex = Assert.Throws<InvalidObjectExceptionProxy>(() => proxy.getNativeObjectAsPlanTopology());
        Assert.Equal("Cannot access disposed object of type PlanTopology.", ex.Message);
        Assert.Equal("validateNativeInstance (ModuleStartup.cs:154)", ex.Source);
        proxy.Dispose();
    }

    [Fact]
    public void FinalizerPathHandsThePhaseIdToTheApplicationsHospice()
    {
        var proxy = new PlanTopologyProxy((PlanTopology*)Native.Object(), Native.Id(3));
        long application = 0;
        // HostApplication points at a long that counts what the application receives; it is reset
        // to null in finally so that later tests see no host.
        Module1.HostApplication = &application;
        try
        {
            // Dispose(bool) is non-public, so reflection calls it with false to take the finalizer
            // path.
            typeof(PlanTopologyProxy).GetMethod("Dispose", BindingFlags.NonPublic | BindingFlags.Instance, new[] { typeof(bool) }).Invoke(proxy, new object[] { false });
        }
        finally
        {
            Module1.HostApplication = null;
            // SuppressFinalize stops the runtime from running this proxy's finalizer again later.
            GC.SuppressFinalize(proxy);
        }

        // On this path the phase id goes to the application, whose counter reaches 1, and the
        // proxy's own id is cleared.
        Assert.Equal(1, application);
        Assert.True(proxy.getPhaseId() == null);
    }
}
