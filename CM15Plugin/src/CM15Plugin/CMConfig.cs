using System;

namespace CM15Plugin
{
    /// <summary>
    /// The CM15 settings saved to and read from config.xml by XmlSerializer (see XUtil). A new
    /// instance holds the defaults: house A, the dim and bright steps the configuration window
    /// starts at, no off-delays and no dimmable units.
    /// </summary>
    public class CMConfig
    {
        /// <summary>House code shown first (0 = A).</summary>
        public int DefaultHC = XConst.HOUSE_A;

        /// <summary>Dim and bright steps in percent; the configuration window accepts 5 to 95.</summary>
        public int DefaultDIM = 10;
        public int DefaultBRT = 5;

        /// <summary>Off-delay in seconds of units 1 to 16 per house code (0 = none).</summary>
        public int[] HC_A_OffDelays = new int[16];
        public int[] HC_B_OffDelays = new int[16];
        public int[] HC_C_OffDelays = new int[16];
        public int[] HC_D_OffDelays = new int[16];
        public int[] HC_E_OffDelays = new int[16];
        public int[] HC_F_OffDelays = new int[16];
        public int[] HC_G_OffDelays = new int[16];
        public int[] HC_H_OffDelays = new int[16];
        public int[] HC_I_OffDelays = new int[16];
        public int[] HC_J_OffDelays = new int[16];
        public int[] HC_K_OffDelays = new int[16];
        public int[] HC_L_OffDelays = new int[16];
        public int[] HC_M_OffDelays = new int[16];
        public int[] HC_N_OffDelays = new int[16];
        public int[] HC_O_OffDelays = new int[16];
        public int[] HC_P_OffDelays = new int[16];

        /// <summary>Whether units 1 to 16 per house code can dim and bright.</summary>
        public bool[] HC_A_CanDims = new bool[16];
        public bool[] HC_B_CanDims = new bool[16];
        public bool[] HC_C_CanDims = new bool[16];
        public bool[] HC_D_CanDims = new bool[16];
        public bool[] HC_E_CanDims = new bool[16];
        public bool[] HC_F_CanDims = new bool[16];
        public bool[] HC_G_CanDims = new bool[16];
        public bool[] HC_H_CanDims = new bool[16];
        public bool[] HC_I_CanDims = new bool[16];
        public bool[] HC_J_CanDims = new bool[16];
        public bool[] HC_K_CanDims = new bool[16];
        public bool[] HC_L_CanDims = new bool[16];
        public bool[] HC_M_CanDims = new bool[16];
        public bool[] HC_N_CanDims = new bool[16];
        public bool[] HC_O_CanDims = new bool[16];
        public bool[] HC_P_CanDims = new bool[16];
    }
}
