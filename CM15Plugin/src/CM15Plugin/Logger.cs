using System;
using System.Windows.Forms;

namespace CM15Plugin
{
    /// <summary>
    /// A titled list of time-stamped lines, newest first, shown on the configuration window's
    /// Monitor tab. XMain keeps one for received and one for sent codes.
    /// </summary>
    public class Logger : UserControl
    {
        private Label lblTitle;
        private ListBox lbxLines;

        public Logger()
        {
            lbxLines = new ListBox();
            lbxLines.Dock = DockStyle.Fill;
            lbxLines.IntegralHeight = false;
            lblTitle = new Label();
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Height = 16;
            Controls.Add(lbxLines);
            Controls.Add(lblTitle);
        }

        /// <summary>Caption above the list.</summary>
        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        /// <summary>
        /// Adds a line stamped with the current time at the top. Timer and adapter event threads
        /// set it too, so once the control has a window the line is handed to its thread.
        /// </summary>
        public string AddTextAndTime
        {
            set
            {
                string line = DateTime.Now.ToString("HH:mm:ss") + "  " + value;
                if (IsHandleCreated && InvokeRequired)
                    BeginInvoke(new MethodInvoker(delegate { lbxLines.Items.Insert(0, line); }));
                else
                    lbxLines.Items.Insert(0, line);
            }
        }
    }
}
