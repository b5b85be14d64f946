/*
 * xUnit tests drive the CM15 plug-in through the calls its host makes: startPlugin, getHtml,
 * configurePlugin, mayStopPlugin and stopPlugin. A simulated ActiveHomeClass powerline stands in
 * for the hardware. Results are checked through queryplc, the per-house-code status bitmasks and
 * the newest line of the sent and received Logger windows. Every test gets a fresh instance: the
 * constructor resets the environment and the units, Start launches the plug-in on a private config
 * folder, and Dispose closes forms, stops the plug-in and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using ActiveHomeScriptLib;
using CM15Plugin;
using Xunit;

// XMain keeps the running plug-in in static fields.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CM15Plugin.Tests
{
    /// <summary>Each test starts the plug-in as the camera server does and stops it afterwards.</summary>
    public class XMainTests : IDisposable
    {
        private readonly XMain plugin = new XMain();
        /// <summary>
        /// A unique folder per test keeps the config.xml saved by the configuration test from
        /// reaching other tests; Dispose deletes it.
        /// </summary>
        private readonly string configPath = Path.Combine(Path.GetTempPath(), "cm15test-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The plug-in folder, where the status page is read and where CM15Plugin.dll must exist
        /// for the path-escape check.
        /// </summary>
        private readonly string dllPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
        // the simulated powerline, shared by every control object
        private readonly ActiveHomeClass device = new ActiveHomeClass();

        public XMainTests()
        {
            // The received-code test sets this to "0" and then expects AdapterCount 0, so each
            // test restores "1" before starting.
            Environment.SetEnvironmentVariable("CM15_ADAPTERS", "1");
            // The powerline is shared, so units left on by an earlier test are switched off on
            // house codes A to C.
            foreach (string hc in XConstNames)
                device.SendAction("sendplc", hc + "1 allunitsoff", null, null);
        }

        public void Dispose()
        {
            // ToArray copies the list because closing a form changes Application.OpenForms; the
            // config window is closed first because mayStopPlugin is false while it is open.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Close();
            plugin.stopPlugin();
            if (Directory.Exists(configPath))
                Directory.Delete(configPath, true);
        }

        private static readonly string[] XConstNames = { "A", "B", "C" };

        private void Start()
        {
            // startPlugin returns 0 on success, so a failed start fails the test at once.
            Assert.Equal(0, plugin.startPlugin(configPath, dllPath));
        }

        private bool IsOn(string unit)
        {
            return (int)device.SendAction("queryplc", unit + " on", null, null) == 1;
        }

        private static string Newest(Logger log)
        {
            // Lets the Logger window process pending messages before its list is read.
            Application.DoEvents();
            ListBox lines = log.Controls.OfType<ListBox>().Single();
            // Item 0 holds the newest entry; an empty log gives "", which the wrong-command test
            // relies on.
            return lines.Items.Count == 0 ? "" : (string)lines.Items[0];
        }

        private string Get(params string[] parameters)
        {
            // The first parameter is the path, the rest are KEY=VALUE pairs.
            return plugin.getHtml(parameters);
        }

        [Fact]
        public void StartReadsEachUnitFromTheDevice()
        {
            device.SendAction("sendplc", "B5 on", null, null);

            Start();

            Assert.True(XMain._CM15.Connected);
            // Status holds one bitmask per house code with bit unit-1: B5 is index 1, bit 4, value
            // 16.
            Assert.Equal(1 << 4, XMain._CM15.Status.Status[1]);
            Assert.Equal(0, XMain._CM15.Status.Status[0]);
        }

        [Fact]
        public void WebCommandsReachTheDeviceAndTheSentLog()
        {
            Start();
            // CanDims is zero-based, so index 3 is channel 4, which DIM and BRT below need.
            XMain._CM15.HC_A_CanDims[3] = true;

            Assert.Contains("House Code A - Channel 3 - On - OK", Get("/X10CM15", "HC=A", "OP=ON", "CH=3"));
            Assert.True(IsOn("A3"));
            Assert.EndsWith("A3-On", Newest(XMain._sentLog));

            // A lowercase house code is accepted.
            Assert.Contains("Channel 3 - Off - OK", Get("/X10CM15", "HC=a", "OP=OFF", "CH=3"));
            Assert.False(IsOn("A3"));

            Assert.Contains("Channel 4 - Dim By 20% - OK", Get("/X10CM15", "HC=A", "OP=DIM", "CH=4", "PCT=20"));
            Assert.True(IsOn("A4"));
            Assert.EndsWith("A4-Dim 20%", Newest(XMain._sentLog));
            Assert.Contains("Channel 4 - Bright By 30% - OK", Get("/X10CM15", "HC=A", "OP=BRT", "CH=4", "PCT=30"));
            Assert.EndsWith("A4-Bright 30%", Newest(XMain._sentLog));

            // ALL_OFF also clears the dimmed A4; the LTS_ON log entry names only the house code.
            Assert.Contains("House Code A - All Units Off - OK", Get("/X10CM15", "HC=A", "OP=ALL_OFF"));
            Assert.False(IsOn("A4"));
            Assert.Contains("House Code A - All Lights On - OK", Get("/X10CM15", "HC=A", "OP=LTS_ON"));
            Assert.True(IsOn("A4"));
            Assert.EndsWith("A-All Lights On", Newest(XMain._sentLog));
        }

        /// <summary>
        /// Each row gives the expected message, then the parameters: PCT=3 is below 5, "OP" has no
        /// '=', LTS_OFF is not accepted, and channel 5 was never made dimmable.
        /// </summary>
        [Theory]
        [InlineData("House Code missing or out of range (A - P).", "HC=Q", "OP=ON", "CH=1")]
        [InlineData("Channel Number missing or out of range (1 - 16).", "HC=A", "OP=OFF", "CH=17")]
        [InlineData("Dim-By Percentage missing or out of range (5 - 100).", "HC=A", "OP=DIM", "CH=4", "PCT=3")]
        [InlineData("House Code A - Channel 5 is not configured for bright/dimming", "HC=A", "OP=BRT", "CH=5", "PCT=30")]
        [InlineData("Function missing or invalid.", "HC=A", "OP=LTS_OFF", "CH=1")]
        [InlineData("Syntax error in parameters.", "HC=A", "OP", "CH=1")]
        public void WrongWebCommandsGetTheirMessageAndSendNothing(string message, params string[] pairs)
        {
            Start();
            XMain._CM15.HC_A_CanDims[3] = true;

            string page = Get(new[] { "/X10CM15" }.Concat(pairs).ToArray());

            Assert.Contains("<title>CM15 Plugin  - Error</title>", page);
            Assert.Contains("<b>" + message + "</b>", page);
            // An empty sent log proves nothing reached the powerline.
            Assert.Equal("", Newest(XMain._sentLog));
        }

        [Fact]
        public void DefaultPageAndUnknownPath()
        {
            Start();

            // The exact path gives the command form.
            Assert.Contains("<form method=\"get\" action=\"/X10CM15\">", Get("/X10CM15"));
            // A path that only starts with "/X10CM15" is not treated as the plug-in.
            Assert.Contains("404 - Requested Page Does Not Exist", Get("/X10CM15x"));
        }

        [Fact]
        public void StatusPageFromThePluginFolder()
        {
            device.SendAction("sendplc", "A2 on", null, null);
            Start();

            // Every "<!--#" marker in the page must be replaced, with A2 shown on and the other
            // units off.
            string page = Get("/X10CM15/abel_CM15.html");

            Assert.Contains("<td>A2</td><td>On</td>", page);
            Assert.Contains("<td>A16</td><td>Off</td>", page);
            Assert.DoesNotContain("<!--#", page);
            Assert.Contains("404", Get("/X10CM15/missing.html"));
            Assert.True(File.Exists(Path.Combine(dllPath, "CM15Plugin.dll")));
            // The DLL exists (checked above), yet ".." must not reach it.
            Assert.Contains("404", Get("/X10CM15/../CM15Plugin.dll"));
        }

        [Fact]
        public void ReceivedCodesUpdateStatusAndLogAndAdapterChangesAreNoticed()
        {
            Start();
            // RaiseRecvAction on the plug-in's own adapter object simulates incoming powerline
            // codes.
            ActiveHomeClass adapter = XMain._CM15.aHomeObj;

            adapter.RaiseRecvAction("RecvPlc", "B7", "On", null, null, null, null);
            // B7 is bit 6, so 64.
            Assert.Equal(1 << 6, XMain._CM15.Status.Status[1]);
            Assert.EndsWith("B7-On", Newest(XMain._rcvdLog));
            adapter.RaiseRecvAction("RecvPlc", "B7", "Dim", "20", null, null, null);
            adapter.RaiseRecvAction("RecvPlc", "B7", "Off", null, null, null, null);
            // Off after Dim clears the bit again.
            Assert.Equal(0, XMain._CM15.Status.Status[1]);
            // dimming a unit that cannot dim does not mark it on
            adapter.RaiseRecvAction("RecvPlc", "B8", "Dim", "20", null, null, null);
            // B8 was never marked in CanDims.
            Assert.Equal(0, XMain._CM15.Status.Status[1]);

            // no listener while the configuration window is closed
            adapter.RaiseRecvAction("recvrf", "a6", "DeviceStart", null, null, null, null);
            int notified = 0;
            XMain._CM15.AdapterChangedEvent += delegate { notified++; };
            // With no adapters reported, DeviceStop must mark the plug-in disconnected and fire
            // AdapterChangedEvent exactly once.
            Environment.SetEnvironmentVariable("CM15_ADAPTERS", "0");
            adapter.RaiseRecvAction("recvrf", "a6", "DeviceStop", null, null, null, null);

            Assert.False(XMain._CM15.Connected);
            Assert.Equal(0, XMain._CM15.AdapterCount);
            Assert.EndsWith("> Adapter Unplugged <", Newest(XMain._rcvdLog));
            Assert.Equal(1, notified);
        }

        [Fact]
        public void OffDelaySwitchesTheUnitOff()
        {
            Start();
            // Zero-based index 8 is channel 9; the loop below expects a delay of 1 to end no
            // sooner than 500 ms.
            XMain._CM15.HC_A_OffDelays[8] = 1;

            Get("/X10CM15", "HC=A", "OP=ON", "CH=9");
            Assert.True(IsOn("A9"));

            Stopwatch waited = Stopwatch.StartNew();
            // Polls every 50 ms, giving up after 10 s so a missing timer fails rather than hangs.
            while (IsOn("A9") && waited.ElapsedMilliseconds < 10000)
                System.Threading.Thread.Sleep(50);
            Assert.False(IsOn("A9"));
            Assert.InRange(waited.ElapsedMilliseconds, 500, 10000);
            Assert.EndsWith("A9-Off", Newest(XMain._sentLog));
        }

        [Fact]
        public void ConfigurationWindow()
        {
            // DefaultHC 2 selects house code C, as lbxHouse index 2 and the group title confirm.
            CMConfig saved = new CMConfig();
            saved.DefaultHC = 2;
            // The plug-in keeps its settings in X10CM15/config.xml under the config folder.
            Directory.CreateDirectory(Path.Combine(configPath, "X10CM15"));
            using (StreamWriter file = new StreamWriter(Path.Combine(configPath, "X10CM15", "config.xml")))
                new XmlSerializer(typeof(CMConfig)).Serialize(file, saved);
            // another program may hold the file open for reading only; a message box about it
            // is closed so that the test fails instead of waiting
            Timer closeMessage = new Timer { Interval = 1000, Enabled = true };
            closeMessage.Tick += delegate { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) box.Close(); };
            // FileShare.Read lets the plug-in read the file but not write it, and Start must still
            // return 0.
            using (new FileStream(Path.Combine(configPath, "X10CM15", "config.xml"), FileMode.Open, FileAccess.Read, FileShare.Read))
                Start();
            closeMessage.Dispose();

            plugin.configurePlugin(configPath, dllPath);
            Form form = Application.OpenForms.OfType<XConfigForm>().Single();
            Func<string, Control> find = name => form.Controls.Find(name, true).Single();
            Application.DoEvents();
            Assert.Equal(2, ((ListBox)find("lbxHouse")).SelectedIndex);
            Assert.Equal("House Code C Settings", find("gbxConfigTimes").Text);
            // The open configuration window blocks stopping until it is closed.
            Assert.False(plugin.mayStopPlugin());

            ((TabControl)find("tabControl1")).SelectedIndex = 1;
            Application.DoEvents();
            ((Button)find("bttnOnCH04")).PerformClick();
            // With house code C selected, the channel 4 button switches C4.
            Assert.True(IsOn("C4"));
            Assert.EndsWith("C4-On", Newest(XMain._sentLog));

            ((NumericUpDown)find("nudCH05")).Value = 7;
            ((CheckBox)find("chkCH05CanDim")).Checked = true;
            // Editing the controls changes Config at once, before saving; index 4 is channel 5.
            Assert.Equal(7, XMain._CM15.Config.HC_C_OffDelays[4]);
            Assert.True(XMain._CM15.Config.HC_C_CanDims[4]);

            ((Button)find("bttnSave")).PerformClick();
            form.Close();
            Assert.True(plugin.mayStopPlugin());
            // Restarting reads config.xml again, so these values prove Save wrote them.
            plugin.stopPlugin();
            Start();

            Assert.Equal(2, XMain._CM15.DefaultHC);
            Assert.Equal(7, XMain._CM15.HC_C_OffDelays[4]);
            Assert.True(XMain._CM15.HC_C_CanDims[4]);
        }

        [Fact]
        public void StopReleasesTheAdapterAndTheLogs()
        {
            Start();
            Logger received = XMain._rcvdLog;
            Logger sent = XMain._sentLog;

            plugin.stopPlugin();

            // Stopping clears the static fields and disposes both Logger windows, whose references
            // were kept above.
            Assert.Null(XMain._CM15);
            Assert.Null(XMain._rcvdLog);
            Assert.Null(XMain._sentLog);
            Assert.True(received.IsDisposed);
            Assert.True(sent.IsDisposed);
        }
    }
}
