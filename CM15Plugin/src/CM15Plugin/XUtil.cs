/*
 * Stores the CM15 configuration as indented UTF-8 XML in an X10CM15 subfolder of a given path and
 * reads it back, loads referenced assemblies from the plugin's folder, and shuts down the shared
 * CM15 object and log windows. Read and save errors are shown in a message box and then swallowed,
 * so callers never see an exception.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml;
using System.Text;
using System.Reflection;
using System.IO;
using CM15Plugin.Properties;

namespace CM15Plugin
{
    internal static class XUtil
    {
        public static CMConfig ReadConfig(string cfgPath)
        {
            CMConfig cfg = new CMConfig();
            // The folder is joined by plain concatenation, so cfgPath should not end with a
            // backslash.
            string xmlFileName = cfgPath+"\\X10CM15\\config.xml";

            if (File.Exists(xmlFileName))
            {
                FileStream cfgStream = null;
                System.Xml.Serialization.XmlSerializer ser = null;

                try
                {
                    ser = new XmlSerializer(cfg.GetType());
                    cfgStream = new FileStream(xmlFileName, FileMode.Open, FileAccess.Read);

                    // If deserializing throws, cfg keeps the default built above, so the caller
                    // still gets a usable configuration.
                    cfg = (CMConfig)ser.Deserialize(cfgStream);
                }
                catch (Exception e)
                {
                    String NL = Environment.NewLine;
                    MessageBox.Show(Resources.ConfigReadErrorMsg+ NL + NL+ "{"+e.Message+"}", Resources.ConfigReadErrorMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // eat it
                }
                finally
                {
                    if (cfgStream != null)
                        cfgStream.Dispose();
                }
            }

            // A missing file also returns the defaults.
            return cfg;
        }

        public static void saveConfig(CMConfig cfgObject, String CfgPath)
        {
            // Only the local copy of the path changes; the caller's string is untouched.
            CfgPath += "\\X10CM15";
            string xmlFileName = CfgPath + "\\config.xml";
            XmlTextWriter tw = null;
            XmlSerializer ser = null;

            try
            {
                // if folder missing, create it
                if (!Directory.Exists(CfgPath))
                {
                    Directory.CreateDirectory(CfgPath);
                }

                ser = new XmlSerializer(typeof(CMConfig));
                // An existing config.xml is overwritten, not merged.
                tw = new XmlTextWriter(xmlFileName, Encoding.UTF8);
                tw.Formatting = System.Xml.Formatting.Indented;
                ser.Serialize(tw, cfgObject);
            }
            catch (Exception e)
            {
                String NL = Environment.NewLine;
                MessageBox.Show(Resources.ConfigSaveErrorMsg + NL + NL + "{" + e.Message + "}", Resources.ConfigSaveErrorMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // eat it
            }
            finally
            {
                if (tw != null)
                    tw.Close();
            }
        }

        /// <summary>
        /// Matches the ResolveEventHandler signature and returns null for any name it cannot map,
        /// leaving the load to fail normally.
        /// </summary>
        public static Assembly asmResolveEventHandler(object sender, ResolveEventArgs args)
        {
            AssemblyName[] asmlist = Assembly.GetExecutingAssembly().GetReferencedAssemblies();
            string asmpath = "";

            foreach (AssemblyName asmname in asmlist)
            {
                // Only the simple name before the first comma is compared, so version and public
                // key are ignored. A requested name with no comma is compared whole.
                if (asmname.FullName.Substring(0, asmname.FullName.IndexOf(",")) == args.Name.Split(',')[0])
                {
                    // For a request like "Foo, Version=..." this builds XMain._dllpath +
                    // XMain._folderpath + "Foo.dll".
                    asmpath = XMain._dllpath + XMain._folderpath + args.Name.Split(',')[0] + ".dll";

                    break;
                }
            }

            if (asmpath != "")
                return Assembly.LoadFrom(asmpath);
            else
                return null;
        }

        public static void CloseClean()
        {
            // closing...dispose of objects, if not disposed
            if (XMain._CM15 != null)
            {
                // The CM15 is disposed before the logs because its off-delay timers call
                // TurnDeviceOFF, which writes to the sent log; disposing it first stops those
                // timers.
                XMain._CM15.Dispose();
                XMain._CM15 = null;
            }

            // Close logs, if open
            if (XMain._rcvdLog != null && !XMain._rcvdLog.IsDisposed)
            {
                XMain._rcvdLog.Dispose();
                XMain._rcvdLog = null;
            }
            // The IsDisposed check skips a log window that is already closed, and setting the
            // field to null lets later calls see it is gone.
            if (XMain._sentLog != null && !XMain._sentLog.IsDisposed)
            {
                XMain._sentLog.Dispose();
                XMain._sentLog = null;
            }
        }
    }
}
