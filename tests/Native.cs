using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds native objects of the stand-in host as its file documents them: zeroed blocks with the
/// kind at +0, the deleted flag at +4, the reference count at +8 and the runtime class at +16.
/// </summary>
internal static unsafe class Native
{
    internal static void* Object(int kind = 0, ARuntimeClass* runtimeClass = null)
    {
        byte* p = (byte*)Module1.@new(64);
        *(int*)p = kind;
        *(ARuntimeClass**)(p + 16) = runtimeClass;
        return p;
    }

    internal static int References(void* p)
    {
        return *(int*)((byte*)p + 8);
    }

    internal static void Delete(void* p)
    {
        *(int*)((byte*)p + 4) = 1;
    }

    internal static ElementId Id(long value)
    {
        return *(ElementId*)&value;
    }

    internal static long Value(ElementId* id)
    {
        return *(long*)id;
    }
}
