// Stand-in for the adapter's control program (its COM library ActiveHomeScriptLib), which cannot
// be had here. It keeps the on/off state of simulated powerline units and raises RecvAction when a
// test simulates a code arriving or the adapter being unplugged or plugged in.
using System;
using System.Runtime.InteropServices;

namespace ActiveHomeScriptLib
{
    public delegate void _IActiveHomeEvents_RecvActionEventHandler(object bszAction, object bszParm1, object bszParm2, object bszParm3, object bszParm4, object bszParm5, object bszReserved);

    /// <summary>
    /// Empty COM class, so that Marshal.ReleaseComObject accepts an ActiveHomeClass. Its
    /// constructor is served by the C stand-in stubs/ole32.
    /// </summary>
    [ComImport, Guid("8CB87ED6-4B2E-4F0C-A7B5-0B5E3F2A9C11")]
    public class ActiveHomeComObject
    {
    }

    public class ActiveHomeClass : ActiveHomeComObject
    {
        // The units' state lives on the powerline, not in one control object: bit n of units[h]
        // is unit n+1 of house code h (A = 0).
        private static readonly int[] units = new int[16];

        public event _IActiveHomeEvents_RecvActionEventHandler RecvAction;

        /// <summary>
        /// "sendplc" with "A3 on", "A3 off", "A3 dim 20", "A3 bright 20", "A1 allunitsoff" or
        /// "A1 alllightson" switches the units; "queryplc" with "A3 on" returns 1 when A3 is on,
        /// else 0.
        /// </summary>
        public object SendAction(object bszAction, object bstrParam, object vReserved1, object vReserved2)
        {
            string[] words = ((string)bstrParam).ToLowerInvariant().Split(' ');
            int house = words[0][0] - 'a';
            int bit = 1 << (int.Parse(words[0].Substring(1)) - 1);

            lock (units)
            {
                if ((string)bszAction == "queryplc")
                    return (units[house] & bit) != 0 ? 1 : 0;

                switch (words[1])
                {
                    case "on":
                    case "dim":
                    case "bright":
                        units[house] |= bit;
                        break;
                    case "off":
                        units[house] &= ~bit;
                        break;
                    case "allunitsoff":
                        units[house] = 0;
                        break;
                    case "alllightson":
                        units[house] = 0xFFFF;
                        break;
                }
            }
            return 0;
        }

        /// <summary>
        /// Simulates what the control program reports, e.g. ("RecvPlc", "A3", "On") for a code
        /// received from the powerline, or ("recvrf", "a6", "DeviceStop") when the adapter is
        /// unplugged.
        /// </summary>
        public void RaiseRecvAction(object bszAction, object bszParm1, object bszParm2, object bszParm3, object bszParm4, object bszParm5, object bszReserved)
        {
            if (RecvAction != null)
                RecvAction(bszAction, bszParm1, bszParm2, bszParm3, bszParm4, bszParm5, bszReserved);
        }
    }
}
