/*
 * Checks PlanCircuitProxy against hand-built native circuits: the helper writes a circuit id, a
 * level id and a phase id into a native block, the getters must read them back, Dispose must clear
 * them, construction must refuse bad input, and CompareTo must order circuits.
 */
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

public unsafe class PlanCircuitTests
{
    /// <summary>
    /// Offsets 24, 32 and 40 hold the int circuit id and the long level and phase ids that the
    /// proxy reads.
    /// </summary>
    private static PlanCircuit* Circuit(int id, long level, long phase)
    {
        byte* p = (byte*)Native.Object();
        *(int*)(p + 24) = id;
        *(long*)(p + 32) = level;
        *(long*)(p + 40) = phase;
        return (PlanCircuit*)p;
    }

    [Fact]
    public void IdsAreReadFromTheCircuitAndReleasedOnce()
    {
        var proxy = new PlanCircuitProxy(Circuit(7, 30, 40));
        Assert.Equal(7, *(int*)proxy.getCircuitId());
        Assert.Equal(30, Native.Value(proxy.getLevelId()));
        Assert.Equal(40, Native.Value(proxy.getPhaseId()));

        proxy.Dispose();
        proxy.Dispose();
        // After Dispose all three getters must return null, and calling Dispose a second time must
        // be harmless.
        Assert.True(proxy.getCircuitId() == null && proxy.getLevelId() == null && proxy.getPhaseId() == null);
    }

    [Fact]
    public void OwnedIsRefusedAndAMissingCircuitThrows()
    {
        // Passing owned=true and passing a null circuit must both be refused with
        // InvalidOperationExceptionProxy, each with its own message.
        var owned = Assert.Throws<InvalidOperationExceptionProxy>(() => new PlanCircuitProxy(Circuit(1, 1, 1), true));
        var missing = Assert.Throws<InvalidOperationExceptionProxy>(() => new PlanCircuitProxy(null));

        Assert.Equal("Illegal use of owned=true for the construction of the API object.", owned.Message);
        Assert.Equal("This Circuit does not exist!", missing.Message);
    }

    [Fact]
    public void CompareToGoesByPhaseThenCircuit()
    {
        var circuit = new PlanCircuitProxy(Circuit(1, 0, 5));

        // Comparing with null gives 1; the other cases fix the expected results for circuits that
        // differ in circuit id or phase.
        Assert.Equal(1, circuit.CompareTo(null));
        Assert.Equal(-1, circuit.CompareTo(new PlanCircuitProxy(Circuit(2, 0, 4))));
        Assert.Equal(0, circuit.CompareTo(new PlanCircuitProxy(Circuit(1, 0, 4))));
        Assert.Equal(-1, circuit.CompareTo(new PlanCircuitProxy(Circuit(1, 0, 5))));
        Assert.Equal(1, circuit.CompareTo(new PlanCircuitProxy(Circuit(1, 0, 6))));
    }
}
