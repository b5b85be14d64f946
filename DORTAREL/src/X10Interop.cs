/*
 * Declares managed views of a set of COM automation interfaces so .NET code can drive COM objects
 * that manage devices and connections. Each interface is marked ComImport with a fixed GUID, so it
 * declares members only: calls go through a runtime callable wrapper that forwards them to the COM
 * object. Scalar data crosses the boundary as VARIANTs (boxed objects), BSTRs or interface
 * pointers. IXConnections hands out IXConnection objects, and IXDevice and IXConnection reach an
 * IXProperties object through Values. Member order inside each interface sets the COM vtable
 * layout and must match the type library exactly.
 */
namespace DORTAREL {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    
    /// <summary>
    /// The TypeLibType value combines the Dual (64) and Dispatchable (4096) flags, but it is
    /// metadata only. With no InterfaceType attribute a ComImport interface is bound as dual, so
    /// early-bound calls go through vtable slots in declaration order after the IUnknown and
    /// IDispatch slots. Moving, adding or removing a member shifts every later slot and sends calls
    /// to the wrong native method. Each get and set accessor takes its own slot, in the order
    /// written.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("001000AF-3DEF-0011-10B6-DC5BA692C858")]
    [System.Reflection.DefaultMemberAttribute("Name")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IXDevice {
        
        /// <summary>
        /// DispId 0 is the IDispatch default-value member, and DefaultMember points
        /// reflection-based late binding at this same property, so a late-bound call on the object
        /// itself reads or writes Name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        object Name {
            // The native getter returns a VARIANT that the marshaler turns into a boxed CLR value
            // (for example a VT_BSTR becomes a string). Callers must check or cast the runtime
            // type themselves, because object gives no compile-time guarantee.
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The assigned object is packed into a VARIANT by its runtime type (a string becomes
            // VT_BSTR, an int becomes VT_I4). The COM object decides what it accepts, and an
            // HRESULT failure comes back as an exception because PreserveSig is not set.
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Read and written like Name, as a VARIANT in both directions, but under DispId 1, so it
        /// is a separate value and not the default member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        object Label {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Only a getter is declared, so managed code cannot assign it through this interface. The
        /// BStr return is copied into a managed string, and a null BSTR arrives as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        string ID {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Same VARIANT get/set pattern as Name and Label; the value's type is whatever the COM
        /// object stored or was given.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        object Comment {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// A bool in a COM interface method without MarshalAs is marshaled as VARIANT_BOOL, so
        /// native -1 (VARIANT_TRUE) reads as true and 0 reads as false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        bool Enabled {
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Marshaled like Enabled, as a VARIANT_BOOL in both accessors, with its own DispId and
        /// vtable slots.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        bool IsVisible {
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Marshaled as an interface pointer, so the getter yields an RCW for the same native
        /// object each time it is wrapped. The setter passes the managed reference back as its
        /// underlying COM interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        IXProperties Values {
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Typed as object (VARIANT) rather than IXConnection. A caller that needs connection
        /// members must cast the result, which makes the runtime QueryInterface for the target GUID
        /// and throw InvalidCastException if the object does not support it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        object Connection {
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Also a VARIANT, so the stored value may be a string, a number or an object reference;
        /// nothing in this declaration limits which.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        object DeviceType {
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Typed as IXDevice itself, so the result can be used with the same members as the device
        /// that returned it. Whether a null is returned where no container exists is decided by the
        /// COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        IXDevice DeviceContainer {
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// vAddress and vDuration are Optional with DefaultParameterValue, so a C# call that omits
        /// them sends "" and 0 boxed into VARIANTs. For example, SendPriority(cmd) marshals as
        /// (cmd, VT_BSTR "", VT_I4 0). The returned VARIANT is passed back unchanged as an object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object SendPriority([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vCommand, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.Optional()] object vAddress, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.DefaultParameterValue(0)] [System.Runtime.InteropServices.Optional()] object vDuration);
        
        /// <summary>
        /// Takes one more optional argument than SendPriority. Send(cmd) goes out as (cmd, "", 0,
        /// 0), and Send(cmd, addr) as (cmd, addr, 0, 0). Because every argument is a VARIANT, a
        /// value of the wrong type is rejected only by the COM object at call time, not by the
        /// compiler.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object Send([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vCommand, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.Optional()] object vAddress, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.DefaultParameterValue(0)] [System.Runtime.InteropServices.Optional()] object vDuration, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.DefaultParameterValue(0)] [System.Runtime.InteropServices.Optional()] object vWait);
        
        /// <summary>
        /// Like Send but with only the command and an optional address (default ""), and no
        /// duration or wait arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object SendKeyDown([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vCommand, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.Optional()] object vAddress);
        
        /// <summary>
        /// Declared in the slot right after SendKeyDown, with the same signature. This interface
        /// does not enforce any pairing between the two calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object SendKeyUp([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vCommand, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.Optional()] object vAddress);
        
        /// <summary>
        /// The second argument defaults to "" when omitted, so SendEvent(state) marshals as (state,
        /// VT_BSTR ""). Both values travel as VARIANTs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object SendEvent([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object varCommandState, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.Optional()] object varEvent);
    }
    
    /// <summary>
    /// Declares only the default Name property. Its GUID is what lets a cast on an RCW find this
    /// interface through QueryInterface.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("001000AF-3DEF-000B-10B6-DC5BA692C858")]
    [System.Reflection.DefaultMemberAttribute("Name")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IXConnectionType {
        
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        object Name {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
    
    /// <summary>
    /// Exposes a connection's properties, its lifecycle calls (Connect, Disconnect, status queries)
    /// and the same send family as IXDevice. The DispIds here are numbered independently of
    /// IXDevice, so late-bound code must not reuse IXDevice's numbers, because the same send
    /// methods sit at different DispIds.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("001000AF-3DEF-0008-10B6-DC5BA692C858")]
    [System.Reflection.DefaultMemberAttribute("Name")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IXConnection {
        
        /// <summary>
        /// Default member at DispId 0, marshaled as a VARIANT exactly like IXDevice.Name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        object Name {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Here Values is DispId 1, not 6 as on IXDevice, and occupies the second and third vtable
        /// slots of this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        IXProperties Values {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// VARIANT get/set at DispId 2. The property order in this interface decides where
        /// Connect's slot falls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        object Comment {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// No arguments and no return value; any failure HRESULT surfaces as an exception rather
        /// than a result to check.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Connect();
        
        /// <summary>
        /// The counterpart to Connect, with the same void signature. Errors are again reported only
        /// through exceptions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Disconnect();
        
        /// <summary>
        /// Returns a BSTR copied into a managed string. Its contents are defined by the COM object,
        /// not by this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string ConnectStatus();
        
        /// <summary>
        /// Returns a raw double from the native call with no conversion applied; callers must
        /// interpret the number themselves.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double ConnectTime();
        
        /// <summary>
        /// Declared as int rather than bool, so callers compare the value themselves. Under the
        /// VARIANT_BOOL convention true is -1, so testing against 1 could miss a true result, and a
        /// check against nonzero covers both.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int IsConnected();
        
        /// <summary>
        /// Takes no arguments and returns a VARIANT as a boxed object, which callers must
        /// type-check before use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object Extended();
        
        /// <summary>
        /// Returns a plain int with no marshaling attributes, since a 32-bit integer needs no
        /// conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int QueueDepth();
        
        /// <summary>
        /// A void call with no arguments; nothing in the declaration reports how many commands were
        /// affected.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CancelAllCommands();
        
        /// <summary>
        /// Same shape and defaults as IXDevice.SendPriority, so omitted arguments become "" and 0.
        /// The DispId is 11 rather than 10.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object SendPriority([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object varCommand, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.Optional()] object varAddress, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.DefaultParameterValue(0)] [System.Runtime.InteropServices.Optional()] object varDuration);
        
        /// <summary>
        /// Four-argument send with defaults "", 0, 0 for address, duration and wait. For example,
        /// Send("x", "y") marshals as ("x", "y", 0, 0).
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object Send([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object varCommand, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.Optional()] object varAddress, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.DefaultParameterValue(0)] [System.Runtime.InteropServices.Optional()] object varDuration, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.DefaultParameterValue(0)] [System.Runtime.InteropServices.Optional()] object varWait);
        
        /// <summary>
        /// Command plus an optional address that defaults to "", matching IXDevice.SendKeyDown.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object SendKeyDown([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object varCommand, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.Optional()] object varAddress);
        
        /// <summary>
        /// Last member of IXConnection, so it holds the final vtable slot. Any member added to this
        /// interface has to go after it, unless the type library itself changes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object SendKeyUp([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object varCommand, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.Optional()] object varAddress);
    }
    
    /// <summary>
    /// Has the same single-property shape as IXConnectionType but a different GUID. A cast to this
    /// interface succeeds only on objects whose QueryInterface accepts that GUID.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("001000AF-3DEF-000D-10B6-DC5BA692C858")]
    [System.Reflection.DefaultMemberAttribute("Name")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IXConnectionTypeLocalRecv {
        
        /// <summary>
        /// Default Name property, DispId 0, VARIANT in both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        object Name {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
    
    /// <summary>
    /// Another Name-only interface, told apart from its siblings only by its GUID when the runtime
    /// queries the object.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("001000AF-3DEF-000C-10B6-DC5BA692C858")]
    [System.Reflection.DefaultMemberAttribute("Name")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IXConnectionTypeLocalSend {
        
        /// <summary>
        /// VARIANT get/set at DispId 0, identical in form to the other Name properties.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        object Name {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
    
    /// <summary>
    /// Name-only interface with its own GUID. Any further members it has natively are not reachable
    /// through this declaration.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("001000AF-3DEF-000E-10B6-DC5BA692C858")]
    [System.Reflection.DefaultMemberAttribute("Name")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IXConnectionTypeNetClient {
        
        /// <summary>
        /// Same VARIANT default-member pattern as the other Name properties.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        object Name {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
    
    /// <summary>
    /// The last of the Name-only interfaces, again told apart by GUID alone.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("001000AF-3DEF-000F-10B6-DC5BA692C858")]
    [System.Reflection.DefaultMemberAttribute("Name")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IXConnectionTypeNetServer {
        
        /// <summary>
        /// Default Name property, marshaled as a VARIANT in both accessors.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        object Name {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
    
    /// <summary>
    /// A read-only collection: an indexer, an enumerator and a count. It carries no DefaultMember
    /// attribute, because its DispId 0 member is the indexer.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("001000AF-3DEF-000A-10B6-DC5BA692C858")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IXConnectionTypes : System.Collections.IEnumerable {
        
        /// <summary>
        /// The index is sent as a VARIANT, so an int or a string both marshal; which kinds the COM
        /// object accepts, and what it does with an index out of range, is decided natively. The
        /// item comes back as object and needs a cast to the wanted interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        object this[[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index] {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, and the restricted flag hides it from automation browsers.
        /// The custom marshaler wraps the native IEnumVARIANT as an IEnumerator, so foreach works.
        /// Declaring it with new replaces IEnumerable.GetEnumerator, so the interface-based call
        /// also reaches the native enumerator.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(1)))]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d" +
            "50a3a")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// A plain int count. Here it is declared after GetEnumerator, and that order, not the
        /// DispId, fixes its vtable slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int Count {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    /// The collection of connections. Besides reading and enumerating, it can insert, remove, add
    /// and create items, and every argument is a VARIANT.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("001000AF-3DEF-0009-10B6-DC5BA692C858")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IXConnections : System.Collections.IEnumerable {
        
        /// <summary>
        /// Same VARIANT index and object result as IXConnectionTypes. Casting an item to
        /// IXConnection triggers a QueryInterface for that interface's GUID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        object this[[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index] {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Declared before GetEnumerator, the reverse of IXConnectionTypes. The two collections
        /// therefore have different vtable layouts, and each declaration must keep its own order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int Count {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Hides IEnumerable.GetEnumerator and converts the native enumerator through the custom
        /// marshaler. Each item is yielded as a boxed VARIANT value that needs a cast.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(1)))]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d" +
            "50a3a")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Both the position and the object are sent as VARIANTs. How an index is interpreted, and
        /// what happens at an existing or out-of-range position, is up to the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Insert([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vObject);
        
        /// <summary>
        /// Takes a VARIANT index in the same form as the indexer. Failure to find the item surfaces
        /// as an exception, because there is no return value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Remove([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// The item goes in as a VARIANT, so a managed reference to an RCW is passed back as its
        /// COM interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vObject);
        
        /// <summary>
        /// The only member here that returns a typed IXConnection rather than a VARIANT, so no cast
        /// is needed. Whether the new connection is also added to this collection is not stated by
        /// this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IXConnection New();
    }
}
