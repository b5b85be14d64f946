/*
 * Declares only enumerations that give numbers to key states, X10 commands, command states, event
 * types, keys and scopes. No methods or shared state live here, so every behaviour comes from the
 * numbers the members carry. Casting an integer to any of these types keeps the number but never
 * checks that a member has it. Several types overlap in range or repeat numbers, so the numbers,
 * not the names, must stay fixed whenever anything here is edited.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DORTAREL
{
    /// <summary>
    /// Numbered from 0 in steps of one. These numbers are the values the component sends.
    /// </summary>
    public enum tagEKeyState
    {
        /// <summary>
        /// Every member has an explicit number, so reordering these lines leaves each value
        /// unchanged. Only editing a number changes what is compared against the component's
        /// values.
        /// </summary>
        KEY_SINGLE = 0,
        KEY_DOWN = 1,
        KEY_UP = 2,
        KEY_DURATION = 3,
        KEY_GETQUEUE = 4,
        KEY_POWERLINE = 5
    }

    /// <summary>
    /// Values 64–73 are the same numbers as X10CMD_ON through X10CMD_PC. A value cast from one enum
    /// to the other keeps its number, though 73 is named DIRECT here and PC there.
    /// </summary>
    public enum tagEX10Comm
    {
        /// <summary>
        /// Numbering starts at 64 rather than 0, so default(tagEX10Comm) is 0 and matches no named
        /// member. For example, an unassigned field of this type prints as "0".
        /// </summary>
        X10COMM_ON = 64,
        X10COMM_OFF = 65,
        X10COMM_BRIGHT = 66,
        X10COMM_DIM = 67,
        X10COMM_ALL_LIGHTS_ON = 68,
        X10COMM_ALL_LIGHTS_OFF = 69,
        X10COMM_ALL_OFF = 70,
        X10COMM_EXTENDED = 71,
        X10COMM_EVENT = 72,
        X10COMM_DIRECT = 73
    }

    /// <summary>
    /// Named numbers run from 0 to 254 with gaps, and some numbers carry two names. A cast from int
    /// therefore never fails, and Enum.IsDefined is the way to tell whether a received number has
    /// any name at all.
    /// </summary>
    public enum tagEX10Command
    {
        /// <summary>
        /// Being 0, this is the value of default(tagEX10Command), so any field of this type that is
        /// never assigned reads as this member.
        /// </summary>
        X10CMD_NONE = 0,
        /// <summary>
        /// Shares 0 with X10CMD_NONE. A switch cannot list both as case labels, and ToString
        /// returns only one of the two names.
        /// </summary>
        X10CMD_PAUSE = 0,
        X10CMD_RECORD = 1,
        X10CMD_REWIND = 2,
        X10CMD_SKIP_UP = 3,
        X10CMD_FF = 4,
        X10CMD_STOP = 5,
        X10CMD_PLAY = 6,
        X10CMD_SUBTITLE = 7,
        X10CMD_TITLE = 8,
        X10CMD_MENU = 9,
        X10CMD_SKIP_DN = 10,
        X10CMD_RIGHT = 11,
        X10CMD_DN = 12,
        X10CMD_LEFT = 13,
        X10CMD_RETURN = 14,
        X10CMD_ENTER = 15,
        X10CMD_DISPLAY = 16,
        X10CMD_OKAY = 17,
        X10CMD_AB = 18,
        X10CMD_UP = 19,
        X10CMD_0 = 20,
        X10CMD_9 = 21,
        X10CMD_4 = 22,
        X10CMD_7 = 23,
        X10CMD_EXIT = 24,
        X10CMD_6 = 25,
        X10CMD_8 = 26,
        X10CMD_5 = 27,
        X10CMD_VCR_AUX_A = 28,
        X10CMD_TV = 29,
        X10CMD_POWER = 30,
        X10CMD_ALL_LTS_ON = 31,
        X10CMD_DVD_AUX_D = 32,
        X10CMD_SAT_AUX_C = 33,
        X10CMD_CAB_AUX_B = 34,
        X10CMD_VOL_UP = 35,
        X10CMD_AUD_AUX_E = 36,
        X10CMD_VOL_DN = 37,
        X10CMD_IR_ALL_OFF = 38,
        /// <summary>
        /// The name repeats its own prefix, so code and ToString output both use the exact text
        /// X10CMD_X10CMD_AUX_F.
        /// </summary>
        X10CMD_X10CMD_AUX_F = 39,
        X10CMD_MUTE = 40,
        X10CMD_CH_UP = 41,
        X10CMD_3 = 42,
        X10CMD_SETUP = 43,
        X10CMD_1 = 44,
        X10CMD_3_ON = 45,
        X10CMD_RECALL = 46,
        X10CMD_2 = 47,
        X10CMD_CH_DN = 48,
        X10CMD_1_ON = 49,
        X10CMD_1_OFF = 50,
        X10CMD_2_ON = 51,
        X10CMD_2_OFF = 52,
        X10CMD_3_OFF = 53,
        X10CMD_4_ON = 54,
        X10CMD_4_OFF = 55,
        /// <summary>
        /// Numbers 56 to 62 have names that only restate the number, so ToString gives
        /// X10CMD_VALUE56 through X10CMD_VALUE62 rather than a word.
        /// </summary>
        X10CMD_VALUE56 = 56,
        X10CMD_VALUE57 = 57,
        X10CMD_VALUE58 = 58,
        X10CMD_VALUE59 = 59,
        X10CMD_VALUE60 = 60,
        X10CMD_VALUE61 = 61,
        X10CMD_VALUE62 = 62,
        X10CMD_RELEASE = 63,
        /// <summary>
        /// From here to 73 the numbers match tagEX10Comm one for one. For example,
        /// (tagEX10Command)tagEX10Comm.X10COMM_DIM yields X10CMD_DIM, since both are 67.
        /// </summary>
        X10CMD_ON = 64,
        X10CMD_OFF = 65,
        X10CMD_BRIGHT = 66,
        X10CMD_DIM = 67,
        X10CMD_ALL_LIGHTS_ON = 68,
        X10CMD_ALL_LIGHTS_OFF = 69,
        X10CMD_ALL_OFF = 70,
        X10CMD_EXTENDED = 71,
        X10CMD_EVENT = 72,
        X10CMD_PC = 73,
        /// <summary>
        /// Numbering continues without a gap after X10CMD_PC, so BUTTON_A through BUTTON_F take 74
        /// through 79.
        /// </summary>
        X10CMD_BUTTON_A = 74,
        X10CMD_BUTTON_B = 75,
        X10CMD_BUTTON_C = 76,
        X10CMD_BUTTON_D = 77,
        X10CMD_BUTTON_E = 78,
        X10CMD_BUTTON_F = 79,
        X10CMD_TVMODE = 80,
        X10CMD_DVDMODE = 81,
        X10CMD_WEBMODE = 82,
        X10CMD_BOOKSYMBOL = 83,
        X10CMD_HANDSYMBOL = 84,
        X10CMD_LEFTMOUSEDOWN = 85,
        X10CMD_LEFTMOUSEUP = 86,
        X10CMD_RIGHTMOUSEDOWN = 87,
        X10CMD_RIGHTMOUSEUP = 88,
        X10CMD_DIRPADRIGHT = 89,
        X10CMD_DIRPADUP = 90,
        X10CMD_DIRPADLEFT = 91,
        X10CMD_DIRPADDOWN = 92,
        X10CMD_DIRPADRIGHTUP = 93,
        X10CMD_DIRPADRIGHTDOWN = 94,
        X10CMD_DIRPADLEFTDOWN = 95,
        X10CMD_DIRPADLEFTUP = 96,
        X10CMD_BOOKMARK = 97,
        X10CMD_RESIZE = 98,
        X10CMD_CHECK = 99,
        X10CMD_LEFTMOUSEDOUBLECLICK = 100,
        X10CMD_RIGHTMOUSEDOUBLECLICK = 101,
        X10CMD_PANLEFT = 102,
        X10CMD_PANRIGHT = 103,
        X10CMD_PANUP = 104,
        X10CMD_PANDOWN = 105,
        /// <summary>
        /// GO and SET alternate, so for positions 1 to 4 the GO number is 106 + 2·(n − 1) and SET
        /// is one more. For example, position 3 gives 110 and 111.
        /// </summary>
        X10CMD_CAMGOPOSITION1 = 106,
        X10CMD_CAMSETPOSITION1 = 107,
        X10CMD_CAMGOPOSITION2 = 108,
        X10CMD_CAMSETPOSITION2 = 109,
        X10CMD_CAMGOPOSITION3 = 110,
        X10CMD_CAMSETPOSITION3 = 111,
        X10CMD_CAMGOPOSITION4 = 112,
        X10CMD_CAMSETPOSITION4 = 113,
        X10CMD_CAMCENTER = 114,
        X10CMD_CAMSWEEP = 115,
        X10CMD_CAMCLEARALLPOSITIONS = 116,
        X10CMD_CAMENTERSWEEPTESTMODE = 117,
        X10CMD_FILLEDHAND = 118,
        X10CMD_ZOOMIN = 119,
        X10CMD_ZOOMOUT = 120,
        /// <summary>
        /// The same pattern resumes with the GO number equal to 121 + 2·(n − 5) for positions 5 to
        /// 9. For example, position 7 gives 125 for GO and 126 for SET.
        /// </summary>
        X10CMD_GOPOSITION5 = 121,
        X10CMD_SETPOSITION5 = 122,
        X10CMD_GOPOSITION6 = 123,
        X10CMD_SETPOSITION6 = 124,
        X10CMD_GOPOSITION7 = 125,
        X10CMD_SETPOSITION7 = 126,
        X10CMD_GOPOSITION8 = 127,
        X10CMD_SETPOSITION8 = 128,
        X10CMD_GOPOSITION9 = 129,
        X10CMD_SETPOSITION9 = 130,
        X10CMD_FOCUSUP = 131,
        X10CMD_FOCUSDOWN = 132,
        X10CMD_IRISUP = 133,
        X10CMD_IRISDOWN = 134,
        X10CMD_PTZON = 135,
        X10CMD_PTZOFF = 136,
        X10CMD_INPUT = 137,
        X10CMD_ZOOM = 138,
        X10CMD_AUTOFOCUS = 139,
        X10CMD_MTALBUM = 140,
        X10CMD_MTARTIST = 141,
        X10CMD_MTGENRE = 142,
        X10CMD_MTTRACK = 143,
        X10CMD_MTPLAYLIST = 144,
        /// <summary>
        /// Numbers 145–149 have no name. A received 147 casts without error, but Enum.IsDefined
        /// returns false for it.
        /// </summary>
        X10CMD_MTPC = 150,
        X10CMD_MTLEFT = 151,
        X10CMD_MTRIGHT = 152,
        X10CMD_MTUP = 153,
        X10CMD_MTDOWN = 154,
        X10CMD_MTENTER = 155,
        X10CMD_MTADDDELETE = 156,
        X10CMD_MTAB = 157,
        X10CMD_MTTV = 158,
        X10CMD_MTVCR = 159,
        X10CMD_MTRADIO = 160,
        X10CMD_MTCHANNELLIST = 161,
        /// <summary>
        /// SCROLLUP n equals 161 + n, so SCROLLUP1 is 162 and SCROLLUP16 is 177.
        /// </summary>
        X10CMD_SCROLLUP1 = 162,
        X10CMD_SCROLLUP2 = 163,
        X10CMD_SCROLLUP3 = 164,
        X10CMD_SCROLLUP4 = 165,
        X10CMD_SCROLLUP5 = 166,
        X10CMD_SCROLLUP6 = 167,
        X10CMD_SCROLLUP7 = 168,
        X10CMD_SCROLLUP8 = 169,
        X10CMD_SCROLLUP9 = 170,
        X10CMD_SCROLLUP10 = 171,
        X10CMD_SCROLLUP11 = 172,
        X10CMD_SCROLLUP12 = 173,
        X10CMD_SCROLLUP13 = 174,
        X10CMD_SCROLLUP14 = 175,
        X10CMD_SCROLLUP15 = 176,
        X10CMD_SCROLLUP16 = 177,
        /// <summary>
        /// SCROLLDN n equals 177 + n, so SCROLLDN1 is 178 and SCROLLDN16 is 193. The last eight of
        /// these numbers are reused by the MOUSEPAD members below.
        /// </summary>
        X10CMD_SCROLLDN1 = 178,
        X10CMD_SCROLLDN2 = 179,
        X10CMD_SCROLLDN3 = 180,
        X10CMD_SCROLLDN4 = 181,
        X10CMD_SCROLLDN5 = 182,
        X10CMD_SCROLLDN6 = 183,
        X10CMD_SCROLLDN7 = 184,
        X10CMD_SCROLLDN8 = 185,
        X10CMD_SCROLLDN9 = 186,
        X10CMD_SCROLLDN10 = 187,
        X10CMD_SCROLLDN11 = 188,
        X10CMD_SCROLLDN12 = 189,
        X10CMD_SCROLLDN13 = 190,
        X10CMD_SCROLLDN14 = 191,
        X10CMD_SCROLLDN15 = 192,
        X10CMD_SCROLLDN16 = 193,
        /// <summary>
        /// Numbers 186–193 repeat SCROLLDN9–SCROLLDN16; for example, 186 is both SCROLLDN9 and
        /// MOUSEPAD_LEFTUP. The number alone cannot tell them apart, and only one name is printed.
        /// </summary>
        X10CMD_MOUSEPAD_LEFTUP = 186,
        X10CMD_MOUSEPAD_UP = 187,
        X10CMD_MOUSEPAD_RIGHTUP = 188,
        X10CMD_MOUSEPAD_LEFT = 189,
        X10CMD_MOUSEPAD_RIGHT = 190,
        X10CMD_MOUSEPAD_LEFTDOWN = 191,
        X10CMD_MOUSEPAD_DOWN = 192,
        X10CMD_MOUSEPAD_RIGHTDOWN = 193,
        /// <summary>
        /// From 194 onward each number again has only one name.
        /// </summary>
        X10CMD_MOUSEPAD_LBUTTON = 194,
        X10CMD_OEMN1 = 195,
        X10CMD_TRACKBALL = 196,
        X10CMD_SOCIALITE = 197,
        /// <summary>
        /// Standalone value. Numbers 198–253 are unnamed.
        /// </summary>
        X10CMD_RFRECEIVERINIT = 254
    }

    /// <summary>
    /// Values are implicit, running 0 to 6 in declaration order. Inserting or moving a member
    /// renumbers every later one away from the component's values.
    /// </summary>
    public enum tagEX10CommandState
    {
        /// <summary>
        /// Because DISABLED is declared first, default(tagEX10CommandState) is DISABLED, not NONE.
        /// For example, (int)X10STATE_QUEUED is 3 and X10STATE_FAILURE is 6.
        /// </summary>
        X10STATE_DISABLED,
        X10STATE_NONE,
        X10STATE_ACTIVE,
        X10STATE_QUEUED,
        X10STATE_EXECUTING,
        X10STATE_SUCCESS,
        X10STATE_FAILURE
    }

    public enum tagEX10EventType
    {
        /// <summary>
        /// NONE is 0, so default(tagEX10EventType) reads as NONE. The remaining members run from 1
        /// to 7 with no gaps.
        /// </summary>
        X10EVENT_NONE = 0,
        X10EVENT_RELTIME = 1,
        X10EVENT_ABSTIME = 2,
        X10EVENT_REPEATING = 3,
        X10EVENT_ONEVENT = 4,
        X10EVENT_ONCOMPLETION = 5,
        X10EVENT_ONFAILURE = 6,
        X10EVENT_SCRIPTED = 7
    }

    /// <summary>
    /// Numbering starts at 1, so default(tagEX10Key), which is 0, matches no named member.
    /// </summary>
    public enum tagEX10Key
    {
        /// <summary>
        /// ON, OFF and REPEAT are 1, 2 and 3. These numbers do not line up with tagEKeyState, where
        /// 1 is KEY_DOWN and 2 is KEY_UP. Casting X10KEY_ON through int to tagEKeyState therefore
        /// yields KEY_DOWN.
        /// </summary>
        X10KEY_ON = 1,
        X10KEY_OFF = 2,
        X10KEY_REPEAT = 3
    }

    public enum tagEX10Scope
    {
        /// <summary>
        /// SKIN is 0 and so is the default value of this type. The numbers rise without gaps to
        /// COMMAND at 5.
        /// </summary>
        X10SCOPE_SKIN = 0,
        X10SCOPE_LOCAL = 1,
        X10SCOPE_CONNECTION = 2,
        X10SCOPE_DEVICETYPE = 3,
        X10SCOPE_DEVICE = 4,
        X10SCOPE_COMMAND = 5
    }
}
