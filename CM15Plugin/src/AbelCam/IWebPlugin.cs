/*
 * Declares the calls a camera-server host makes on a web plugin: starting, stopping and
 * configuring it from config and DLL paths, passing license state, returning text, HTML or an
 * image for a string parameter array, and describing itself. WebPluginType names four content
 * kinds with integer values 0 to 3.
 */
using System.Drawing;

namespace AbelCam
{
    // Interface implemented by web plugins of the camera server
    public interface IWebPlugin
    {
        decimal interfaceVersion();
        int startPlugin(string configpath, string dllpath);
        bool mayStopPlugin();
        void stopPlugin();
        /// <summary>
        /// Both arguments are passed by reference, so the plugin writes its path and type into the
        /// caller's variables.
        /// </summary>
        void getPluginURL(ref string path, ref int type);
        void configurePlugin(string configpath, string dllpath);
        bool requiresLicense();
        void haveLicense(bool havelicense, string licenseOwner);
        string getText(string[] parameters);
        string getHtml(string[] parameters);
        Image getImage(string[] parameters);
        string getPluginName();
        string getPluginDescription();
        string getPluginDescriptionURL();
        string getPluginAuthor();
    }

    // Kind of content a plugin URL delivers
    public enum WebPluginType : int
    {
        None = 0,
        Text = 1,
        Html = 2,
        Image = 3,
    }
}
