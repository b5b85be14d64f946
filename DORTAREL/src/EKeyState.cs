/*
 * Names six key states, numbered 0 to 5, under a fixed COM GUID.
 */
using System;
using System.Runtime.InteropServices;
namespace DORTAREL { 
	[Guid("001000AF-4DEF-0004-10B6-DC5BA692C858")]
	public enum EKeyState {
		KEY_SINGLE = 0,
		KEY_DOWN = 1,
		KEY_UP = 2,
		KEY_DURATION = 3,
		KEY_GETQUEUE = 4,
		KEY_POWERLINE = 5,
	}
}
