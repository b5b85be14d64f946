/*
 * Names eight event types numbered 0 to 7; 0 means no event and scripted is 7.
 */
using System;
using System.Runtime.InteropServices;
namespace DORTAREL { 
	[Guid("001000AF-4DEF-0006-10B6-DC5BA692C858")]
	public enum EX10EventType {
		X10EVENT_NONE = 0,
		X10EVENT_RELTIME = 1,
		X10EVENT_ABSTIME = 2,
		X10EVENT_REPEATING = 3,
		X10EVENT_ONEVENT = 4,
		X10EVENT_ONCOMPLETION = 5,
		X10EVENT_ONFAILURE = 6,
		X10EVENT_SCRIPTED = 7,
	}
}
