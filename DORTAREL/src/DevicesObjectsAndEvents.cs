/*
 * Declares the COM interop interfaces that managed code uses to reach a COM component's
 * collections of device types, devices, groups, objects, properties and events, and the items in
 * them. Every collection interface has the same shape: a default indexer taking a VARIANT, Count,
 * a restricted enumerator so foreach can walk the COM collection, and Insert, Remove, Add and New
 * for changing it. Items link to one another: an object holds a Command and returns events through
 * State, and each event carries a property collection and a command collection. No state lives on
 * the managed side; the runtime forwards every call to the COM object, so member order, DispIds
 * and marshaling attributes must match the component's type library.
 */
namespace DORTAREL
{
    using System.Reflection;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibType 4160 is FDual plus FDispatchable, so callers can reach members through the
    /// vtable or late-bound by DispId. Vtable slots follow declaration order, so adding, removing
    /// or reordering members here would send calls to the wrong COM methods.
    /// </summary>
    [ComImport, 
     Guid("001000AF-3DEF-0012-10B6-DC5BA692C858"), 
     TypeLibType(4160)]
    public interface IXDeviceTypes : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId 0 is the default member, so late-bound callers can index the collection directly.
        /// Index goes out as a VARIANT, so an int or a string both marshal, and the COM object
        /// decides how to read it. The result is a VARIANT boxed as object and must be cast to the
        /// item interface.
        /// </summary>
        [DispId(0)]
        object this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
        /// <summary>
        /// Count is read-only and comes from the COM side on each read, so it reflects Insert, Add
        /// and Remove calls made through any reference.
        /// </summary>
        [DispId(1)]
        int Count
        {
            [DispId(1)]
            get;
        }
        /// <summary>
        /// DispId -4 is the standard new-enum id, and TypeLibFunc 1 marks the member restricted.
        /// The custom marshaler wraps the returned COM enumerator as a managed IEnumerator. The
        /// `new` modifier hides the inherited IEnumerable member, so foreach over this interface
        /// uses this slot. The marshaler is named by a fixed strong name, which must resolve at
        /// runtime.
        /// </summary>
        [DispId(-4), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Insert, Remove and Add pass their arguments as VARIANTs, so boxed numbers, strings or
        /// COM objects all marshal. Bad indexes or items are rejected by the COM object, and a
        /// failing HRESULT reaches managed code as a COMException.
        /// </summary>
        [DispId(2)]
        void Insert([In, MarshalAs(UnmanagedType.Struct)] object Index, [In, MarshalAs(UnmanagedType.Struct)] object vObject);
        [DispId(3)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(4)]
        void Add([In, MarshalAs(UnmanagedType.Struct)] object vObject);
        /// <summary>
        /// Unlike the other collections, New here takes a BSTR type name and returns a bare
        /// IDispatch, so callers get an untyped object that needs a cast or late binding.
        /// </summary>
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object New([In, MarshalAs(UnmanagedType.BStr)] string bszType);
    }

    [ComImport, 
     TypeLibType(4160), 
     Guid("001000AF-3DEF-0010-10B6-DC5BA692C858")]
    public interface IXDevices : System.Collections.IEnumerable
    {
        [DispId(0)]
        object this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
        [DispId(1)]
        int Count
        {
            [DispId(1)]
            get;
        }
        [DispId(-4), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(2)]
        void Insert([In, MarshalAs(UnmanagedType.Struct)] object Index, [In, MarshalAs(UnmanagedType.Struct)] object vObject);
        [DispId(3)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(4)]
        void Add([In, MarshalAs(UnmanagedType.Struct)] object vObject);
        /// <summary>
        /// New takes no argument and returns a typed IXDevice interface pointer.
        /// </summary>
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXDevice New();
    }

    /// <summary>
    /// IXDeviceTypeDefault and IXDeviceType declare the same members with the same DispIds but
    /// carry different GUIDs. Late-bound calls act alike on both, but a cast to either one succeeds
    /// only if the COM object answers QueryInterface for that GUID.
    /// </summary>
    [ComImport, 
     TypeLibType(4160), 
     Guid("001000AF-3DEF-0200-10B6-DC5BA692C858"), 
     DefaultMember("Name")]
    public interface IXDeviceTypeDefault
    {
        /// <summary>
        /// Name is DispId 0, matching DefaultMember, so reading the object late-bound yields its
        /// name. Name and Parent are read-write VARIANTs; IsVisibleByDefault has only a getter.
        /// </summary>
        [DispId(0)]
        object Name
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(0)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
        [DispId(1)]
        object Parent
        {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(1)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
        [DispId(2)]
        bool IsVisibleByDefault
        {
            [DispId(2)]
            get;
        }
    }

    [ComImport, 
     TypeLibType(4160), 
     DefaultMember("Name"), 
     Guid("001000AF-3DEF-0013-10B6-DC5BA692C858")]
    public interface IXDeviceType
    {
        /// <summary>
        /// Name and Parent are read-write VARIANTs with no type check on the managed side; the COM
        /// object decides what values it accepts.
        /// </summary>
        [DispId(0)]
        object Name
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(0)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
        [DispId(1)]
        object Parent
        {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(1)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
        [DispId(2)]
        bool IsVisibleByDefault
        {
            [DispId(2)]
            get;
        }
    }

