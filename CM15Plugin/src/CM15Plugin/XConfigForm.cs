/*
 * Shows a settings and manual-control window for one selected house code at a time, covering 16
 * channels, and hosts the shared received and sent code logs. Nothing is loaded in the
 * constructor; XConfigForm_Shown takes the shared CM15 object and loggers from XMain, subscribes
 * to its adapter-change event, and then calls SetConfig. SetConfig points fg_offdelays and
 * fg_candims at the selected house's arrays, fills the controls from them, and calls
 * AdapterChanged, which enables or disables the buttons through setBttnStates. While the form is
 * open, a 250 ms timer calls refreshGFX. FormClosing undoes the subscription, the timer and the
 * log hosting in turn.
 */
#region using...
using ActiveHomeScriptLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace CM15Plugin {
	#region XConfigForm
	/// <summary>Configuration form for the DORTAREL plug-in.</summary>
	public partial class XConfigForm : System.Windows.Forms.Form {
		#region Fields...
		/// <summary>
		/// The CM15 object taken from XMain._CM15 in XConfigForm_Shown. The form subscribes to its
		/// AdapterChangedEvent there and unsubscribes in FormClosing.
		/// </summary>
		private CM15 fg_CM15;
		private CM15Stat fg_CM15status;
		/// <summary>
		/// Holds the array returned by the selected house's HC_x_OffDelays property. SetConfig
		/// copies indexes 0 to 15 into nudCH01 to nudCH16, so the array needs at least 16 entries.
		/// </summary>
		private int[] fg_offdelays;
		/// <summary>
		/// Holds the array returned by the selected house's HC_x_CanDims property, indexed like
		/// fg_offdelays. It is null until SetConfig first runs, and setBttnStates reads it, so
		/// SetConfig must run before AdapterChanged.
		/// </summary>
		private bool[] fg_candims;
		/// <summary>
		/// Stays false until XConfigForm_Shown has finished. Setting lbxHouse.SelectedIndex during
		/// Shown raises SelectedIndexChanged, and this flag keeps that handler from calling
		/// SetConfig before the defaults are loaded.
		/// </summary>
		private bool fg_Complete;
		/// <summary>
		/// Set by SetConfig to the XConst.HOUSE_x constant that matches the list-box selection.
		/// </summary>
		private int fg_hc;

		/// <summary>
		/// Both loggers are shared instances owned by XMain. The form only borrows them by adding
		/// them to tabPage3 while it is open.
		/// </summary>
		private Logger RcvdLog;
		private Logger SentLog;
		#endregion

		#region Controls...
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button bttnOK;
		private System.Windows.Forms.ListBox lbxHouse;
		private System.Windows.Forms.Button bttnSave;
		private System.Windows.Forms.NumericUpDown nudCH09;
		private System.Windows.Forms.NumericUpDown nudCH10;
		private System.Windows.Forms.NumericUpDown nudCH11;
		private System.Windows.Forms.NumericUpDown nudCH12;
		private System.Windows.Forms.NumericUpDown nudCH13;
		private System.Windows.Forms.NumericUpDown nudCH14;
		private System.Windows.Forms.NumericUpDown nudCH15;
		private System.Windows.Forms.NumericUpDown nudCH16;
		private System.Windows.Forms.Label lblSec09;
		private System.Windows.Forms.Label lblSec10;
		private System.Windows.Forms.Label lblSec11;
		private System.Windows.Forms.Label lblSec12;
		private System.Windows.Forms.Label lblSec13;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label lblSec14;
		private System.Windows.Forms.Label lblSec15;
		private System.Windows.Forms.Label lblSec16;
		private System.Windows.Forms.Button bttnOffCH09;
		private System.Windows.Forms.Button bttnOffCH16;
		private System.Windows.Forms.Button bttnOffCH15;
		private System.Windows.Forms.Button bttnOffCH14;
		private System.Windows.Forms.Button bttnOffCH13;
		private System.Windows.Forms.Button bttnOffCH12;
		private System.Windows.Forms.Button bttnOffCH11;
		private System.Windows.Forms.Button bttnOffCH10;
		private System.Windows.Forms.GroupBox gbxSelect;
		private System.Windows.Forms.Label lblCH09Time;
		private System.Windows.Forms.Button bttnOnCH09;
		private System.Windows.Forms.Button bttnOnCH16;
		private System.Windows.Forms.Button bttnOnCH15;
		private System.Windows.Forms.Button bttnOnCH14;
		private System.Windows.Forms.Button bttnOnCH13;
		private System.Windows.Forms.Button bttnOnCH12;
		private System.Windows.Forms.Button bttnOnCH10;
		private System.Windows.Forms.Button bttnOnCH11;
		private System.Windows.Forms.Label lblCH16Time;
		private System.Windows.Forms.Label lblCH15Time;
		private System.Windows.Forms.Label lblCH14Time;
		private System.Windows.Forms.Label lblCH13Time;
		private System.Windows.Forms.Label lblCH12Time;
		private System.Windows.Forms.Label lblCH11Time;
		private System.Windows.Forms.Label lblCH10Time;
		private System.Windows.Forms.GroupBox gbxConfigTimes;
		private System.Windows.Forms.Label lblCH08Time;
		private System.Windows.Forms.Label lblCH07Time;
		private System.Windows.Forms.Label lblCH06Time;
		private System.Windows.Forms.Label lblCH05Time;
		private System.Windows.Forms.Label lblCH04Time;
		private System.Windows.Forms.Label lblCH03Time;
		private System.Windows.Forms.Label lblCH02Time;
		private System.Windows.Forms.Label lblCH01Time;
		private System.Windows.Forms.Button bttnOffCH01;
		private System.Windows.Forms.Button bttnOffCH08;
		private System.Windows.Forms.Button bttnOffCH02;
		private System.Windows.Forms.Button bttnOffCH03;
		private System.Windows.Forms.Button bttnOffCH07;
		private System.Windows.Forms.Button bttnOffCH04;
		private System.Windows.Forms.Button bttnOffCH05;
		private System.Windows.Forms.Button bttnOffCH06;
		private System.Windows.Forms.Label lblSec08;
		private System.Windows.Forms.Label lblSec03;
		private System.Windows.Forms.Label lblSec07;
		private System.Windows.Forms.Label lblSec06;
		private System.Windows.Forms.Label lblSec04;
		private System.Windows.Forms.Label lblSec05;
		private System.Windows.Forms.Label lblSec01;
		private System.Windows.Forms.Label lblSec02;
		private System.Windows.Forms.NumericUpDown nudCH01;
		private System.Windows.Forms.NumericUpDown nudCH02;
		private System.Windows.Forms.NumericUpDown nudCH03;
		private System.Windows.Forms.NumericUpDown nudCH04;
		private System.Windows.Forms.NumericUpDown nudCH05;
		private System.Windows.Forms.NumericUpDown nudCH06;
		private System.Windows.Forms.NumericUpDown nudCH07;
		private System.Windows.Forms.NumericUpDown nudCH08;
		private System.Windows.Forms.Button bttnOnCH01;
		private System.Windows.Forms.Button bttnOnCH08;
		private System.Windows.Forms.Button bttnOnCH07;
		private System.Windows.Forms.Button bttnOnCH06;
		private System.Windows.Forms.Button bttnOnCH05;
		private System.Windows.Forms.Button bttnOnCH04;
		private System.Windows.Forms.Button bttnOnCH02;
		private System.Windows.Forms.Button bttnOnCH03;
		private System.Windows.Forms.GroupBox gbxManualControls;
		private System.Windows.Forms.Button bttnDimCH01;
		private System.Windows.Forms.Button bttnBrtCH01;
		private System.Windows.Forms.Label lblCH01Ctrl;
		private System.Windows.Forms.Label lblCH16Ctrl;
		private System.Windows.Forms.Button bttnDimCH09;
		private System.Windows.Forms.Button bttnBrtCH09;
		/// <summary>
		/// The step sizes shown here are read from and written to fg_CM15.DefaultDIM and
		/// DefaultBRT, not to any per-house array.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudDimBy;
		private System.Windows.Forms.Label lblBrtBy;
		private System.Windows.Forms.Label lblCH08Ctrl;
		private System.Windows.Forms.Label lblCH07Ctrl;
		private System.Windows.Forms.Label lblCH02Ctrl;
		private System.Windows.Forms.Label lblCH06Ctrl;
		private System.Windows.Forms.Label lblCH03Ctrl;
		private System.Windows.Forms.Label lblCH05Ctrl;
		private System.Windows.Forms.Label lblCH04Ctrl;
		private System.Windows.Forms.Label lblCH09Ctrl;
		private System.Windows.Forms.Label lblCH15Ctrl;
		private System.Windows.Forms.Label lblCH10Ctrl;
		private System.Windows.Forms.Label lblCH14Ctrl;
		private System.Windows.Forms.Label lblCH11Ctrl;
		private System.Windows.Forms.Label lblCH13Ctrl;
		private System.Windows.Forms.Label lblCH12Ctrl;
		private System.Windows.Forms.Label lblDimBy;
		private System.Windows.Forms.NumericUpDown nudBrtBy;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button bttnDimCH02;
		private System.Windows.Forms.Button bttnDimCH08;
		private System.Windows.Forms.Button bttnDimCH07;
		private System.Windows.Forms.Button bttnDimCH06;
		private System.Windows.Forms.Button bttnDimCH05;
		private System.Windows.Forms.Button bttnDimCH04;
		private System.Windows.Forms.Button bttnDimCH03;
		private System.Windows.Forms.Button bttnBrtCH08;
		private System.Windows.Forms.Button bttnBrtCH07;
		private System.Windows.Forms.Button bttnBrtCH06;
		private System.Windows.Forms.Button bttnBrtCH05;
		private System.Windows.Forms.Button bttnBrtCH04;
		private System.Windows.Forms.Button bttnBrtCH03;
		private System.Windows.Forms.Button bttnBrtCH02;
		private System.Windows.Forms.Button bttnBrtCH16;
		private System.Windows.Forms.Button bttnBrtCH15;
		private System.Windows.Forms.Button bttnBrtCH14;
		private System.Windows.Forms.Button bttnBrtCH13;
		private System.Windows.Forms.Button bttnBrtCH12;
		private System.Windows.Forms.Button bttnBrtCH11;
		private System.Windows.Forms.Button bttnBrtCH10;
		private System.Windows.Forms.Button bttnDimCH16;
		private System.Windows.Forms.Button bttnDimCH15;
		private System.Windows.Forms.Button bttnDimCH14;
		private System.Windows.Forms.Button bttnDimCH13;
		private System.Windows.Forms.Button bttnDimCH12;
		private System.Windows.Forms.Button bttnDimCH11;
		private System.Windows.Forms.Button bttnDimCH10;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button bttnAllOFF;
		/// <summary>
		/// Started with a 250 ms interval in XConfigForm_Shown and stopped in FormClosing. Each
		/// tick calls refreshGFX.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.CheckBox chkCH16CanDim;
		private System.Windows.Forms.CheckBox chkCH08CanDim;
		private System.Windows.Forms.Button bttnAllOn;
		private System.Windows.Forms.CheckBox chkCH06CanDim;
		private System.Windows.Forms.CheckBox chkCH05CanDim;
		private System.Windows.Forms.CheckBox chkCH04CanDim;
		private System.Windows.Forms.CheckBox chkCH03CanDim;
		private System.Windows.Forms.CheckBox chkCH02CanDim;
		private System.Windows.Forms.CheckBox chkCH01CanDim;
		private System.Windows.Forms.CheckBox chkCH07CanDim;
		private System.Windows.Forms.CheckBox chkCH15CanDim;
		private System.Windows.Forms.CheckBox chkCH14CanDim;
		private System.Windows.Forms.CheckBox chkCH13CanDim;
		private System.Windows.Forms.CheckBox chkCH12CanDim;
		private System.Windows.Forms.CheckBox chkCH11CanDim;
		private System.Windows.Forms.CheckBox chkCH10CanDim;
		private System.Windows.Forms.CheckBox chkCH09CanDim;
		private System.Windows.Forms.GroupBox gbxAdapter;
		/// <summary>
		/// Shows the adapter state that AdapterChanged computes: "OK", "MULTIPLE" or "NOT FOUND",
		/// each with its own colours and tooltip.
		/// </summary>
		private System.Windows.Forms.Label lblAdapter;
		#endregion

		#region Housekeeping functions
		/// <summary>
		/// Only builds the designer controls. All fields that come from XMain are set later in
		/// XConfigForm_Shown, so the CM15 fields cannot be used before the form has been shown.
		/// </summary>
		public XConfigForm(bool haveLicense, string owner) {
			InitializeComponent();
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Runs once the form is first displayed. It hosts the logs, binds the CM15 object, loads
		/// the defaults and selected house, starts the timer and sets fg_Complete, in that order.
		/// </summary>
		private void XConfigForm_Shown(object sender, EventArgs e) {
			// Layout is suspended so that adding and positioning both loggers causes one layout
			// pass, at ResumeLayout, instead of one per property change.
			this.SuspendLayout();
			
			// The same Logger instance is reused each time the form opens, so its title, bounds
			// and name are set again on every show.
			RcvdLog = XMain._rcvdLog;
			RcvdLog.Title = "DORTAREL Codes Received";
			RcvdLog.Location = new System.Drawing.Point(14, 6);
			RcvdLog.Name = "RcvdLog";
			RcvdLog.Size = new System.Drawing.Size(208, 295);
			RcvdLog.TabStop = false;
			// Puts the received log on the left of tabPage3 at x 14; the sent log sits beside it
			// at x 236, each 208 by 295 pixels.
			this.tabPage3.Controls.Add(RcvdLog);
			

			SentLog = XMain._sentLog;
			SentLog.Title = "DORTAREL Codes Sent";
			SentLog.Location = new System.Drawing.Point(236, 6);
			SentLog.Name = "SentLog";
			SentLog.Size = new System.Drawing.Size(208, 295);
			SentLog.TabStop = false;
			this.tabPage3.Controls.Add(SentLog);

			// Forces tabPage3 to repaint right away so the newly added loggers appear before the
			// rest of the loading runs.
			this.tabPage3.Update();

			this.ResumeLayout();

			fg_CM15 = XMain._CM15;
			fg_CM15status = XMain._CM15.Status;
			// After this, AdapterChanged runs whenever the CM15 object raises the event, and also
			// whenever SetConfig calls it directly.
			fg_CM15.AdapterChangedEvent += new AdapterChangeHandler(this.AdapterChanged);

			// Load fields
			this.lbxHouse.SelectedIndex = fg_CM15.DefaultHC;
			// Setting the value raises nudDimBy_ValueChanged, which writes the same number back to
			// DefaultDIM. NumericUpDown throws if a default is outside the control's Minimum and
			// Maximum.
			this.nudDimBy.Value = fg_CM15.DefaultDIM;
			this.nudBrtBy.Value = fg_CM15.DefaultBRT;

			// Called explicitly because the SelectedIndexChanged raised above was ignored while
			// fg_Complete was still false.
			SetConfig();
			// 250 ms gives four refreshGFX calls per second while the form is open.
			this.timer1.Interval = 250;
			this.timer1.Start();
			fg_Complete = true;
		}

		/// <summary>
		/// Unsubscribes before anything else so that the CM15 object no longer calls AdapterChanged
		/// on a closing form. The loggers are then taken off tabPage3, so disposing this form's
		/// controls leaves the shared loggers intact for the next time it opens.
		/// </summary>
		private void XConfigForm_FormClosing(object sender, FormClosingEventArgs e) {
			fg_CM15.AdapterChangedEvent -= AdapterChanged;
			this.timer1.Stop();
			this.tabPage3.Controls.Remove(RcvdLog);
			this.tabPage3.Controls.Remove(SentLog);
		}

		/// <summary>
		/// Switching houses reloads every channel control and the button states. The check on
		/// fg_Complete skips the change made while Shown is still loading.
		/// </summary>
		private void lbxHouse_SelectedIndexChanged(object sender, EventArgs e) {
			if (fg_Complete) {
				SetConfig();
			}
		}
		/// <summary>
		/// The new step size is stored in the CM15 object at once. It reaches disk only when the
		/// Save button writes the configuration.
		/// </summary>
		private void nudDimBy_ValueChanged(object sender, EventArgs e) {
			fg_CM15.DefaultDIM = (int)this.nudDimBy.Value;
		}
		private void nudBrtBy_ValueChanged(object sender, EventArgs e) {
			fg_CM15.DefaultBRT = (int)this.nudBrtBy.Value;
		}

		/// <summary>
		/// Writes XMain._CM15.Config to XMain._configpath. The OK button only closes the form, and
		/// FormClosing does not save, so edits reach the file only through this button.
		/// </summary>
		private void bttnSave_Click(object sender, EventArgs e) {
			XUtil.saveConfig(XMain._CM15.Config, XMain._configpath);
		}
		private void bttnOK_Click(object sender, EventArgs e) {
			this.Close();
		}

		/// <summary>
		/// Runs every 250 ms on the UI thread for as long as the form is open.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e) {
			refreshGFX();
		}
		#endregion

		#region Private functions
		/// <summary>
		/// Maps the adapter state to the label and the buttons. For example, Connected with
		/// AdapterCount 2 shows a yellow "MULTIPLE" and still enables the buttons, a count of 1
		/// shows a lime "OK", and not connected shows a red "NOT FOUND" and disables every manual
		/// button.
		/// </summary>
		private void AdapterChanged() {
			if (fg_CM15.Connected) {
				if (fg_CM15.AdapterCount > 1) {
					lblAdapter.Text = "MULTIPLE";
					lblAdapter.BackColor = System.Drawing.Color.Yellow;
					lblAdapter.ForeColor = System.Drawing.Color.Black;
					this.toolTip1.SetToolTip(lblAdapter, "More than one DORTAREL Adapter is connected.\r\nNOT RECOMMENDED!");
				} else {
					lblAdapter.Text = "OK";
					lblAdapter.BackColor = System.Drawing.Color.Lime;
					lblAdapter.ForeColor = System.Drawing.Color.Black;
					this.toolTip1.SetToolTip(lblAdapter, "One DORTAREL Adapter is connected");
				}
				setBttnStates(true);
			} else {
				lblAdapter.Text = "NOT FOUND";
				lblAdapter.BackColor = System.Drawing.Color.Red;
				lblAdapter.ForeColor = System.Drawing.Color.White;
				this.toolTip1.SetToolTip(lblAdapter, "No DORTAREL Adapters connected");
				setBttnStates(false);
			}
		}

		/// <summary>
		/// Binds the form to the house at lbxHouse.SelectedIndex, where 0 to 15 stand for A to P.
		/// For example, index 2 selects the HC_C arrays and XConst.HOUSE_C. An index outside 0 to
		/// 15 matches no case, so the arrays from the previous call stay in use; on the first call
		/// they are still null and the indexing below throws.
		/// </summary>
		private void SetConfig() {
			switch (lbxHouse.SelectedIndex) {
				case 0: //A
					fg_offdelays = fg_CM15.HC_A_OffDelays;
					fg_candims = fg_CM15.HC_A_CanDims;
					fg_hc = XConst.HOUSE_A;
					break;
				case 1: //B
					fg_offdelays = fg_CM15.HC_B_OffDelays;
					fg_candims = fg_CM15.HC_B_CanDims;
					fg_hc = XConst.HOUSE_B;
					break;
				case 2: //C
					fg_offdelays = fg_CM15.HC_C_OffDelays;
					fg_candims = fg_CM15.HC_C_CanDims;
					fg_hc = XConst.HOUSE_C;
					break;
				case 3: //D
					fg_offdelays = fg_CM15.HC_D_OffDelays;
					fg_candims = fg_CM15.HC_D_CanDims;
					fg_hc = XConst.HOUSE_D;
					break;
				case 4: //E
					fg_offdelays = fg_CM15.HC_E_OffDelays;
					fg_candims = fg_CM15.HC_E_CanDims;
					fg_hc = XConst.HOUSE_E;
					break;
				case 5: //F
					fg_offdelays = fg_CM15.HC_F_OffDelays;
					fg_candims = fg_CM15.HC_F_CanDims;
					fg_hc = XConst.HOUSE_F;
					break;
				case 6: //G
					fg_offdelays = fg_CM15.HC_G_OffDelays;
					fg_candims = fg_CM15.HC_G_CanDims;
					fg_hc = XConst.HOUSE_G;
					break;
				case 7: //H
					fg_offdelays = fg_CM15.HC_H_OffDelays;
					fg_candims = fg_CM15.HC_H_CanDims;
					fg_hc = XConst.HOUSE_H;
					break;
				case 8: //I
					fg_offdelays = fg_CM15.HC_I_OffDelays;
					fg_candims = fg_CM15.HC_I_CanDims;
					fg_hc = XConst.HOUSE_I;
					break;
				case 9: //J
					fg_offdelays = fg_CM15.HC_J_OffDelays;
					fg_candims = fg_CM15.HC_J_CanDims;
					fg_hc = XConst.HOUSE_J;
					break;
				case 10: //K
					fg_offdelays = fg_CM15.HC_K_OffDelays;
					fg_candims = fg_CM15.HC_K_CanDims;
					fg_hc = XConst.HOUSE_K;
					break;
				case 11: //L
					fg_offdelays = fg_CM15.HC_L_OffDelays;
					fg_candims = fg_CM15.HC_L_CanDims;
					fg_hc = XConst.HOUSE_L;
					break;
				case 12: //M
					fg_offdelays = fg_CM15.HC_M_OffDelays;
					fg_candims = fg_CM15.HC_M_CanDims;
					fg_hc = XConst.HOUSE_M;
					break;
				case 13: //N
					fg_offdelays = fg_CM15.HC_N_OffDelays;
					fg_candims = fg_CM15.HC_N_CanDims;
					fg_hc = XConst.HOUSE_N;
					break;
				case 14: //O
					fg_offdelays = fg_CM15.HC_O_OffDelays;
					fg_candims = fg_CM15.HC_O_CanDims;
					fg_hc = XConst.HOUSE_O;
					break;
				case 15: //P
					fg_offdelays = fg_CM15.HC_P_OffDelays;
					fg_candims = fg_CM15.HC_P_CanDims;
					fg_hc = XConst.HOUSE_P;
					break;
			}
			// Channel n is shown from index n-1, so nudCH01 shows fg_offdelays[0]. Each int is
			// converted to decimal, and a stored delay outside a control's Minimum or Maximum
			// makes the assignment throw.
			nudCH01.Value = fg_offdelays[0];
			nudCH02.Value = fg_offdelays[1];
			nudCH03.Value = fg_offdelays[2];
			nudCH04.Value = fg_offdelays[3];
			nudCH05.Value = fg_offdelays[4];
			nudCH06.Value = fg_offdelays[5];
			nudCH07.Value = fg_offdelays[6];
			nudCH08.Value = fg_offdelays[7];
			nudCH09.Value = fg_offdelays[8];
			nudCH10.Value = fg_offdelays[9];
			nudCH11.Value = fg_offdelays[10];
			nudCH12.Value = fg_offdelays[11];
			nudCH13.Value = fg_offdelays[12];
			nudCH14.Value = fg_offdelays[13];
			nudCH15.Value = fg_offdelays[14];
			nudCH16.Value = fg_offdelays[15];

			// Shows the selected house's per-channel dim capability. The same array later decides
			// in setBttnStates which Dim and Bright buttons are enabled.
			chkCH01CanDim.Checked = fg_candims[0];
			chkCH02CanDim.Checked = fg_candims[1];
			chkCH03CanDim.Checked = fg_candims[2];
			chkCH04CanDim.Checked = fg_candims[3];
			chkCH05CanDim.Checked = fg_candims[4];
			chkCH06CanDim.Checked = fg_candims[5];
			chkCH07CanDim.Checked = fg_candims[6];
			chkCH08CanDim.Checked = fg_candims[7];
			chkCH09CanDim.Checked = fg_candims[8];
			chkCH10CanDim.Checked = fg_candims[9];
			chkCH11CanDim.Checked = fg_candims[10];
			chkCH12CanDim.Checked = fg_candims[11];
			chkCH13CanDim.Checked = fg_candims[12];
			chkCH14CanDim.Checked = fg_candims[13];
			chkCH15CanDim.Checked = fg_candims[14];
			chkCH16CanDim.Checked = fg_candims[15];

			// The group titles are built from the selected list item's text, so choosing an item
			// with the text "C" gives "House C Settings".
			gbxConfigTimes.Text = "House " + lbxHouse.SelectedItem + " Settings";
			gbxManualControls.Text = "House " + lbxHouse.SelectedItem + " Manual Control";
			// Storing the index lets XConfigForm_Shown select the same house the next time the
			// form opens.
			fg_CM15.DefaultHC = lbxHouse.SelectedIndex;

			// Called last because the Dim, Bright and All On buttons depend on the fg_candims
			// array that was just rebound.
			AdapterChanged();
		}

		/// <summary>
		/// en reports whether an adapter is connected. On and Off follow en alone, while Dim and
		/// Bright also need the channel's fg_candims flag. For example, with en true and
		/// fg_candims[2] false, channel 3 keeps On and Off but loses Dim and Bright.
		/// </summary>
		private void setBttnStates(bool en) {
			bttnOffCH01.Enabled = bttnOnCH01.Enabled = en;
			bttnOffCH02.Enabled = bttnOnCH02.Enabled = en;
			bttnOffCH03.Enabled = bttnOnCH03.Enabled = en;
			bttnOffCH04.Enabled = bttnOnCH04.Enabled = en;
			bttnOffCH05.Enabled = bttnOnCH05.Enabled = en;
			bttnOffCH06.Enabled = bttnOnCH06.Enabled = en;
			bttnOffCH07.Enabled = bttnOnCH07.Enabled = en;
			bttnOffCH08.Enabled = bttnOnCH08.Enabled = en;
			bttnOffCH09.Enabled = bttnOnCH09.Enabled = en;
			bttnOffCH10.Enabled = bttnOnCH10.Enabled = en;
			bttnOffCH11.Enabled = bttnOnCH11.Enabled = en;
			bttnOffCH12.Enabled = bttnOnCH12.Enabled = en;
			bttnOffCH13.Enabled = bttnOnCH13.Enabled = en;
			bttnOffCH14.Enabled = bttnOnCH14.Enabled = en;
			bttnOffCH15.Enabled = bttnOnCH15.Enabled = en;
			bttnOffCH16.Enabled = bttnOnCH16.Enabled = en;
			bttnDimCH01.Enabled = bttnBrtCH01.Enabled = (en && fg_candims[0]);
			bttnDimCH02.Enabled = bttnBrtCH02.Enabled = (en && fg_candims[1]);
			bttnDimCH03.Enabled = bttnBrtCH03.Enabled = (en && fg_candims[2]);
			bttnDimCH04.Enabled = bttnBrtCH04.Enabled = (en && fg_candims[3]);
			bttnDimCH05.Enabled = bttnBrtCH05.Enabled = (en && fg_candims[4]);
			bttnDimCH06.Enabled = bttnBrtCH06.Enabled = (en && fg_candims[5]);
			bttnDimCH07.Enabled = bttnBrtCH07.Enabled = (en && fg_candims[6]);
			bttnDimCH08.Enabled = bttnBrtCH08.Enabled = (en && fg_candims[7]);
			bttnDimCH09.Enabled = bttnBrtCH09.Enabled = (en && fg_candims[8]);
			bttnDimCH10.Enabled = bttnBrtCH10.Enabled = (en && fg_candims[9]);
			bttnDimCH11.Enabled = bttnBrtCH11.Enabled = (en && fg_candims[10]);
			bttnDimCH12.Enabled = bttnBrtCH12.Enabled = (en && fg_candims[11]);
			bttnDimCH13.Enabled = bttnBrtCH13.Enabled = (en && fg_candims[12]);
			bttnDimCH14.Enabled = bttnBrtCH14.Enabled = (en && fg_candims[13]);
			bttnDimCH15.Enabled = bttnBrtCH15.Enabled = (en && fg_candims[14]);
			bttnDimCH16.Enabled = bttnBrtCH16.Enabled = (en && fg_candims[15]);
			bttnAllOFF.Enabled = en;
			// Array.IndexOf returns -1 when no element is true, so All On is enabled only when
			// connected and at least one channel of the selected house can dim.
			bttnAllOn.Enabled = (en && Array.IndexOf(fg_candims, true) >= 0);
		} 
		#endregion

		
	}
	#endregion
}
