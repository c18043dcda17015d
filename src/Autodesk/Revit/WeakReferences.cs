namespace Autodesk.Revit
{
    /// <summary>
    /// The weak references link a fresh 8-byte slot to their target, taking one reference on it;
    /// deleteWeakPointer lets the link go. A target the host has deleted reads as null.
    /// </summary>
    internal partial class ElementWeakReference
    {
        internal unsafe ElementWeakReference(global::AObject* pObject)
        {
            this.m_weakPtr = (global::NativeElementLink*)Module1.NewProxyLink((global::ReferenceableClass*)pObject);
        }

        internal unsafe bool isValid()
        {
            return this.getValidPtr() != null;
        }

        internal unsafe global::AObject* getValidPtr()
        {
            return this.m_weakPtr == null ? null : (global::AObject*)Module1.GetProxyTarget((global::ProxyLink*)this.m_weakPtr);
        }
    }

    internal partial class RoomWeakReference
    {
        internal unsafe RoomWeakReference(global::RoomElemDomainData* pObject)
        {
            this.m_weakPtr = (global::NativeRoomLink*)Module1.NewProxyLink((global::ReferenceableClass*)pObject);
        }

        internal unsafe bool isValid()
        {
            return this.getValidPtr() != null;
        }

        internal unsafe global::RoomElemDomainData* getValidPtr()
        {
            return this.m_weakPtr == null ? null : (global::RoomElemDomainData*)Module1.GetProxyTarget((global::ProxyLink*)this.m_weakPtr);
        }
    }

    internal partial class ZoneWeakReference
    {
        internal unsafe ZoneWeakReference(global::GenericZoneDomainData* pObject)
        {
            this.m_weakPtr = (global::NativeZoneLink*)Module1.NewProxyLink((global::ReferenceableClass*)pObject);
        }

        internal unsafe bool isValid()
        {
            return this.getValidPtr() != null;
        }

        internal unsafe global::GenericZoneDomainData* getValidPtr()
        {
            return this.m_weakPtr == null ? null : (global::GenericZoneDomainData*)Module1.GetProxyTarget((global::ProxyLink*)this.m_weakPtr);
        }
    }
}

internal unsafe partial class Module1
{
    /// <summary>A fresh 8-byte link slot that holds its own reference on target (none for null).</summary>
    internal static void* NewProxyLink(ReferenceableClass* target)
    {
        ProxyLink* link = (ProxyLink*)@new(8ul);
        SetProxyTarget(link, target != null ? AddReference(target) : null);
        return link;
    }
}
