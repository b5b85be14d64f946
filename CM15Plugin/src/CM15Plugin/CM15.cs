using System;
using System.Runtime.InteropServices;
using System.Timers;
using ActiveHomeScriptLib;
using DORTAREL;

namespace CM15Plugin
{
    /// <summary>
    /// Wrapper class for the CM15 control library.
    /// Instantiation of CM15 creates and maintains the communication channel to the connected DORTAREL CM15
    /// Interface.  This class encapsulates the instantiation and operation of the CM15 control library and provides
    /// external access to its control functions.
    /// Notes: 
    /// (1)  Current configurations allow only one (1) CM15 device to be connected.
    ///      
    /// (2)  Device Indexing for this plugin class (CM15) begins with zero (0) whereas the ActiveHome CM15 control 
    ///      library uses device indexing beginning with one (1).  As such care should be taken to use appropriate
    ///      indexing based upon usage of the variables.
    /// </summary>
    public class CM15 : IDisposable
    {
        /// <summary>This class contains all public variables defining the CM15 configuration to be saved/loaded.</summary>
        private CMConfig config;

        /// <summary>
        /// This class contains the current state for each device configured with this CM15 as well as the methods
        /// to manage and access these variable data.
        /// </summary>
        private CM15Stat status;

        /// <summary>Default House Code for this CM15</summary>
        private int defaultHC;

        /// <summary>Default dimming percent used for a Device Dim command when the dim percentage is not specified.</summary>
        private int defaultDIM;

        /// <summary>Default brightening percent used for a Device Bright command when the bright percentage is not specified.</summary>
        private int defaultBRT;

        /// <summary>Number of CM15 adapters connected to computer (should always be 0 or 1).</summary>
        private int adaptercount;

        /// <summary>
        /// Array containing OffDelay values for all devices per HC
        /// (i.e. offdelays[hc][0] describes the off delay time for the first device in the specified house code).
        /// </summary>
        private int[][] offdelays;

        /// <summary>
        /// Array containing CanDimming flags for all devices per HC
        /// (i.e. candims[hc][0] describes if the first device in the specified house code can perform the light operations
        /// Dim and Bright).
        /// </summary>
        private bool[][] candims;

        /// <summary>Object disposed flag.</summary>
        private bool disposed;

        /// <summary>Adapter connected? flag.</summary>
        private bool connected;

        /// <summary>Mutex to keep all threads from talking to CM15 interface at the same time.</summary>
        private System.Threading.Mutex mutCM15;

        /// <summary>
        /// Array of off delay timers on a per device per HC basis.  Only used (currently) to determine if device will
        /// automatically be turned off after adjustable delay.
        /// </summary>
        private Timer[,] offTimers;

        /// <summary>Object that allows access to control programs functions</summary>
        public ActiveHomeClass aHomeObj;

        /// <summary>Raised when the adapter is plugged in or unplugged.</summary>
        public event AdapterChangeHandler AdapterChangedEvent;

        /// <summary>
        /// Opens the CM15 control library with the default configuration (see <see cref="CMConfig"/>), sets up the
        /// off delay timers and finds out whether an adapter is connected (see <see cref="Connected"/>).
        /// </summary>
        public CM15()
        {
            status = new CM15Stat(this);
            offdelays = new int[16][];
            candims = new bool[16][];
            Config = new CMConfig();

            // one off delay timer per device, each house code's timers handled by its own handler
            ElapsedEventHandler[] offTmrHandlers = { offTmrHC_A_Elapsed, offTmrHC_B_Elapsed, offTmrHC_C_Elapsed, offTmrHC_D_Elapsed, offTmrHC_E_Elapsed, offTmrHC_F_Elapsed, offTmrHC_G_Elapsed, offTmrHC_H_Elapsed, offTmrHC_I_Elapsed, offTmrHC_J_Elapsed, offTmrHC_K_Elapsed, offTmrHC_L_Elapsed, offTmrHC_M_Elapsed, offTmrHC_N_Elapsed, offTmrHC_O_Elapsed, offTmrHC_P_Elapsed };
            offTimers = new Timer[16, 16];
            for (int hc = 0; hc < 16; hc++)
            {
                for (int i = 0; i < 16; i++)
                {
                    offTimers[hc, i] = new Timer();
                    offTimers[hc, i].AutoReset = false;
                    offTimers[hc, i].Elapsed += offTmrHandlers[hc];
                }
            }

            mutCM15 = new System.Threading.Mutex();

            aHomeObj = new ActiveHomeClass();
            aHomeObj.RecvAction += new _IActiveHomeEvents_RecvActionEventHandler(aHomeObj__IActiveHomeEvents_Event_RecvAction);

            FindAdapters();
        }

