/*
 * Names ten command-type codes with consecutive values 0x40 to 0x49, that is 64 to 73.
 */
using System;
using System.Runtime.InteropServices;
namespace DORTAREL { 
	[Guid("001000AF-4DEF-0002-10B6-DC5BA692C858")]
	public enum EX10Comm {
		X10COMM_ON = 0x40,
		X10COMM_OFF = 0x41,
		X10COMM_BRIGHT = 0x42,
		X10COMM_DIM = 0x43,
		X10COMM_ALL_LIGHTS_ON = 0x44,
		X10COMM_ALL_LIGHTS_OFF = 0x45,
		X10COMM_ALL_OFF = 0x46,
		X10COMM_EXTENDED = 0x47,
		X10COMM_EVENT = 0x48,
		X10COMM_DIRECT = 0x49,
	}
}
