/*
 * Declares managed interop views of COM types so .NET code can create the COM classes, call their
 * methods and receive their events. IXSendCommand and IXRecvCommand describe single outgoing and
 * incoming command records, and IXSendCommands is an indexable, enumerable collection whose New
 * returns an IXSendCommand. X10InterfaceClass exposes send, queue, record, stepping, adapter and
 * history calls; LastSend and LastRecv hand back the record interfaces. X10ControlClass exposes a
 * Command call plus Show, Hide and Close. Every member is extern, so each call is marshalled by
 * the runtime to the COM object and no managed logic runs here.
 */
namespace DORTAREL
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dual COM interface made only of property get/set pairs. The runtime maps declaration order
    /// to vtable slots, so reordering, inserting or removing a member sends calls to the wrong
    /// slot. DefaultMember names Command, which matches DispId 0, so late-bound callers reading the
    /// object's default value get Command.
    /// </summary>
    [ComImport, DefaultMember("Command"), TypeLibType(4160), Guid("001000AF-3DEF-0018-10B6-DC5BA692C858")]
    public interface IXRecvCommand
    {
        /// <summary>
        /// Marshalled as a VARIANT in both directions, so whatever the COM side stores can come
        /// back as a boxed number, a string or null; check the runtime type before casting.
        /// </summary>
        [DispId(0)]
        object Command { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(1)]
        int CommandID { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In] set; }

        /// <summary>
        /// The getter returns a runtime-callable wrapper for the COM interface, and the setter
        /// passes the COM pointer behind whatever wrapper is assigned.
        /// </summary>
        [DispId(2)]
        IXConnection Connection { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(3)]
        object Address { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        /// <summary>
        /// ComAliasName records the type-library alias for the enum; the value crosses the boundary
        /// as the enum's underlying integer, so values outside the declared members are not
        /// rejected here.
        /// </summary>
        [ComAliasName("DORTAREL.EX10Comm"), DispId(4)]
        EX10Comm CommandType { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [return: ComAliasName("DORTAREL.EX10Comm")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [param: In, ComAliasName("DORTAREL.EX10Comm")] set; }

        [ComAliasName("DORTAREL.EX10Command"), DispId(5)]
        EX10Command CommandCode { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [return: ComAliasName("DORTAREL.EX10Command")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In, ComAliasName("DORTAREL.EX10Command")] set; }

        [DispId(6)]
        IXProperties Values { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(7)]
        int Sequence { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In] set; }

        [ComAliasName("DORTAREL.EX10Key"), DispId(8)]
        EX10Key KeyState { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [return: ComAliasName("DORTAREL.EX10Key")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In, ComAliasName("DORTAREL.EX10Key")] set; }

        /// <summary>
        /// The timestamp is split into two int properties and nothing here joins them. If combined
        /// as ((long)TimestampHigh &lt;&lt; 32) | TimestampLow, the low half must first be masked
        /// with 0xFFFFFFFF. Otherwise a negative low half sign-extends and sets every upper bit.
        /// </summary>
        [DispId(9)]
        int TimestampLow { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In] set; }

        [DispId(10)]
        int TimestampHigh { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: In] set; }
    }

    /// <summary>
    /// Same slot-order rule as IXRecvCommand. Shared names carry different DispIds here, for
    /// example Connection is 1 here and 2 there, so late-bound code must not assume one numbering
    /// for both interfaces.
    /// </summary>
    [ComImport, DefaultMember("Command"), TypeLibType(4160), Guid("001000AF-3DEF-0014-10B6-DC5BA692C858")]
    public interface IXSendCommand
    {
        [DispId(0)]
        object Command { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(1)]
        IXConnection Connection { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(2)]
        object Address { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        /// <summary>
        /// Wait and Duration are plain ints on both sides; no units or range are enforced in
        /// managed code, and the COM object decides what a value means.
        /// </summary>
        [DispId(3)]
        int Wait { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In] set; }

        [DispId(4)]
        int Duration { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [param: In] set; }

        [DispId(5)]
        IXProperties Values { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// The only property in this interface without a setter, so State cannot be assigned
        /// through this interface.
        /// </summary>
        [ComAliasName("DORTAREL.EX10CommandState"), DispId(6)]
        EX10CommandState State { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [return: ComAliasName("DORTAREL.EX10CommandState")] get; }
    }

    /// <summary>
    /// Extends IEnumerable so foreach works over the collection, with enumeration routed through
    /// the COM enumerator declared below.
    /// </summary>
    [ComImport, TypeLibType(4160), Guid("001000AF-3DEF-0015-10B6-DC5BA692C858")]
    public interface IXSendCommands : IEnumerable
    {
        /// <summary>
        /// Takes the index as a VARIANT, so the COM side decides which index kinds it accepts.
        /// DispId 0 makes this the default member for late-bound item access.
        /// </summary>
        [DispId(0)]
        object this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; }

        /// <summary>
        /// DispId -4 is the standard COM new-enumerator id. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, and the new modifier hides IEnumerable.GetEnumerator so
        /// foreach goes through this path.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }

        /// <summary>
        /// Insert, Remove and Add take VARIANT arguments. A failing HRESULT from the COM object
        /// surfaces as a managed exception, typically COMException, rather than a return code.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void Insert([In, MarshalAs(UnmanagedType.Struct)] object Index, [In, MarshalAs(UnmanagedType.Struct)] object vObject);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.Struct)] object vObject);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXSendCommand New();
    }

    /// <summary>
    /// Coclass wrapper: new X10ControlClass() makes the runtime create the COM object registered
    /// under this class GUID. ClassInterfaceType.None exposes only the listed interfaces, and
    /// ComSourceInterfaces names _DIX10ControlEvents as the event source the runtime connects to
    /// when handlers are attached.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("001000AF-2DEF-0001-10B6-DC5BA692C858"), ComSourceInterfaces("DORTAREL._DIX10ControlEvents\0\0"), DefaultMember("Interface"), TypeLibType(2)]
    public class X10ControlClass : IX10Control, X10Control, _DIX10ControlEvents_Event
    {
        /// <summary>
        /// Both arguments and the result are VARIANTs; the result is whatever the COM object
        /// returns, so its type must be checked before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Command([In, MarshalAs(UnmanagedType.Struct)] object varCommand, [In, MarshalAs(UnmanagedType.Struct)] object varParam);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Show([In] bool fIsHideOnCloseSet);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void Hide();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();
        /// <summary>
        /// Attaching a handler makes the runtime subscribe to the COM event source. Removal matches
        /// by delegate equality, so pass an equal delegate to remove_X10Command, or the handler
        /// stays connected and keeps its target alive.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x001470d8)]
        public virtual extern void add_X10Command(_DIX10ControlEvents_X10CommandEventHandler pDispEventHandler);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x001470d8)]
        public virtual extern void remove_X10Command(_DIX10ControlEvents_X10CommandEventHandler pDispEventHandler);
    }

    /// <summary>
    /// Coclass wrapper like X10ControlClass, but with two event source interfaces listed. As a
    /// result, X10Command and X10HelpEvent each have add/remove pairs for both sources, told apart
    /// only by delegate type.
    /// </summary>
    [ComImport, Guid("001000AF-2DEF-0002-10B6-DC5BA692C858"), TypeLibType(2), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("DORTAREL._DIX10InterfaceEvents\0DORTAREL._IX10InterfaceEvents\0\0")]
    public class X10InterfaceClass : IX10Interface, X10Interface, _DIX10InterfaceEvents_Event, _IX10InterfaceEvents_Event
    {
        /// <summary>
        /// SendPriority and Send share the VARIANT command, scope, address and duration parameters.
        /// When omitted, address defaults to an empty string and duration to 0. Send adds vWait,
        /// which also defaults to 0, and the returned VARIANT's type is set by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SendPriority([In, MarshalAs(UnmanagedType.Struct)] object vCommand, [In, MarshalAs(UnmanagedType.Struct)] object vScope, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.Struct)] object vAddress, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object vDuration);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Send([In, MarshalAs(UnmanagedType.Struct)] object vCommand, [In, MarshalAs(UnmanagedType.Struct)] object vScope, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.Struct)] object vAddress, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object vDuration, [In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object vWait);
        /// <summary>
        /// SendKeyDown and SendKeyUp take no duration or wait; only the address is optional and
        /// defaults to an empty string.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SendKeyDown([In, MarshalAs(UnmanagedType.Struct)] object vCommand, [In, MarshalAs(UnmanagedType.Struct)] object vScope, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.Struct)] object vAddress);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SendKeyUp([In, MarshalAs(UnmanagedType.Struct)] object vCommand, [In, MarshalAs(UnmanagedType.Struct)] object vScope, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.Struct)] object vAddress);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern void Update();
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int QueueDepth();
        /// <summary>
        /// Same return as QueueDepth but also passes a command VARIANT to the COM object.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int QueueDepthWithCommand([In, MarshalAs(UnmanagedType.Struct)] object vCommand);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CancelAllCommands();
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartRecord();
        /// <summary>
        /// Takes a command VARIANT and returns the result as an IXCommand interface wrapper rather
        /// than a VARIANT.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IXCommand StopRecord([In, MarshalAs(UnmanagedType.Struct)] object vCommand);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        public virtual extern void SuspendCommands();
        /// <summary>
        /// ppBreakpoints is passed by ref, so the COM object may replace the caller's reference.
        /// Read the variable after the call instead of relying on what it held before.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Breakpoints([MarshalAs(UnmanagedType.Interface)] ref IXProperties ppBreakpoints);
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResumeCommands();
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SingleCommandOver();
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SingleCommandInto();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        public virtual extern void GetNextCommand();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
        public virtual extern void CheckCommand();
        /// <summary>
        /// lHistoryIndex defaults to 0 when omitted. Records come back as the IXRecvCommand and
        /// IXSendCommand interfaces declared above, giving access to members such as Sequence and
        /// the two timestamp halves.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IXRecvCommand LastRecv([In, Optional, DefaultParameterValue(0)] int lHistoryIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IXSendCommand LastSend([In, Optional, DefaultParameterValue(0)] int lHistoryIndex);
        /// <summary>
        /// Returns the X10Control interface rather than X10ControlClass, so callers work through
        /// interface members. Both arguments are VARIANTs whose accepted kinds the COM side
        /// decides.
        /// </summary>
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern X10Control CreateControl([In, MarshalAs(UnmanagedType.Struct)] object varControl, [In, MarshalAs(UnmanagedType.Struct)] object varSkin);
        /// <summary>
        /// The adapter methods take and return plain ints; lAdapter, lAdapterType and lHouseCode
        /// are not range-checked in managed code, so invalid values are left for the COM object to
        /// reject.
        /// </summary>
        [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetAdaptersPresent([In] int lAdapterType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x23)]
        public virtual extern void SetAdapterDefaultHouseCode([In] int lAdapter, [In] int lHouseCode);
        [DispId(0x24), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetAdapterDefaultHouseCode([In] int lAdapter);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x25)]
        public virtual extern int GetIsAdvancedRemote();
        /// <summary>
        /// The two add_X10Command overloads share DispId 1 but take different delegate types, one
        /// per source interface in ComSourceInterfaces. A handler attached through one overload
        /// must be removed through the matching remove overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void add_X10Command(_DIX10InterfaceEvents_X10CommandEventHandler pDispEventHandler);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void remove_X10Command(_DIX10InterfaceEvents_X10CommandEventHandler pDispEventHandler);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void add_X10HelpEvent(_DIX10InterfaceEvents_X10HelpEventEventHandler pDispEventHandler);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void remove_X10HelpEvent(_DIX10InterfaceEvents_X10HelpEventEventHandler pDispEventHandler);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void add_X10Command(_IX10InterfaceEvents_X10CommandEventHandler pDispEventHandler);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void remove_X10Command(_IX10InterfaceEvents_X10CommandEventHandler pDispEventHandler);
        /// <summary>
        /// As with X10Command, this X10HelpEvent pair serves the second source interface, and its
        /// delegate type selects it over the pair above with the same DispId 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void add_X10HelpEvent(_IX10InterfaceEvents_X10HelpEventEventHandler pDispEventHandler);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void remove_X10HelpEvent(_IX10InterfaceEvents_X10HelpEventEventHandler pDispEventHandler);
    }
}
