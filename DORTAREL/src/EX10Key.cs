/*
 * Names three key values starting at 1, so 0 matches none of them.
 */
using System;
using System.Runtime.InteropServices;
namespace DORTAREL { 
	[Guid("001000AF-4DEF-0003-10B6-DC5BA692C858")]
	public enum EX10Key {
		X10KEY_ON = 1,
		X10KEY_OFF = 2,
		X10KEY_REPEAT = 3,
	}
}