        /// <summary>
        /// Release the ActiveHomeClass object when disposing of the CM15 control library.  If the ActiveHomeClass object
        /// is not released properly, other software can not access the CM15 library until the computer is rebooted.
        /// This is the public function called to release the CM15 control library in a clean and timly manner.
        /// </summary>
        public void Dispose()
        {
            // The COM object is released before the managed cleanup so the adapter library is
            // freed even if a later step throws; setting the field to null makes a second Dispose
            // call skip the release.
            if (aHomeObj != null)
            {
                Marshal.ReleaseComObject(aHomeObj);
                aHomeObj = null;
            }

            // Stops and releases the off-delay timers and clears the managed references.
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>Handles all property combinations for the Config property.</summary>
        /// <remarks>
        /// This class contains all public variables to be saved/loaded from the plugins initialization configuration file
        /// Note: Changing a value in this class will not have an effect because this class does not effect any changes
        ///      to the current configuration, only encapsulates variables to allow easy storage/recall of the configuration.
        /// </remarks>
        public CMConfig Config
        {
            get
            {
                // use private values to pass along when getting
                config.DefaultHC = defaultHC;
                config.DefaultDIM = defaultDIM;
                config.DefaultBRT = defaultBRT;
                // The per-house-code arrays are handed over by reference, so editing an element of
                // the returned array changes the live off-delay table.
                config.HC_A_OffDelays = offdelays[XConst.HOUSE_A];
                config.HC_B_OffDelays = offdelays[XConst.HOUSE_B];
                config.HC_C_OffDelays = offdelays[XConst.HOUSE_C];
                config.HC_D_OffDelays = offdelays[XConst.HOUSE_D];
                config.HC_E_OffDelays = offdelays[XConst.HOUSE_E];
                config.HC_F_OffDelays = offdelays[XConst.HOUSE_F];
                config.HC_G_OffDelays = offdelays[XConst.HOUSE_G];
                config.HC_H_OffDelays = offdelays[XConst.HOUSE_H];
                config.HC_I_OffDelays = offdelays[XConst.HOUSE_I];
                config.HC_J_OffDelays = offdelays[XConst.HOUSE_J];
                config.HC_K_OffDelays = offdelays[XConst.HOUSE_K];
                config.HC_L_OffDelays = offdelays[XConst.HOUSE_L];
                config.HC_M_OffDelays = offdelays[XConst.HOUSE_M];
                config.HC_N_OffDelays = offdelays[XConst.HOUSE_N];
                config.HC_O_OffDelays = offdelays[XConst.HOUSE_O];
                config.HC_P_OffDelays = offdelays[XConst.HOUSE_P];
                config.HC_A_CanDims = candims[XConst.HOUSE_A];
                config.HC_B_CanDims = candims[XConst.HOUSE_B];
                config.HC_C_CanDims = candims[XConst.HOUSE_C];
                config.HC_D_CanDims = candims[XConst.HOUSE_D];
                config.HC_E_CanDims = candims[XConst.HOUSE_E];
                config.HC_F_CanDims = candims[XConst.HOUSE_F];
                config.HC_G_CanDims = candims[XConst.HOUSE_G];
                config.HC_H_CanDims = candims[XConst.HOUSE_H];
                config.HC_I_CanDims = candims[XConst.HOUSE_I];
                config.HC_J_CanDims = candims[XConst.HOUSE_J];
                config.HC_K_CanDims = candims[XConst.HOUSE_K];
                config.HC_L_CanDims = candims[XConst.HOUSE_L];
                config.HC_M_CanDims = candims[XConst.HOUSE_M];
                config.HC_N_CanDims = candims[XConst.HOUSE_N];
                config.HC_O_CanDims = candims[XConst.HOUSE_O];
                config.HC_P_CanDims = candims[XConst.HOUSE_P];

                return config;
            }
            set
            {
                // The incoming object is kept and its arrays are used directly, so every HC_x
                // array in it must be non-null and hold at least 16 entries; the command methods
                // index them by chan - 1 for channels 1 through 16.
                config = value;

                // pass values through to private values
                defaultHC = config.DefaultHC;
                defaultDIM = config.DefaultDIM;
                defaultBRT = config.DefaultBRT;
                offdelays[XConst.HOUSE_A] = config.HC_A_OffDelays;
                offdelays[XConst.HOUSE_B] = config.HC_B_OffDelays;
                offdelays[XConst.HOUSE_C] = config.HC_C_OffDelays;
                offdelays[XConst.HOUSE_D] = config.HC_D_OffDelays;
                offdelays[XConst.HOUSE_E] = config.HC_E_OffDelays;
                offdelays[XConst.HOUSE_F] = config.HC_F_OffDelays;
                offdelays[XConst.HOUSE_G] = config.HC_G_OffDelays;
                offdelays[XConst.HOUSE_H] = config.HC_H_OffDelays;
                offdelays[XConst.HOUSE_I] = config.HC_I_OffDelays;
                offdelays[XConst.HOUSE_J] = config.HC_J_OffDelays;
                offdelays[XConst.HOUSE_K] = config.HC_K_OffDelays;
                offdelays[XConst.HOUSE_L] = config.HC_L_OffDelays;
                offdelays[XConst.HOUSE_M] = config.HC_M_OffDelays;
                offdelays[XConst.HOUSE_N] = config.HC_N_OffDelays;
                offdelays[XConst.HOUSE_O] = config.HC_O_OffDelays;
                offdelays[XConst.HOUSE_P] = config.HC_P_OffDelays;
                candims[XConst.HOUSE_A] = config.HC_A_CanDims;
                candims[XConst.HOUSE_B] = config.HC_B_CanDims;
                candims[XConst.HOUSE_C] = config.HC_C_CanDims;
                candims[XConst.HOUSE_D] = config.HC_D_CanDims;
                candims[XConst.HOUSE_E] = config.HC_E_CanDims;
                candims[XConst.HOUSE_F] = config.HC_F_CanDims;
                candims[XConst.HOUSE_G] = config.HC_G_CanDims;
                candims[XConst.HOUSE_H] = config.HC_H_CanDims;
                candims[XConst.HOUSE_I] = config.HC_I_CanDims;
                candims[XConst.HOUSE_J] = config.HC_J_CanDims;
                candims[XConst.HOUSE_K] = config.HC_K_CanDims;
                candims[XConst.HOUSE_L] = config.HC_L_CanDims;
                candims[XConst.HOUSE_M] = config.HC_M_CanDims;
                candims[XConst.HOUSE_N] = config.HC_N_CanDims;
                candims[XConst.HOUSE_O] = config.HC_O_CanDims;
                candims[XConst.HOUSE_P] = config.HC_P_CanDims;
            }
        }

        /// <summary>Provides access to CM15 status and methods to maintain/access the current status</summary>
        public CM15Stat Status
        {
            get { return status; }
        }

        /// <summary>Adapter connected?</summary>
        public bool Connected
        {
            get { return connected; }
        }

        /// <summary>Number of CM15 adapters attached.</summary>
        public int AdapterCount
        {
            get { return adaptercount; }
        }

        /// <summary>Default House Code for this CM15</summary>
        public int DefaultHC
        {
            get { return defaultHC; }
            set { defaultHC = value; }
        }

        /// <summary>Default percent used for a Device Dim command when the percentage is not specified.</summary>
        public int DefaultDIM
        {
            get { return defaultDIM; }
            set { defaultDIM = value; }
        }

        /// <summary>Default percent used for a Device Bright command when the percentage is not specified.</summary>
        public int DefaultBRT
        {
            get { return defaultBRT; }
            set { defaultBRT = value; }
        }

        /// <summary>Provides access to "CanDims" flags of all devices configured to this CM15.</summary>
        public bool[][] CanDims
        {
            get { return candims; }
        }

        /// <summary>
        /// Defines offdelay time in seconds for all configured devices with HC = A when turning on.
        /// If set to 0 (zero) the device will not automatically turned off after a delay.  If not,
        /// after the device is on for the time defined, the device will automatically be turned off.
        /// </summary>
        public int[] HC_A_OffDelays
        {
            get { return (offdelays[XConst.HOUSE_A]); }
            set { offdelays[XConst.HOUSE_A] = value; }
        }

        /// <summary>
        /// Defines "CanDims" flags (only used in conjunction with dim and bright commands) for all devices with
        /// HC = A when turning on.  If set to true the lighting device can operate with the dim and bright
        /// commands (i.e. appliance modules will not dim properly and attempting to do so has no affect on
        /// the device state).
        /// </summary>
        public bool[] HC_A_CanDims { get { return (candims[XConst.HOUSE_A]); } set { candims[XConst.HOUSE_A] = value; } }

        /// <summary>
        /// Defines OffDelays for all configured devices in HC = B when turning on.  See notes above for HC_A_OffDelays.
        /// </summary>
        public int[] HC_B_OffDelays { get { return (offdelays[XConst.HOUSE_B]); } set { offdelays[XConst.HOUSE_B] = value; } }

        /// <summary>
        /// Defines "CanDims" flags for all configured devices in HC = B when turning on.  See notes above for HC_A_CanDims.
        /// </summary>
        public bool[] HC_B_CanDims { get { return (candims[XConst.HOUSE_B]); } set { candims[XConst.HOUSE_B] = value; } }

        /// <summary>
        /// Defines OffDelays for all configured devices in HC = C when turning on.  See notes above for HC_A_OffDelays.
        /// </summary>
        public int[] HC_C_OffDelays { get { return (offdelays[XConst.HOUSE_C]); } set { offdelays[XConst.HOUSE_C] = value; } }

        /// <summary>
        /// Defines "CanDims" flags for all configured devices in HC = C when turning on.  See notes above for HC_A_CanDims.
        /// </summary>
        public bool[] HC_C_CanDims { get { return (candims[XConst.HOUSE_C]); } set { candims[XConst.HOUSE_C] = value; } }

        /// <summary>
        /// Defines OffDelays for all configured devices in HC = D when turning on.  See notes above for HC_A_OffDelays.
        /// </summary>
        public int[] HC_D_OffDelays { get { return (offdelays[XConst.HOUSE_D]); } set { offdelays[XConst.HOUSE_D] = value; } }

        /// <summary>
        /// Defines "CanDims" flags for all configured devices in HC = D when turning on.  See notes above for HC_A_CanDims.
        /// </summary>
        public bool[] HC_D_CanDims { get { return (candims[XConst.HOUSE_D]); } set { candims[XConst.HOUSE_D] = value; } }

        /// <summary>
        /// Defines OffDelays for all configured devices in HC = E when turning on.  See notes above for HC_A_OffDelays.
        /// </summary>
        public int[] HC_E_OffDelays { get { return (offdelays[XConst.HOUSE_E]); } set { offdelays[XConst.HOUSE_E] = value; } }

        /// <summary>
        /// Defines "CanDims" flags for all configured devices in HC = E when turning on.  See notes above for HC_A_CanDims.
        /// </summary>
        public bool[] HC_E_CanDims { get { return (candims[XConst.HOUSE_E]); } set { candims[XConst.HOUSE_E] = value; } }

        /// <summary>
        /// Defines OffDelays for all configured devices in HC = F when turning on.  See notes above for HC_A_OffDelays.
        /// </summary>
        public int[] HC_F_OffDelays { get { return (offdelays[XConst.HOUSE_F]); } set { offdelays[XConst.HOUSE_F] = value; } }

        /// <summary>
        /// Defines "CanDims" flags for all configured devices in HC = F when turning on.  See notes above for HC_A_CanDims.
        /// </summary>
        public bool[] HC_F_CanDims { get { return (candims[XConst.HOUSE_F]); } set { candims[XConst.HOUSE_F] = value; } }

        /// <summary>
        /// Defines OffDelays for all configured devices in HC = G when turning on.  See notes above for HC_A_OffDelays.
        /// </summary>
        public int[] HC_G_OffDelays { get { return (offdelays[XConst.HOUSE_G]); } set { offdelays[XConst.HOUSE_G] = value; } }

        /// <summary>
        /// Defines "CanDims" flags for all configured devices in HC = G when turning on.  See notes above for HC_A_CanDims.
        /// </summary>
        public bool[] HC_G_CanDims { get { return (candims[XConst.HOUSE_G]); } set { candims[XConst.HOUSE_G] = value; } }

        /// <summary>
        /// Defines OffDelays for all configured devices in HC = H when turning on.  See notes above for HC_A_OffDelays.
        /// </summary>
        public int[] HC_H_OffDelays { get { return (offdelays[XConst.HOUSE_H]); } set { offdelays[XConst.HOUSE_H] = value; } }

        /// <summary>
        /// Defines "CanDims" flags for all configured devices in HC = H when turning on.  See notes above for HC_A_CanDims.
        /// </summary>
        public bool[] HC_H_CanDims { get { return (candims[XConst.HOUSE_H]); } set { candims[XConst.HOUSE_H] = value; } }

        /// <summary>
        /// Defines OffDelays for all configured devices in HC = I when turning on.  See notes above for HC_A_OffDelays.
        /// </summary>
        public int[] HC_I_OffDelays { get { return (offdelays[XConst.HOUSE_I]); } set { offdelays[XConst.HOUSE_I] = value; } }

        /// <summary>
        /// Defines "CanDims" flags for all configured devices in HC = I when turning on.  See notes above for HC_A_CanDims.
        /// </summary>
        public bool[] HC_I_CanDims { get { return (candims[XConst.HOUSE_I]); } set { candims[XConst.HOUSE_I] = value; } }

        /// <summary>
        /// Defines OffDelays for all configured devices in HC = J when turning on.  See notes above for HC_A_OffDelays.
        /// </summary>
        public int[] HC_J_OffDelays { get { return (offdelays[XConst.HOUSE_J]); } set { offdelays[XConst.HOUSE_J] = value; } }

        /// <summary>
        /// Defines "CanDims" flags for all configured devices in HC = J when turning on.  See notes above for HC_A_CanDims.
        /// </summary>
        public bool[] HC_J_CanDims { get { return (candims[XConst.HOUSE_J]); } set { candims[XConst.HOUSE_J] = value; } }

        /// <summary>
        /// Defines OffDelays for all configured devices in HC = K when turning on.  See notes above for HC_A_OffDelays.
        /// </summary>
        public int[] HC_K_OffDelays { get { return (offdelays[XConst.HOUSE_K]); } set { offdelays[XConst.HOUSE_K] = value; } }

        /// <summary>
        /// Defines "CanDims" flags for all configured devices in HC = K when turning on.  See notes above for HC_A_CanDims.
        /// </summary>
        public bool[] HC_K_CanDims { get { return (candims[XConst.HOUSE_K]); } set { candims[XConst.HOUSE_K] = value; } }

        /// <summary>
        /// Defines OffDelays for all configured devices in HC = L when turning on.  See notes above for HC_A_OffDelays.
        /// </summary>
        public int[] HC_L_OffDelays { get { return (offdelays[XConst.HOUSE_L]); } set { offdelays[XConst.HOUSE_L] = value; } }

        /// <summary>
        /// Defines "CanDims" flags for all configured devices in HC = L when turning on.  See notes above for HC_A_CanDims.
        /// </summary>
        public bool[] HC_L_CanDims { get { return (candims[XConst.HOUSE_L]); } set { candims[XConst.HOUSE_L] = value; } }

        /// <summary>
        /// Defines OffDelays for all configured devices in HC = M when turning on.  See notes above for HC_A_OffDelays.
        /// </summary>
        public int[] HC_M_OffDelays { get { return (offdelays[XConst.HOUSE_M]); } set { offdelays[XConst.HOUSE_M] = value; } }

        /// <summary>
        /// Defines "CanDims" flags for all configured devices in HC = M when turning on.  See notes above for HC_A_CanDims.
        /// </summary>
        public bool[] HC_M_CanDims { get { return (candims[XConst.HOUSE_M]); } set { candims[XConst.HOUSE_M] = value; } }

        /// <summary>
        /// Defines OffDelays for all configured devices in HC = N when turning on.  See notes above for HC_A_OffDelays.
        /// </summary>
        public int[] HC_N_OffDelays { get { return (offdelays[XConst.HOUSE_N]); } set { offdelays[XConst.HOUSE_N] = value; } }

        /// <summary>
        /// Defines "CanDims" flags for all configured devices in HC = N when turning on.  See notes above for HC_A_CanDims.
        /// </summary>
        public bool[] HC_N_CanDims { get { return (candims[XConst.HOUSE_N]); } set { candims[XConst.HOUSE_N] = value; } }

        /// <summary>
        /// Defines OffDelays for all configured devices in HC = O when turning on.  See notes above for HC_A_OffDelays.
        /// </summary>
        public int[] HC_O_OffDelays { get { return (offdelays[XConst.HOUSE_O]); } set { offdelays[XConst.HOUSE_O] = value; } }

        /// <summary>
        /// Defines "CanDims" flags for all configured devices in HC = O when turning on.  See notes above for HC_A_CanDims.
        /// </summary>
        public bool[] HC_O_CanDims { get { return (candims[XConst.HOUSE_O]); } set { candims[XConst.HOUSE_O] = value; } }

        /// <summary>
        /// Defines OffDelays for all configured devices in HC = P when turning on.  See notes above for HC_A_OffDelays.
        /// </summary>
        public int[] HC_P_OffDelays { get { return (offdelays[XConst.HOUSE_P]); } set { offdelays[XConst.HOUSE_P] = value; } }

        /// <summary>
        /// Defines "CanDims" flags for all configured devices in HC = P when turning on.  See notes above for HC_A_CanDims.
        /// </summary>
        public bool[] HC_P_CanDims { get { return (candims[XConst.HOUSE_P]); } set { candims[XConst.HOUSE_P] = value; } }

        /// <summary>Provides house wide all light units off (0xX+14) command.</summary>
        public void AllUnitsOFF(int hc)
        {
            // Every send holds this mutex so that commands from the UI and from the off-delay
            // timer threads never overlap on the adapter.
            mutCM15.WaitOne();
            try
            {
                // Send CM15 command
                aHomeObj.SendAction("sendplc", XConst.HCODES_I[hc] + "1 allunitsoff", null, null);

                // update offdelay timers
                for (int chan = 1; chan <= 16; chan++)
                    StopDeviceTimer(hc, chan);

                // log command functionality
                XMain._sentLog.AddTextAndTime = XConst.HCODES_I[hc] + "-All Units Off";
            }
            finally
            {
                mutCM15.ReleaseMutex();
            }
        }

        /// <summary>Provides house wide all lights on (0xX+13) command.</summary>
        public void AllLightsOn(int hc)
        {
            mutCM15.WaitOne();
            try
            {
                // Send CM15 command
                aHomeObj.SendAction("sendplc", XConst.HCODES_I[hc] + "1 alllightson", null, null);

                // update offdelay timers for lights that can dim
                for (int chan = 1; chan <= 16; chan++)
                {
                    // Only units flagged as dimmable are treated as lights, so only they get an
                    // off-delay timer; appliance units do not respond to all-lights-on. A null
                    // CanDims array for this house code throws here.
                    if (CanDims[hc][chan-1])
                        StartDeviceTimer(hc, chan);
                }

                // log command functionality
                XMain._sentLog.AddTextAndTime = XConst.HCODES_I[hc] + "-All Lights On";
            }
            finally
            {
                mutCM15.ReleaseMutex();
            }
        }

        /// <summary>Provides device specific on (0xX+9) command.</summary>
        public void TurnDeviceON(int hc, int chan)
        {
            mutCM15.WaitOne();
            try
            {
                // Send CM15 command
                aHomeObj.SendAction("sendplc", XConst.HCODES_I[hc] + chan.ToString() + " on", null, null);

                // update offdelay timer
                StartDeviceTimer(hc, chan);

                // log command functionality
                XMain._sentLog.AddTextAndTime = XConst.HCODES_I[hc] + chan.ToString() + "-On";
            }
            finally
            {
                mutCM15.ReleaseMutex();
            }
        }

        /// <summary>Provides device specific off (0xX+1) command.</summary>
        public void TurnDeviceOFF(int hc, int chan)
        {
            mutCM15.WaitOne();
            try
            {
                // Send CM15 command
                aHomeObj.SendAction("sendplc", XConst.HCODES_I[hc] + chan.ToString() + " off", null, null);

                // update offdelay timer
                StopDeviceTimer(hc, chan);

                // log command functionality
                XMain._sentLog.AddTextAndTime = XConst.HCODES_I[hc] + chan.ToString() + "-Off";
            }
            finally
            {
                mutCM15.ReleaseMutex();
            }
        }

        /// <summary>Provides device specific dim (0xX+5), if and only if the device is configured to allow dim/bright control, command.</summary>
        public void DIMDeviceByPcnt(int hc, int chan, int dimpcnt)
        {
            // Non-dimmable units are skipped silently: nothing is sent, logged or timed. chan is
            // one-based, so chan 0 or above 16 throws IndexOutOfRangeException before the mutex is
            // taken.
            if (candims[hc][chan - 1])
            {
                mutCM15.WaitOne();
                try
                {
                    // Send CM15 command
                    aHomeObj.SendAction("sendplc", XConst.HCODES_I[hc] + chan.ToString() + " dim " + dimpcnt.ToString(), null, null);

                    // update offdelay timer
                    StartDeviceTimer(hc, chan);

                    // log command functionality
                    XMain._sentLog.AddTextAndTime = XConst.HCODES_I[hc] + chan.ToString() + "-Dim " + dimpcnt.ToString() + "%";
                }
                finally
                {
                    mutCM15.ReleaseMutex();
                }
            }
        }

        /// <summary>Provides device specific bright (0xX+6), if and only if the device is configured to allow dim/bright control, command.</summary>
        public void BRTDeviceByPcnt(int hc, int chan, int brtpcnt)
        {
            // Same rule as dimming: only units flagged in candims get the bright command, with no
            // feedback otherwise.
            if (candims[hc][chan - 1])
            {
                mutCM15.WaitOne();
                try
                {
                    // Send CM15 command
                    aHomeObj.SendAction("sendplc", XConst.HCODES_I[hc] + chan.ToString() + " bright " + brtpcnt.ToString(), null, null);

                    // update offdelay timer
                    StartDeviceTimer(hc, chan);

                    // log command functionality
                    XMain._sentLog.AddTextAndTime = XConst.HCODES_I[hc] + chan.ToString() + "-Bright " + brtpcnt.ToString() + "%";
                }
                finally
                {
                    mutCM15.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// Handles all received messages from the ActiveHome control program.  This includes the command codes used
        /// for dortarel but also non-dortarel error codes (adapter plugged in, adapter disconnected, etc.)
        /// </summary>
        private void aHomeObj__IActiveHomeEvents_Event_RecvAction(object bszAction, object bszParm1, object bszParm2, object bszParm3, object bszParm4,
                                                           object bszParm5, object bszReserved)
        {
            // always process
            if ((string)bszAction == "RecvPlc")
            {
                // parse HC and Index
                string hc = ((string)bszParm1).Substring(0, 1).ToUpperInvariant();
                // IndexOf returns -1 for a letter not found in HCODES_I, and that -1 is passed on
                // to UpdateStatus unchecked.
                int hcindex = Array.IndexOf(XConst.HCODES_I, hc);
                string idx = ((string)bszParm1).Substring(1);
                // Convert.ToInt32 throws FormatException if the text after the letter is not a
                // number, and this handler does not catch it.
                int chan = Convert.ToInt32(idx);

                // Received codes only update the status and the log; they do not start or stop the
                // off-delay timers. The function code passed to UpdateStatus identifies the received
                // command type. Any other function name is ignored.
                switch ((string)bszParm2)
                {
                    case "AllUnitsOff":
                        status.UpdateStatus(hcindex, chan, XConst.FUNCT_ALL_UNITS_OFF);
                        XMain._rcvdLog.AddTextAndTime = hc + "-All Units Off";
                        break;
                    case "AllLightsOn":
                        status.UpdateStatus(hcindex, chan, XConst.FUNCT_ALL_LIGHTS_ON);
                        XMain._rcvdLog.AddTextAndTime = hc + "-All Lights On";
                        break;
                    case "On":
                        status.UpdateStatus(hcindex, chan, XConst.FUNCT_ON);
                        XMain._rcvdLog.AddTextAndTime = hc + chan.ToString() + "-On";
                        break;
                    case "Off":
                        status.UpdateStatus(hcindex, chan, XConst.FUNCT_OFF);
                        XMain._rcvdLog.AddTextAndTime = hc + chan.ToString() + "-Off";
                        break;
                    case "Dim":
                        status.UpdateStatus(hcindex, chan, XConst.FUNCT_DIM);
                        XMain._rcvdLog.AddTextAndTime = hc + chan.ToString() + "-Dim " + bszParm3 + "%";
                        break;
                    case "Bright":
                        status.UpdateStatus(hcindex, chan, XConst.FUNCT_BRIGHT);
                        XMain._rcvdLog.AddTextAndTime = hc + chan.ToString() + "-Bright " + bszParm3 + "%";
                        break;
                }
            }

            // Check for adapter being plugged in, unplugged or disconnected from computer
            if ((string)bszAction == "recvrf" && (string)bszParm1 == "a6")
            {
                FindAdapters();

                if ((string)bszParm2 == "DeviceStop")
                    XMain._rcvdLog.AddTextAndTime = "> Adapter Unplugged <";
                else
                    XMain._rcvdLog.AddTextAndTime = "> Adapter Plugged In <";

                // notify listeners of the adapter change, if any (none while the configuration window is closed)
                if (AdapterChangedEvent != null)
                    AdapterChangedEvent();
            }
        }

        /// <summary>Asks the adapter driver whether, and how many, adapters are connected.</summary>
        private void FindAdapters()
        {
            X10InterfaceClass x10Intrfc = new X10InterfaceClass();
            // The adapter counts as connected only if both adapter types queried here report
            // at least one present.
            connected = (x10Intrfc.GetAdaptersPresent(1) > 0) && (x10Intrfc.GetAdaptersPresent(6) > 0);
            // The reported count is the lower of the two queries, so it stays 0 unless both
            // report an adapter.
            adaptercount = Math.Min(x10Intrfc.GetAdaptersPresent(1), x10Intrfc.GetAdaptersPresent(6));
            // The helper COM object is released at once so it does not hold the adapter
            // library open.
            Marshal.ReleaseComObject(x10Intrfc);
        }

        /// <summary>
        /// Starts up device specific OFF-delay timer (if configured as such where the timeout value is non-zero) after received or sent unit ON code.
        /// </summary>
        private void StartDeviceTimer(int hc, int chan)
        {
            // A delay of zero or less means the unit is never switched off automatically, and any
            // timer already running for it is left as it is.
            if (offdelays[hc][chan - 1] > 0)
            {
                // The delay is kept in seconds and converted to milliseconds, for example 90 s
                // gives an Interval of 90000. Delays above int.MaxValue / 1000 (about 24.8 days)
                // overflow.
                offTimers[hc, chan - 1].Interval = 1000 * offdelays[hc][chan - 1];
                offTimers[hc, chan - 1].Start();
            }
        }

        /// <summary>
        /// Stops a device specific OFF-delay timer after received or sent unit OFF code.
        /// </summary>
        private void StopDeviceTimer(int hc, int chan)
        {
            // Stopping a timer that is not running does nothing, so this can be called for every
            // unit without checking.
            offTimers[hc, chan - 1].Stop();
        }

        /// <summary> Internal timer off delay thread handling.  For all timeouts, just send OFF command. </summary>
        private void offTmrHC_A_Elapsed(System.Object sender, System.Timers.ElapsedEventArgs e)
        {
            // Each house code has its own handler, so only the unit index has to be found from the
            // sender.
            int hc = XConst.HOUSE_A;
            int chan = 0;

            // determine which channel timer is running
            for (int i = 1; i <= 16; i++)
            {
                // The sender is matched by reference against the 16 timers of this house code;
                // chan stays 0 if the timer belongs elsewhere, and nothing is sent then.
                if (Object.ReferenceEquals(sender, offTimers[hc, i - 1]))
                {
                    chan = i;
                    break;
                }
            }

            if (chan > 0)
                TurnDeviceOFF(hc, chan);
        }

        /// <summary> Internal timer off delay thread handling.  For all timeouts, just send OFF command. </summary>
        private void offTmrHC_B_Elapsed(System.Object sender, System.Timers.ElapsedEventArgs e)
        {
            int hc = XConst.HOUSE_B;
            int chan = 0;

            // determine which channel timer is running
            for (int i = 1; i <= 16; i++)
            {
                if (Object.ReferenceEquals(sender, offTimers[hc, i - 1]))
                {
                    chan = i;
                    break;
                }
            }

            if (chan > 0)
                TurnDeviceOFF(hc, chan);
        }

        /// <summary> Internal timer off delay thread handling.  For all timeouts, just send OFF command. </summary>
        private void offTmrHC_C_Elapsed(System.Object sender, System.Timers.ElapsedEventArgs e)
        {
            int hc = XConst.HOUSE_C;
            int chan = 0;

            // determine which channel timer is running
            for (int i = 1; i <= 16; i++)
            {
                if (Object.ReferenceEquals(sender, offTimers[hc, i - 1]))
                {
                    chan = i;
                    break;
                }
            }

            if (chan > 0)
                TurnDeviceOFF(hc, chan);
        }

        /// <summary> Internal timer off delay thread handling.  For all timeouts, just send OFF command. </summary>
        private void offTmrHC_D_Elapsed(System.Object sender, System.Timers.ElapsedEventArgs e)
        {
            int hc = XConst.HOUSE_D;
            int chan = 0;

            // determine which channel timer is running
            for (int i = 1; i <= 16; i++)
            {
                if (Object.ReferenceEquals(sender, offTimers[hc, i - 1]))
                {
                    chan = i;
                    break;
                }
            }

            if (chan > 0)
                TurnDeviceOFF(hc, chan);
        }

        /// <summary> Internal timer off delay thread handling.  For all timeouts, just send OFF command. </summary>
        private void offTmrHC_E_Elapsed(System.Object sender, System.Timers.ElapsedEventArgs e)
        {
            int hc = XConst.HOUSE_E;
            int chan = 0;

            // determine which channel timer is running
            for (int i = 1; i <= 16; i++)
            {
                if (Object.ReferenceEquals(sender, offTimers[hc, i - 1]))
                {
                    chan = i;
                    break;
                }
            }

            if (chan > 0)
                TurnDeviceOFF(hc, chan);
        }

        /// <summary> Internal timer off delay thread handling.  For all timeouts, just send OFF command. </summary>
        private void offTmrHC_F_Elapsed(System.Object sender, System.Timers.ElapsedEventArgs e)
        {
            int hc = XConst.HOUSE_F;
            int chan = 0;

            // determine which channel timer is running
            for (int i = 1; i <= 16; i++)
            {
                if (Object.ReferenceEquals(sender, offTimers[hc, i - 1]))
                {
                    chan = i;
                    break;
                }
            }

            if (chan > 0)
                TurnDeviceOFF(hc, chan);
        }

        /// <summary> Internal timer off delay thread handling.  For all timeouts, just send OFF command. </summary>
        private void offTmrHC_G_Elapsed(System.Object sender, System.Timers.ElapsedEventArgs e)
        {
            int hc = XConst.HOUSE_G;
            int chan = 0;

            // determine which channel timer is running
            for (int i = 1; i <= 16; i++)
            {
                if (Object.ReferenceEquals(sender, offTimers[hc, i - 1]))
                {
                    chan = i;
                    break;
                }
            }

            if (chan > 0)
                TurnDeviceOFF(hc, chan);
        }

        /// <summary> Internal timer off delay thread handling.  For all timeouts, just send OFF command. </summary>
        private void offTmrHC_H_Elapsed(System.Object sender, System.Timers.ElapsedEventArgs e)
        {
            int hc = XConst.HOUSE_H;
            int chan = 0;

            // determine which channel timer is running
            for (int i = 1; i <= 16; i++)
            {
                if (Object.ReferenceEquals(sender, offTimers[hc, i - 1]))
                {
                    chan = i;
                    break;
                }
            }

            if (chan > 0)
                TurnDeviceOFF(hc, chan);
        }

        /// <summary> Internal timer off delay thread handling.  For all timeouts, just send OFF command. </summary>
        private void offTmrHC_I_Elapsed(System.Object sender, System.Timers.ElapsedEventArgs e)
        {
            int hc = XConst.HOUSE_I;
            int chan = 0;

            // determine which channel timer is running
            for (int i = 1; i <= 16; i++)
            {
                if (Object.ReferenceEquals(sender, offTimers[hc, i - 1]))
                {
                    chan = i;
                    break;
                }
            }

            if (chan > 0)
                TurnDeviceOFF(hc, chan);
        }

        /// <summary> Internal timer off delay thread handling.  For all timeouts, just send OFF command. </summary>
        private void offTmrHC_J_Elapsed(System.Object sender, System.Timers.ElapsedEventArgs e)
        {
            int hc = XConst.HOUSE_J;
            int chan = 0;

            // determine which channel timer is running
            for (int i = 1; i <= 16; i++)
            {
                if (Object.ReferenceEquals(sender, offTimers[hc, i - 1]))
                {
                    chan = i;
                    break;
                }
            }

            if (chan > 0)
                TurnDeviceOFF(hc, chan);
        }

        /// <summary> Internal timer off delay thread handling.  For all timeouts, just send OFF command. </summary>
        private void offTmrHC_K_Elapsed(System.Object sender, System.Timers.ElapsedEventArgs e)
        {
            int hc = XConst.HOUSE_K;
            int chan = 0;

            // determine which channel timer is running
            for (int i = 1; i <= 16; i++)
            {
                if (Object.ReferenceEquals(sender, offTimers[hc, i - 1]))
                {
                    chan = i;
                    break;
                }
            }

            if (chan > 0)
                TurnDeviceOFF(hc, chan);
        }

        /// <summary> Internal timer off delay thread handling.  For all timeouts, just send OFF command. </summary>
        private void offTmrHC_L_Elapsed(System.Object sender, System.Timers.ElapsedEventArgs e)
        {
            int hc = XConst.HOUSE_L;
            int chan = 0;

            // determine which channel timer is running
            for (int i = 1; i <= 16; i++)
            {
                if (Object.ReferenceEquals(sender, offTimers[hc, i - 1]))
                {
                    chan = i;
                    break;
                }
            }

            if (chan > 0)
                TurnDeviceOFF(hc, chan);
        }

        /// <summary> Internal timer off delay thread handling.  For all timeouts, just send OFF command. </summary>
        private void offTmrHC_M_Elapsed(System.Object sender, System.Timers.ElapsedEventArgs e)
        {
            int hc = XConst.HOUSE_M;
            int chan = 0;

            // determine which channel timer is running
            for (int i = 1; i <= 16; i++)
            {
                if (Object.ReferenceEquals(sender, offTimers[hc, i - 1]))
                {
                    chan = i;
                    break;
                }
            }

            if (chan > 0)
                TurnDeviceOFF(hc, chan);
        }

        /// <summary> Internal timer off delay thread handling.  For all timeouts, just send OFF command. </summary>
        private void offTmrHC_N_Elapsed(System.Object sender, System.Timers.ElapsedEventArgs e)
        {
            int hc = XConst.HOUSE_N;
            int chan = 0;

            // determine which channel timer is running
            for (int i = 1; i <= 16; i++)
            {
                if (Object.ReferenceEquals(sender, offTimers[hc, i - 1]))
                {
                    chan = i;
                    break;
                }
            }

            if (chan > 0)
                TurnDeviceOFF(hc, chan);
        }

        /// <summary> Internal timer off delay thread handling.  For all timeouts, just send OFF command. </summary>
        private void offTmrHC_O_Elapsed(System.Object sender, System.Timers.ElapsedEventArgs e)
        {
            int hc = XConst.HOUSE_O;
            int chan = 0;

            // determine which channel timer is running
            for (int i = 1; i <= 16; i++)
            {
                if (Object.ReferenceEquals(sender, offTimers[hc, i - 1]))
                {
                    chan = i;
                    break;
                }
            }

            if (chan > 0)
                TurnDeviceOFF(hc, chan);
        }

        /// <summary> Internal timer off delay thread handling.  For all timeouts, just send OFF command. </summary>
        private void offTmrHC_P_Elapsed(System.Object sender, System.Timers.ElapsedEventArgs e)
        {
            int hc = XConst.HOUSE_P;
            int chan = 0;

            // determine which channel timer is running
            for (int i = 1; i <= 16; i++)
            {
                if (Object.ReferenceEquals(sender, offTimers[hc, i - 1]))
                {
                    chan = i;
                    break;
                }
            }

            if (chan > 0)
                TurnDeviceOFF(hc, chan);
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">See <see cref="IDisposable"/> pattern description.</param>
        private void Dispose(bool disposing)
        {
            // The disposed flag makes repeated Dispose calls do nothing after the first.
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Release all managed resources
                    foreach (Timer offTimer in offTimers)
                        offTimer.Dispose();
                    offdelays = null;
                    offTimers = null;
                }
            }

            disposed = true;
        }
    }
}