    /// <summary>
    /// New on the group collection returns IXObject, the same item type IXObjects creates, so
    /// groups hold objects and no group-specific item type is declared.
    /// </summary>
    [ComImport, 
     Guid("001000AF-3DEF-0023-10B6-DC5BA692C858"), 
     TypeLibType(4160)]
    public interface IXGroups : System.Collections.IEnumerable
    {
        [DispId(0)]
        object this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
        [DispId(1)]
        int Count
        {
            [DispId(1)]
            get;
        }
        [DispId(-4), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(2)]
        void Insert([In, MarshalAs(UnmanagedType.Struct)] object Index, [In, MarshalAs(UnmanagedType.Struct)] object vObject);
        [DispId(3)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(4)]
        void Add([In, MarshalAs(UnmanagedType.Struct)] object vObject);
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXObject New();
    }

    /// <summary>
    /// The default member is Command, not a name, so a late-bound read of an object yields its
    /// command interface.
    /// </summary>
    [ComImport, 
     Guid("001000AF-3DEF-001B-10B6-DC5BA692C858"), 
     DefaultMember("Command"), 
     TypeLibType(4160)]
    public interface IXObject
    {
        [DispId(0)]
        IXCommand Command
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(0)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }
        /// <summary>
        /// State is a method rather than an indexed property, and each call marshals Index as a
        /// VARIANT and returns one IXEvent.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXEvent State([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Cancel and SendKeyUp take no arguments; what they do, and any errors, come entirely from
        /// the COM object.
        /// </summary>
        [DispId(2)]
        void Cancel();
        [DispId(3)]
        void SendKeyUp();
    }

    [ComImport, 
     TypeLibType(4160), 
     Guid("001000AF-3DEF-001C-10B6-DC5BA692C858")]
    public interface IXObjects : System.Collections.IEnumerable
    {
        [DispId(0)]
        object this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
        [DispId(1)]
        int Count
        {
            [DispId(1)]
            get;
        }
        [DispId(-4), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(2)]
        void Insert([In, MarshalAs(UnmanagedType.Struct)] object Index, [In, MarshalAs(UnmanagedType.Struct)] object vObject);
        [DispId(3)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(4)]
        void Add([In, MarshalAs(UnmanagedType.Struct)] object vObject);
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXObject New();
    }

    /// <summary>
    /// Value, not Name, holds DispId 0 here, so late-bound reads of a property object return its
    /// value.
    /// </summary>
    [ComImport, 
     TypeLibType(4160), 
     DefaultMember("Value"), 
     Guid("001000AF-3DEF-0006-10B6-DC5BA692C858")]
    public interface IXProperty
    {
        [DispId(0)]
        object Value
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(0)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
        [DispId(1)]
        object Name
        {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(1)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }

    [ComImport, 
     TypeLibType(4160), 
     Guid("001000AF-3DEF-0007-10B6-DC5BA692C858")]
    public interface IXProperties : System.Collections.IEnumerable
    {
        /// <summary>
        /// As in the other collections, items come back as VARIANTs and must be cast to IXProperty
        /// before Value or Name can be used.
        /// </summary>
        [DispId(0)]
        object this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
        [DispId(1)]
        int Count
        {
            [DispId(1)]
            get;
        }
        [DispId(-4), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(2)]
        void Insert([In, MarshalAs(UnmanagedType.Struct)] object Index, [In, MarshalAs(UnmanagedType.Struct)] object vObject);
        [DispId(3)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(4)]
        void Add([In, MarshalAs(UnmanagedType.Struct)] object vObject);
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXProperty New();
    }

    [ComImport, 
     TypeLibType(4160), 
     DefaultMember("EventType"), 
     Guid("001000AF-3DEF-0016-10B6-DC5BA692C858")]
    public interface IXEvent
    {
        /// <summary>
        /// ComAliasName only records the type library alias of the enum; the value crosses the COM
        /// boundary as its underlying integer.
        /// </summary>
        [DispId(0), 
         ComAliasName("DORTAREL.EX10EventType")]
        EX10EventType EventType
        {
            [DispId(0)]
            [return: ComAliasName("DORTAREL.EX10EventType")]
            get;
            [DispId(0)]
            [param: In, ComAliasName("DORTAREL.EX10EventType")]
            set;
        }
        /// <summary>
        /// Values and Commands both have setters, so an event's whole property or command
        /// collection can be replaced by assigning another COM collection pointer.
        /// </summary>
        [DispId(1)]
        IXProperties Values
        {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }
        [DispId(2)]
        IXSendCommands Commands
        {
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(2)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }

    [ComImport, 
     TypeLibType(4160), 
     Guid("001000AF-3DEF-0017-10B6-DC5BA692C858")]
    public interface IXEvents : System.Collections.IEnumerable
    {
        [DispId(0)]
        object this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
        [DispId(1)]
        int Count
        {
            [DispId(1)]
            get;
        }
        /// <summary>
        /// This enumerator follows the same restricted new-enum pattern as the other collections,
        /// so foreach over events yields boxed VARIANTs to cast to IXEvent.
        /// </summary>
        [DispId(-4), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(2)]
        void Insert([In, MarshalAs(UnmanagedType.Struct)] object Index, [In, MarshalAs(UnmanagedType.Struct)] object vObject);
        [DispId(3)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(4)]
        void Add([In, MarshalAs(UnmanagedType.Struct)] object vObject);
        /// <summary>
        /// New returns a typed IXEvent.
        /// </summary>
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXEvent New();
    }
}
