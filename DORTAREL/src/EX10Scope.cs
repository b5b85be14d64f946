/*
 * Names six scopes numbered 0 to 5 in order, from skin to command.
 */
using System;
using System.Runtime.InteropServices;
namespace DORTAREL { 
	[Guid("001000AF-4DEF-0008-10B6-DC5BA692C858")]
	public enum EX10Scope {
		X10SCOPE_SKIN = 0,
		X10SCOPE_LOCAL = 1,
		X10SCOPE_CONNECTION = 2,
		X10SCOPE_DEVICETYPE = 3,
		X10SCOPE_DEVICE = 4,
		X10SCOPE_COMMAND = 5,
	}
}
