/*
 * Holds the lookup tables and bit helpers that the CM15 command parser and page server share.
 * House letters A to P map to indexes 0 to 15, and function names map to codes 0 to 6. The names
 * and codes stay usable only while each name sits at the array position equal to its code, since
 * callers find codes with Array.IndexOf. XDefs packs and tests flags in integer words, one bit per
 * unit.
 */
using System;
using System.Threading; // Thread
using Console = System.Diagnostics.Debug;
using AbelCam; // IWebPlugin

// ----------------------------------------------------------------------
// CM15Plugin.cs
// ----------------------------------------------------------------------

namespace CM15Plugin
{
    // Constants
    // ----------------------------------------------------------------------
    internal static class XConst
    {

        // The names of the House Codes
        public static string[] HCODES_I = new string[16] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P" };

        // House Codes
        public static int HOUSE_A = 0;
        /// <summary>
        /// Each house constant equals the position of its letter in HCODES_I, e.g. HOUSE_C is 2 and
        /// HCODES_I[2] is "C".
        /// </summary>
        public static int HOUSE_B = 1;
        public static int HOUSE_C = 2;
        public static int HOUSE_D = 3;
        public static int HOUSE_E = 4;
        public static int HOUSE_F = 5;
        public static int HOUSE_G = 6;
        public static int HOUSE_H = 7;
        public static int HOUSE_I = 8;
        public static int HOUSE_J = 9;
        public static int HOUSE_K = 10;
        public static int HOUSE_L = 11;
        public static int HOUSE_M = 12;
        public static int HOUSE_N = 13;
        public static int HOUSE_O = 14;
        public static int HOUSE_P = 15;

        // Function Names
        public static string[] FUNCTS_L = new string[16] { "All Units Off", "All Lights On", "On", "Off", "Dim", "Bright", "All Lights Off", "Ext Code 1", "Hail Request", "Hail Ack", "Ext Code 3", "Unused", "Ext Code 2", "Status On", "Status Off", "Status Request" };

        // Short Function Names
        public static string[] FUNCTS_S = new string[7] { "ALL_OFF", "LTS_ON", "ON", "OFF", "DIM", "BRT", "LTS_OFF" };

        // Function Codes (for computer -> CM15)
        public const int FUNCT_ALL_UNITS_OFF = 0;
        /// <summary>
        /// These values must match positions in FUNCTS_S and FUNCTS_L: XParsers looks up "DIM" in
        /// FUNCTS_S, gets 4, and compares it with FUNCT_DIM.
        /// </summary>
        public const int FUNCT_ALL_LIGHTS_ON = 1;
        public const int FUNCT_ON = 2;
        public const int FUNCT_OFF = 3;
        public const int FUNCT_DIM = 4;
        public const int FUNCT_BRIGHT = 5;
        public const int FUNCT_ALL_LIGHTS_OFF = 6;

    }

    // ----------------------------------------------------------------------
    // Definitions
    // ----------------------------------------------------------------------
    internal static class XDefs
    {
        /// <summary>
        /// Keeps the low four bits, e.g. 0x5A gives 0xA (10); GET_HI shifts right four, giving 5.
        /// </summary>
        public static int GET_LO(int word) { return word & 0xf; }
        public static int GET_HI(int word) { return word >> 4; }
        /// <summary>
        /// Math.Pow(2, bit) is the single-bit mask, e.g. bit 3 gives 8, so unit j is tested with
        /// bit j-1.
        /// </summary>
        public static bool TEST_BIT(int word, int bit) { return ((word & (int)Math.Pow(2, bit)) != 0); }
        public static void SET_BIT(ref int word, int bit) { word = word | (int)Math.Pow(2, bit); }
        /// <summary>
        /// The mask is 0xFFFF minus the bit, so the result keeps only the low 16 bits of the word.
        /// </summary>
        public static void CLR_BIT(ref int word, int bit) { word = word & (0xFFFF - (int)Math.Pow(2, bit)); }
    } // end of XDefs
}

// ----------------------------------------------------------------------
namespace CM15Plugin
{
    // Events
    public delegate void AdapterChangeHandler();
}
