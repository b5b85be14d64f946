using System;
using System.Runtime.InteropServices;
namespace DORTAREL { 
	/// <summary>
	/// Coclass interface of X10InterfaceClass: it carries the GUID of the default interface
	/// IX10Interface, and CoClass lets "new X10Interface()" create an X10InterfaceClass.
	/// </summary>
	[ComImport, Guid("001000AF-3DEF-0003-10B6-DC5BA692C858"), CoClass(typeof(X10InterfaceClass))]
	public interface X10Interface : IX10Interface, _DIX10InterfaceEvents_Event {
	}
}
