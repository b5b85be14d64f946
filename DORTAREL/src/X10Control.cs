using System;
using System.Runtime.InteropServices;
namespace DORTAREL { 
	/// <summary>
	/// Coclass interface of X10ControlClass: it carries the GUID of the default interface
	/// IX10Control, and CoClass lets "new X10Control()" create an X10ControlClass.
	/// </summary>
	[ComImport, Guid("001000AF-3DEF-0001-10B6-DC5BA692C858"), CoClass(typeof(X10ControlClass))]
	public interface X10Control : IX10Control, _DIX10ControlEvents_Event {
	}
}
