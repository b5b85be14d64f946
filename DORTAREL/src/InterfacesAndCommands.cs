#pragma warning disable 108, 114

namespace DORTAREL
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Collections.Generic;


    #region Interfaces

    /// <summary>
    /// ComImport plus Guid binds this interface to the COM IID through QueryInterface. TypeLibType
    /// 4160 sets the dispatchable and dual flags, so calls go through vtable slots that follow
    /// declaration order after IDispatch's slots. Reordering or removing members shifts every later
    /// slot, and the DispIds must still match the type library for late-bound callers.
    /// </summary>
    [ComImport]
    [Guid("001000af-3def-0003-10b6-dc5ba692c858")]
    [TypeLibType((short)4160)]
    public interface IX10Interface
    {
        /// <summary>
        /// All four arguments travel as VARIANTs. A C# caller who omits vAddress or vDuration
        /// passes an empty string or 0. The result is a VARIANT surfaced as object, so callers must
        /// check its runtime type before using it.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Struct)]
        object SendPriority([In, MarshalAs(UnmanagedType.Struct)] object vCommand, [In, MarshalAs(UnmanagedType.Struct)] object vScope, [In, Optional, DefaultParameterValue("")][MarshalAs(UnmanagedType.Struct)] object vAddress, [In, Optional, DefaultParameterValue(0)][MarshalAs(UnmanagedType.Struct)] object vDuration);
        
        /// <summary>
        /// Same layout as SendPriority plus an optional vWait defaulting to 0; DispId 4 versus 3 is
        /// what separates the two for late-bound callers.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Struct)]
        object Send([In, MarshalAs(UnmanagedType.Struct)] object vCommand, [In, MarshalAs(UnmanagedType.Struct)] object vScope, [In, Optional, DefaultParameterValue("")][MarshalAs(UnmanagedType.Struct)] object vAddress, [In, Optional, DefaultParameterValue(0)][MarshalAs(UnmanagedType.Struct)] object vDuration, [In, Optional, DefaultParameterValue(0)][MarshalAs(UnmanagedType.Struct)] object vWait);
        
        /// <summary>
        /// Unlike Send, this takes no duration or wait argument; an omitted address becomes an
        /// empty string.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Struct)]
        object SendKeyDown([In, MarshalAs(UnmanagedType.Struct)] object vCommand, [In, MarshalAs(UnmanagedType.Struct)] object vScope, [In, Optional, DefaultParameterValue("")][MarshalAs(UnmanagedType.Struct)] object vAddress);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Struct)]
        object SendKeyUp([In, MarshalAs(UnmanagedType.Struct)] object vCommand, [In, MarshalAs(UnmanagedType.Struct)] object vScope, [In, Optional, DefaultParameterValue("")][MarshalAs(UnmanagedType.Struct)] object vAddress);
        
        /// <summary>
        /// Takes and returns nothing, so it exposes no state to the caller.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Update();
        
        /// <summary>
        /// Returns a plain int rather than a VARIANT, so no type check is needed on the result.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int QueueDepth();
        
        /// <summary>
        /// Same int result as QueueDepth, but takes a command argument passed as a VARIANT.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int QueueDepthWithCommand([In, MarshalAs(UnmanagedType.Struct)] object vCommand);
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CancelAllCommands();
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartRecord();
        
        /// <summary>
        /// The returned interface pointer is wrapped in an RCW typed IXCommand, and the COM object
        /// stays alive until that wrapper is released or collected.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Interface)]
        IXCommand StopRecord([In, MarshalAs(UnmanagedType.Struct)] object vCommand);
        
        /// <summary>
        /// DispIds jump from 12 to 19 here; gaps are allowed, but this member's vtable slot still
        /// comes right after StopRecord's.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SuspendCommands();
        
        /// <summary>
        /// Nothing is returned; the IXProperties comes back through the ref parameter, so the
        /// caller passes a variable that the call may overwrite.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Breakpoints([MarshalAs(UnmanagedType.Interface)] ref IXProperties ppBreakpoints);
        
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResumeCommands();
        
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SingleCommandOver();
        
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SingleCommandInto();
        
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetNextCommand();
        
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CheckCommand();
        
        /// <summary>
        /// lHistoryIndex is a plain int that C# callers may omit, in which case it defaults to 0.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Interface)]
        IXRecvCommand LastRecv([In] int lHistoryIndex = 0);
        
        /// <summary>
        /// Mirrors LastRecv at the next DispId, returning an IXSendCommand instead.
        /// </summary>
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Interface)]
        IXSendCommand LastSend([In] int lHistoryIndex = 0);

        /// <summary>
        /// Both arguments are VARIANTs; the result comes back as an interface pointer wrapped as
        /// X10Control.
        /// </summary>
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Interface)]
        X10Control CreateControl([In, MarshalAs(UnmanagedType.Struct)] object varControl, [In, MarshalAs(UnmanagedType.Struct)] object varSkin);
        
        /// <summary>
        /// Adapter type, adapter and house code all cross as plain 32-bit ints, with no VARIANT
        /// conversion.
        /// </summary>
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetAdaptersPresent([In] int lAdapterType);
        
        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetAdapterDefaultHouseCode([In] int lAdapter, [In] int lHouseCode);
        
        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetAdapterDefaultHouseCode([In] int lAdapter);
        
        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetIsAdvancedRemote();
    }

    /// <summary>
    /// InterfaceType 1 is InterfaceIsIUnknown, so there is no IDispatch and no DispIds; every call
    /// binds purely by vtable slot in declaration order. DefaultMember marks Send as the member
    /// reflection treats as the default.
    /// </summary>
    [ComImport]
    [Guid("001000af-3def-001d-10b6-dc5ba692c858")]
    [InterfaceType((short)1)]
    [DefaultMember("Send")]
    public interface IX10DirectInterface
    {
        /// <summary>
        /// bszTarget is marshalled as a BSTR and the enum goes by value; ComAliasName only records
        /// the type library's name for the type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Send([In, MarshalAs(UnmanagedType.BStr)] string bszTarget, [In] int lHouseCode, [In] int lUnitCode, [In, ComAliasName("DORTAREL.EX10Command")] EX10Command eCommand);
        
        /// <summary>
        /// Besides its int return value, this writes two more results into plmsQueue and
        /// plmsCommand, which the caller must receive as out variables.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SendKey([In, MarshalAs(UnmanagedType.BStr)] string bszTarget, [In] int lHouseCode, [In] int lUnitCode, [In, ComAliasName("DORTAREL.EX10Command")] EX10Command eCommand, [In, ComAliasName("DORTAREL.EKeyState")] EKeyState EKeyState, [In] int lDuration, out int plmsQueue, out int plmsCommand);
        
        /// <summary>
        /// The identifier is passed in both directions, so the callee can replace the caller's
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ReleaseKey([In, Out] ref int plIdentifier);
        
        /// <summary>
        /// The depth comes back through plmsQueue, not as a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetQueueDepth([In][MarshalAs(UnmanagedType.BStr)] string bszTarget, out int plmsQueue);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterWindow([In] int hwnd, [In] int uMsg);
        
        /// <summary>
        /// The result is delivered through plRet rather than as a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DialogControl([In] int hwnd, [In] int lDialog, [In] int lCommand, out int plRet);
    }

    /// <summary>
    /// A dual interface whose DefaultMember is Name. Name carries DispId 0 (DISPID_VALUE), which
    /// late-bound callers use when no member name is given.
    /// </summary>
    [ComImport]
    [Guid("001000af-3def-0019-10b6-dc5ba692c858")]
    [TypeLibType((short)4160)]
    [DefaultMember("Name")]
    public interface IXCommand
    {
        /// <summary>
        /// Most properties here are VARIANT get/set pairs, so any assigned value is converted to a
        /// VARIANT and read back as object.
        /// </summary>
        [DispId(0)]
        object Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return : MarshalAs(UnmanagedType.Struct)]
            get;
            [param : In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [param : MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(1)]
        object Label
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return : MarshalAs(UnmanagedType.Struct)]
            get;
            [param : In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [param : MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(2)]
        object Comment
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return : MarshalAs(UnmanagedType.Struct)]
            get;
            [param : In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [param : MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Enabled is an int, not a bool, so callers compare against numbers rather than true or
        /// false.
        /// </summary>
        [DispId(3)]
        int Enabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            get;
            [param : In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            set;
        }
        
        /// <summary>
        /// Interface-typed properties pass COM interface pointers both ways; assigning hands the
        /// COM side a pointer to the wrapped object.
        /// </summary>
        [DispId(4)]
        IXEvents Events
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [return : MarshalAs(UnmanagedType.Interface)]
            get;
            [param : In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [param : MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        [DispId(5)]
        IXConnection Connection
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return : MarshalAs(UnmanagedType.Interface)]
            get;
            [param : In]
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param : MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        [DispId(6)]
        object Address
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return : MarshalAs(UnmanagedType.Struct)]
            get;
            [param : In]
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param : MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(7)]
        object ScopeName
        {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return : MarshalAs(UnmanagedType.Struct)]
            get;
            [param : In]
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param : MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Typed as the EX10Scope enum instead of a VARIANT, so only that enum's values can be
        /// assigned from C#.
        /// </summary>
        [DispId(8)]
        [ComAliasName("DORTAREL.EX10Scope")]
        EX10Scope Scope
        {
            [DispId(8)]
            [return : ComAliasName("DORTAREL.EX10Scope")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param : In]
            [DispId(8)]
            [param : ComAliasName("DORTAREL.EX10Scope")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Owner has the same interface type, so one command can hold a reference to another
        /// IXCommand.
        /// </summary>
        [DispId(9)]
        IXCommand Owner
        {
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return : MarshalAs(UnmanagedType.Interface)]
            get;
            [param : In]
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param : MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        [DispId(10)]
        IXProperties Values
        {
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return : MarshalAs(UnmanagedType.Interface)]
            get;
            [param : In]
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param : MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// ID is get-only and returned as a BSTR string, so managed code cannot assign it.
        /// </summary>
        [DispId(11)]
        string ID
        {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return : MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }

    /// <summary>
    /// A dual collection interface. Its members' order sets their vtable slots, independent of the
    /// DispIds.
    /// </summary>
    [ComImport]
    [Guid("001000af-3def-001a-10b6-dc5ba692c858")]
    [TypeLibType((short)4160)]
    public interface IXCommands : IEnumerable
    {
        /// <summary>
        /// The indexer has DispId 0 and takes a VARIANT index, so the index's accepted type is up
        /// to the COM side.
        /// </summary>
        [DispId(0)]
        object this[[In] [MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(0)] [return : MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Insert([In, MarshalAs(UnmanagedType.Struct)] object Index, [In, MarshalAs(UnmanagedType.Struct)] object vObject);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.Struct)] object vObject);

        /// <summary>
        /// Returns a fresh IXCommand wrapped in an RCW.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)] 
        [return : MarshalAs(UnmanagedType.Interface)]
        IXCommand New();
        
        /// <summary>
        /// Indexed by VARIANT like the indexer, with its own count in GetFilterItemCount.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Struct)]
        object FilterItem([In, MarshalAs(UnmanagedType.Struct)] object Index);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetFilterItemCount();
        
        /// <summary>
        /// The two bool arguments marshal by default as VARIANT_BOOL in COM interop; the scope name
        /// is a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void SetFilter([In, ComAliasName("DORTAREL.EX10Scope")] EX10Scope eScope, [In, MarshalAs(UnmanagedType.BStr)] string pszScope, [In] bool fIsVisibleOnly, [In] bool fIsEnabledOnly);
        
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM and TypeLibFunc 1 is FRestricted. The custom marshaler wraps
        /// the COM IEnumVARIANT as IEnumerator so foreach works. The new keyword redeclares
        /// IEnumerable's member so it gets a slot in this interface's vtable.
        /// </summary>
        [TypeLibFunc((short)1)]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        
        /// <summary>
        /// Declared last, so it takes the last vtable slot even though its DispId is 1.
        /// </summary>
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get; }
    }

    /// <summary>
    /// Same collection pattern but without an indexer, New or filtering. GetEnumerator sits second
    /// here, so the slot layout differs from IXCommands and the two interfaces are not
    /// interchangeable.
    /// </summary>
    [ComImport]
    [TypeLibType((short)4160)]
    [Guid("001000af-3def-0005-10b6-dc5ba692c858")]
    public interface IXCollection : IEnumerable
    {
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get; }

        /// <summary>
        /// Same DISPID_NEWENUM enumerator and custom marshaler as in IXCommands.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return : MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc((short)1)]
        new IEnumerator GetEnumerator();
        
        /// <summary>
        /// Insert, Remove and Add take VARIANT indexes and objects; how an index is interpreted is
        /// decided by the COM object.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Insert([In, MarshalAs(UnmanagedType.Struct)] object Index, [In, MarshalAs(UnmanagedType.Struct)] object vObject);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Add([In, MarshalAs(UnmanagedType.Struct)] object vObject);
    }
    #endregion
}
