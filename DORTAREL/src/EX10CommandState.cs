/*
 * Names seven command states numbered 0 to 6, with disabled at 0 and failure last.
 */
using System;
using System.Runtime.InteropServices;
namespace DORTAREL { 
	[Guid("001000AF-4DEF-0007-10B6-DC5BA692C858")]
	public enum EX10CommandState {
		X10STATE_DISABLED = 0,
		X10STATE_NONE = 1,
		X10STATE_ACTIVE = 2,
		X10STATE_QUEUED = 3,
		X10STATE_EXECUTING = 4,
		X10STATE_SUCCESS = 5,
		X10STATE_FAILURE = 6,
	}
}
