/*
 * Implements the entry points the camera server host calls to run a CM15 control plugin and serve
 * its web pages. startPlugin must run first: it stores the paths, creates the shared CM15 object,
 * loads its config and, if connected, fills a status bitmap by querying every house code and unit.
 * Web requests reach getHtml, which picks one of four responses: the default page read from disk,
 * a result page after XParsers runs commands, a sub-page file, or a generated 404. The static
 * fields on XMain are the plugin-wide state that XPages and the other classes read. CM15Stat keeps
 * one bit per unit and guards its array with a mutex so that updates and the long startup query
 * never interleave.
 */
using System;
using System.Threading;
using AbelCam;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace CM15Plugin
{
    /// <summary>
    /// The host creates this object and calls it. Instance fields hold license and URL-call state;
    /// the static fields are shared with the rest of the plugin.
    /// </summary>
    public class XMain : IWebPlugin
    {
        private string _owner = "";
        private bool _havelicense = false;
        /// <summary>
        /// Counts getPluginURL calls. It rises from 0 to 1 on the first call and then stays at 1.
        /// </summary>
        private int _getUrlCount = 0;
        private decimal _interfaceversion = 1.0M;

        /// <summary>
        /// Shared device wrapper. It stays null until startPlugin constructs it.
        /// </summary>
        public static CM15 _CM15 = null;
        /// <summary>
        /// Both startPlugin and configurePlugin overwrite these paths with whatever the host
        /// passes.
        /// </summary>
        public static string _configpath;
        public static string _dllpath;
        public static Logger _rcvdLog = null;
        public static Logger _sentLog = null;

        /// <summary>
        /// Both backslashes are included so PageDefault can concatenate it directly: _dllpath +
        /// _folderpath + file gives "&lt;dllpath&gt;\CM15Plugin\abel_CM15.html".
        /// </summary>
        public static string _folderpath = "\\CM15Plugin\\";

        /* Interface methods needed by AbelCam:
         * 
         * decimal interfaceVersion()
         * int startPlugin(string configpath, string dllpath)
         * bool mayStopPlugin()
         * void stopPlugin()
         * void getPluginURL(ref string path, ref int type)
         * void configurePlugin(string configpath, string dllpath)
         * bool requiresLicense()
         * void haveLicense(bool havelicense, string licenseOwner)
         * string getText(string[] parameters)
         * string getHtml(string[] parameters)
         * Image getImage(string[] parameters)
         * string getPluginName()
         * string getPluginDescription()
         * string getPluginDescriptionURL() 
         * string getPluginAuthor() 
         * 
         * AbelCam will refuse to use this plugin if any indicates an unrecoverable error.
         * */

        /// <summary>
        /// Supplies AbelCam with the supported interface version
        /// </summary>
        /// <returns>The supported interface version</returns>
        public decimal interfaceVersion()
        {
            return _interfaceversion;
        }

        /// <summary>
        /// Initialization: Allows AbelCam to set up all things before actual useage
        /// </summary>
        /// <param name="configpath">Path where the plugin should save its configuration</param>
        /// <param name="dllpath">Path to where the plugin .dll resides</param>
        /// <returns>Any value != 0 is interpreted as an error that prevents plugin usage.</returns>
        public int startPlugin(string configpath, string dllpath)
        {
            //Get the EOL, save the config and DLL paths
            string nl = Environment.NewLine;
            

            // The paths are stored before anything else, so the resolver and page code can use
            // them even if startup fails later.
            _configpath = configpath;
            _dllpath = dllpath;
            
            //Handle dll assemblies correctly
            AppDomain currentDomain = AppDomain.CurrentDomain;
            // The handler is attached before CM15 is constructed, so any assembly the runtime
            // cannot locate while creating it is routed through XUtil.asmResolveEventHandler.
            currentDomain.AssemblyResolve += new ResolveEventHandler(XUtil.asmResolveEventHandler);
            
            try
            {
                
                // The catch blocks below turn any exception from here through the logger setup
                // into a return of -1.
                _CM15 = new CM15();

                //Read the config
                _CM15.Config = XUtil.ReadConfig(configpath);

                // A failed connection is only reported to the user. The method still returns 0 and
                // the loggers are still created.
                if (_CM15.Connected)
                // We had success!
                {
                    // More than one adapter produces a warning, but startup continues with the
                    // connected device.
                    if (_CM15.AdapterCount > 1)
                    {
                        MessageBox.Show(Properties.Resources.CMMultiMsg1 + nl + Properties.Resources.CMMultiMsg2, Properties.Resources.CMOpenFailTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    // This runs only when connected, because it sends one query per unit and
                    // blocks until all 256 queries finish.
                    _CM15.Status.InitializeStatus();

                }
                else
                {
                    MessageBox.Show(Properties.Resources.CMOpenFailMsg, Properties.Resources.CMOpenFailTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                
                //Setup the logging classes
                _rcvdLog = new Logger();
                // The loggers are created only when nothing above has thrown.
                _sentLog = new Logger();
            }

            catch (COMException cex)
            {
                // COM and file-not-found failures get the same three-part message, prefixed by the
                // exception type. Each catch then runs XUtil.CloseClean and returns -1, which the
                // host treats as a reason not to use the plugin.
                MessageBox.Show(cex.GetType().ToString() + nl + nl + Properties.Resources.CMDllFailMsg1 + nl
                    + Properties.Resources.CMDllFailMsg2 + nl + Properties.Resources.CMDllFailMsg3, Properties.Resources.CMOpenFailTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                XUtil.CloseClean();
                return -1;
            }

            catch (FileNotFoundException fnf)
            {
                MessageBox.Show(fnf.GetType().ToString() + nl + nl + Properties.Resources.CMDllFailMsg1 + nl
                    + Properties.Resources.CMDllFailMsg2 + nl + Properties.Resources.CMDllFailMsg3, Properties.Resources.CMOpenFailTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                XUtil.CloseClean();
                return -1;
            }

            catch (Exception e)
            {
                // Any other exception shows only its message, then follows the same clean-up and
                // return -1.
                MessageBox.Show(e.Message, Properties.Resources.CMOpenFailTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                XUtil.CloseClean();
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Asks the plugin whether it may be stopped
        /// </summary>
        /// <returns></returns>
        public bool mayStopPlugin()
        {
            // Stopping is refused while the configuration form is visible. The form is raised to
            // the top so the user sees what is holding the plugin open.
            bool okToClose = true;
            if (_cfgForm != null && _cfgForm.Visible)
            {
                _cfgForm.TopMost = true;
                okToClose = false;
            }

            return okToClose;
        }

        /// <summary>
        /// Stops the plugin. Clean-up ...
        /// </summary>
        public void stopPlugin()
        {
            XUtil.CloseClean();
        }

        /// <summary>
        /// Returns an URL to which AbelCam should redirect when pressing the info button connected to the plugin
        /// </summary>
        public void getPluginURL(ref string path, ref int type)
        {

            // The first call returns "/X10CM15" as an HTML page. Because the count stays at 1
            // afterwards, every later call returns an empty path with type None.
            switch (_getUrlCount)
            {

                case 0:
                    path = "/X10CM15";
                    type = (int)WebPluginType.Html;

                    _getUrlCount++;
                    break;
                case 1:
                    path = "";
                    type = (int)WebPluginType.None;
                    break;
            }
        }

        /// <summary>
        /// The one configuration form, reused for as long as it can still be shown.
        /// </summary>
        private XConfigForm _cfgForm = null;

        /// <summary>
        /// Wants the plugin to display its configuration options
        /// </summary>
        /// <param name="configpath">Same path as start</param>
        /// <param name="dllpath">Same path as start</param>
        public void configurePlugin(string configpath, string dllpath)
        {
            _configpath = configpath;
            _dllpath = dllpath;

            bool showing = false;
            // If showing the existing form throws, for example on a form that was closed and
            // disposed, the empty catch swallows it. Since showing is then still false, the
            // finally block creates a new form.
            try
            {
                if (_cfgForm != null)
                {
                    _cfgForm.Show();
                    _cfgForm.BringToFront();
                    showing = true;
                }
            }
            catch { }
            finally
            {
                if (!showing)
                {
                    // The new form receives the license state and owner recorded by haveLicense.
                    _cfgForm = new XConfigForm(_havelicense, _owner);
                    _cfgForm.Show();
                    _cfgForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// The DORTAREL-Cm15 plugin is free, no license checking needed. 
        /// AbelCam will call start the plugin.
        /// </summary>
        /// <returns></returns>
        public bool requiresLicense()
        {
            // Returning false tells the host it need not perform license checks before starting
            // the plugin.
            return false;
        }

        /// <summary>
        /// Supplies the Dll with information about the license state.
        /// 
        /// The DORTAREL-Cm15 plugin is free, no license checking needed.
        /// </summary>
        public void haveLicense(bool havelicense, string licenseOwner)
        {
            // The values are only stored here and handed to a configuration form when one is
            // created.
            _havelicense = havelicense;
            _owner = licenseOwner;
        }

        /// <summary>
        /// Plugin name and homepage
        /// </summary>
        /// <returns></returns>
        public string getPluginName()
        {
            return "DORTAREL-CM15 Web Plugin";
        }

        /// <summary>
        /// Plugin description
        /// </summary>
        public string getPluginDescription()
        {
            return Properties.Resources.PluginDescription;
        }


        /// <summary>
        /// Supplies the link to the online documentation of the plugin.
        /// </summary>
        /// <returns>URL</returns>
        public string getPluginDescriptionURL()
        {
            return "http://plugindocs.example/AbelCam/pluginhelp3.html";
        }

        /// <summary>
        /// Supplies the author of the plugin
        /// </summary>
        /// <returns>Author</returns>
        public string getPluginAuthor()
        {
            return "Plugin Author (aka.Dev) author@plugindocs.example";
        }

        /// <summary>
        /// Supplies the plugin with a text string
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public string getText(string[] parameters)
        {
            // The parameters are ignored, so every call returns the same placeholder line.
            string nl = Environment.NewLine;

            string html = "Nothing here!" + nl;
            return html;
        }

        /// <summary>
        /// Supplies the plugin with an HTML request (and asks for a HTML answer)
        /// </summary>
        /// <param name="parameters">The requested parameters</param>
        /// <returns></returns>
        public string getHtml(string[] parameters)
        {
            string html;

            // parameters[0] is the request path. A bare "/X10CM15" with no other entries gets the
            // default page.
            if (parameters[0] == "/X10CM15" && parameters.Length == 1)
            {
                //Serve a custom static webpage when just navigated here
                html = XPages.PageDefault();
            }
            else
            {
                //Not loading the default page so we'll use the parse the parameters hashcode for instructions               
                string perfmsg = "";
                bool fail = false;
                bool parameterized = false;

                // Only more than two entries count as a parameterized call. With exactly two
                // entries nothing is parsed, and fail stays false.
                if (parameters.Length > 2) // "/X10CM15" + path + params (parameterized call)
                {
                    parameterized = true;
                    //Parse the request parameters and perform any instructions
                    fail = XParsers.ParseAndPerform(parameters, out perfmsg);
                }

                // ParseAndPerform returns true on failure, and its perfmsg text becomes the body
                // of the fail page.
                if (fail)
                {
                    //Serve a custom fail Page 
                    html = XPages.PageFail(perfmsg);
                }
                else
                {
                    //We went smoothly so far...
                    //See if we are loading sub pages (i.e. "http://IP:port/CM15/abel_CM15.html")
                    string path = parameters[0];

                    // The search starts at index 1 to skip the leading slash. For
                    // "/X10CM15/abel_CM15.html" it finds the slash at index 8, so the subpath is
                    // "abel_CM15.html".
                    int slashPos = path.IndexOf("/", 1);

                    if (slashPos > -1) //It's a sub-page request
                    {

                        // Everything after the second slash, including any deeper slashes, is
                        // passed on unchanged.
                        string subpath = path.Substring(slashPos + 1);

                        //Serve a static webpage from the CM15 Plugin folder
                        html = XParsers.ServePageSSI(subpath);

                    }
                    else //It's a request from the "/X10CM15" folder
                    {

                        // With no sub-page, a successful parameterized call gets a success page
                        // showing perfmsg. A request such as "/X10CM15" plus one extra entry gets
                        // the 404 page.
                        if (parameterized)
                        // After successfully performing instructions, serve a custom static webpage as feedback
                        {
                            html = XPages.PageOkay(perfmsg);
                        }
                        else
                        // Tried unsuccessfully to find page and no perform instructions
                        {
                            //Serve a custom 404 Page
                            html = XPages.Page404();
                        }
                    }

                }

            }

            return html;
        }


        /// <summary>
        /// Supplies the plugin with a picture
        /// </summary>
        public Image getImage(string[] parameters)
        {
            // No image is produced, so every call returns null.
            Bitmap image = null;

            return image;
        }

    }


    //Class functions for local use
    public class CM15Stat
    {
        /// <summary>
        /// parent supplies the device object used for queries and the per-unit dimmable flags.
        /// </summary>
        CM15 parent;
        Mutex mutStatus = new Mutex();
        /// <summary>
        /// One int per house code, where bit n stands for unit n+1, so only the low 16 bits are
        /// used.
        /// </summary>
        int[] status = new int[16];

        public CM15Stat(CM15 Parent)
        {
            parent = Parent;
        }

        /// <summary>
        /// This returns the array itself rather than a copy, so callers see later updates as they
        /// happen.
        /// </summary>
        public int[] Status
        {
            get { return status; }
        }

        public void ResetAllStatus()
        // All devices are off
        {
            mutStatus.WaitOne();

            Array.Clear(status, 0, 16);

            mutStatus.ReleaseMutex();
        }

        public void InitializeStatus()
        //Query all devices if they are on and refelct the information in the state throught bit 
        //flags.  This method should only be called at startup since it is extremely time intesive
        {
            // The mutex is held for the whole scan, and the finally block releases it even if a
            // query throws.
            mutStatus.WaitOne();
            try
            {
                //Clear all the bits in the status array.
                Array.Clear(status, 0, 16);

                //Loops through all 256 (16 Housecodes * 16 indexes) DORTAREL codes and refelcts their status in the status array
                //*Note The methods on this object (XStat) are not to be called again untill this function has completed.
                for (int h = 0; h < 16; h++) // Main Loop: HouseCodes
                {

                    // Units are numbered 1 to 16 in the query text but 0 to 15 in the bits. For
                    // example, unit 3 reporting on sets bit 2 of status[h].
                    for (int i = 1; i <= 16; i++) // Submain: Index
                    {
                        //Loop through all 16 indexes
                        //Query each and see if it is on
                        string code2DORTAREL = XConst.HCODES_I[h] + i.ToString() + " on";
                        // The query result is cast to int, and any positive value is taken to mean
                        // the unit is on.
                        int state = (int)parent.aHomeObj.SendAction("queryplc", code2DORTAREL, null, null);

                        //Test the results from ActiveHome, if is on update our status array.
                        if (0 < state)
                        {
                            XDefs.SET_BIT(ref status[h], i - 1);  // Offset our index so it matches our bits.
                        }
                        //if (state <= 0), do nothing, bit is already cleared

                    }

                }
            }
            finally
            {
                mutStatus.ReleaseMutex();
            }
        }

        /// <summary>
        /// hc is a zero-based house-code index, while ch arrives 1-based and is shifted to 0-based
        /// before use.
        /// </summary>
        public void UpdateStatus(int hc, int ch, int cmd)
        //Use this method to update individual light status's
        {
            //Collect the channels of the House Code that are dimmable.
            int smarts = 0;

            int i;
            // Builds a mask of dimmable units from parent.CanDims[hc]. If units 1 and 4 are
            // dimmable, smarts becomes binary 1001, which is 9.
            for (i = 0; i < 16; i++)
            {
                if (parent.CanDims[hc][i])
                {
                    XDefs.SET_BIT(ref smarts, i);
                }
            }

            //Adjust Channel for 0 start (index from 1->0)
            ch--;

            // The mask is built before the mutex is taken, so only the status edit itself is
            // locked.
            mutStatus.WaitOne(); //Make sure no one reads the as we edit it

            switch (cmd)   //Tells what to do
            {
                // Clears every unit bit for the house code at once.
                case XConst.FUNCT_ALL_UNITS_OFF:
                    //xcsAllUnitsOff
                    //Turn off all the units in the House Code.
                    status[hc] = 0;
                    break;
                // Only dimmable units are turned on. A status of binary 0010 combined with smarts
                // 1001 becomes 1011.
                case XConst.FUNCT_ALL_LIGHTS_ON:
                    //xcsAllLightOn
                    //Turn on all the lights in the House Code.
                    status[hc] |= smarts; //Bitwise OR operator (turn on only the ones we know are dimmable)
                    break;
                case XConst.FUNCT_ON:
                    //xcsOn
                    //Turn on only that one light
                    XDefs.SET_BIT(ref status[hc], ch);
                    break;
                case XConst.FUNCT_OFF:
                    //xcsOff
                    //Turn off just that one
                    XDefs.CLR_BIT(ref status[hc], ch);
                    break;
                // Dim and bright can only mark a dimmable unit as on. They never clear a bit.
                case XConst.FUNCT_DIM:
                    //Mark the channel on if it is hardware dimmable
                    if (XDefs.TEST_BIT(smarts, ch)) //If the channel is hardware dimmable
                    {
                        XDefs.SET_BIT(ref status[hc], ch);
                    }
                    break;
                case XConst.FUNCT_BRIGHT:
                    //Mark the channel on if it is hardware dimmable
                    if (XDefs.TEST_BIT(smarts, ch))
                    {
                        XDefs.SET_BIT(ref status[hc], ch);
                    }
                    break;
                // An unrecognized command releases the mutex and leaves the status unchanged.
                default:
                    mutStatus.ReleaseMutex();
                    return;
            }

            mutStatus.ReleaseMutex();
        }

    } //EO CM15Stat



    /// <summary>
    /// Builds every HTML response the plugin returns, either read from the plugin folder or
    /// assembled from fixed markup.
    /// </summary>
    public static class XPages
    {
        static string nl = Environment.NewLine;

        public static string PageDefault()
        {
            // The path is built from the static _dllpath, so it depends on startPlugin or
            // configurePlugin having set it. If the file is missing, the 404 page is returned
            // instead.
            string path = XMain._dllpath + XMain._folderpath + "abel_CM15.html";
            if (!File.Exists(path))
                return Page404();


            //Read the file
            StreamReader sr = new StreamReader(path);
            // The whole file is returned as-is, without the SSI processing used for sub-pages.
            string str = sr.ReadToEnd();
            sr.Close();
            sr.Dispose();

            return str;
        }

        public static string Page404()
        {
            // Fixed markup shared by the missing-file case and by unmatched requests.
            string html = "<html>" + nl +
                          "<head>" + nl +
                          "<title>CM15 Plugin - 404 Error</title>" + nl +
                          "</head>" + nl +
                          "<body>" + nl +
                          "<h2>From CM15 Plugin:</h2>" + nl +
                          "<b>404 - Requested Page Does Not Exist</b>" + nl +
                          "</body>" + nl +
                          "</html>" + nl;
            return html;
        }

        public static string PageOkay(string msg)
        {
            // The message is placed inside bold tags unchanged.
            string html = "<html>" + nl +
                          "<head>" + nl +
                          "<title>CM15 Plugin  - Success</title>" + nl +
                          "</head>" + nl +
                          "<body>" + nl +
                          "<b>" + msg + "</b>" + nl +
                          "</body>" + nl +
                          "</html>" + nl;
            return html;
        }

        public static string PageFail(string msg)
        {
            // Same layout as PageOkay, differing only in its title.
            string html = "<html>" + nl +
                          "<head>" + nl +
                          "<title>CM15 Plugin  - Error</title>" + nl +
                          "</head>" + nl +
                          "<body>" + nl +
                          "<b>" + msg + "</b>" + nl +
                          "</body>" + nl +
                          "</html>" + nl;
            return html;
        }



    }


}
