/*
 * Declares a COM interface, found by its GUID, whose four calls use dispatch IDs 2 to 5: a generic
 * Command, then Show, Hide and Close.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace DORTAREL { 
	[TypeLibType((short)0x1040), Guid("001000AF-3DEF-0001-10B6-DC5BA692C858"), DefaultMember("Interface")]
	[ComImport]
	public interface IX10Control {
	/// <summary>
	/// Both arguments and the result travel as VARIANTs, so each object maps to whatever VARIANT
	/// type the caller puts in.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object Command([In, MarshalAs(UnmanagedType.Struct)] object varCommand, [In, MarshalAs(UnmanagedType.Struct)] object varParam);
	[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
	void Show([In] bool fIsHideOnCloseSet);
	[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
	void Hide();
	[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
	void Close();
	}
}
