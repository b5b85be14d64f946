/*
 * Mirrors the on/off state of sixteen channels for the house code held in fg_hc onto paired labels
 * and their tooltips, and turns button clicks into fg_CM15 commands for that same house code.
 * refreshGFX reads one entry of fg_CM15status.Status and tests bit index 0 through 15, where index
 * n stands for channel n+1. Per-channel numeric boxes and checkboxes write into fg_offdelays and
 * fg_candims at the zero-based index, channel minus one. Device commands instead pass the
 * one-based unit number. Each checkbox change also calls setBttnStates with the current
 * fg_CM15.Connected value.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

#pragma warning disable 162, 618

namespace CM15Plugin
{
	/// <summary>
	/// This is the runtime configuration form
	/// </summary>
	public partial class XConfigForm : System.Windows.Forms.Form
	{
		#region generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on the explicit path, where disposing is true, and only
			// when the designer created a container; components can be null when the form holds no
			// container-owned parts.
			if( disposing && components != null )
			{
				// Releasing the container here disposes what the designer registered in it, such
				// as the toolTip1 component if it was added there, before the base form tears down
				// its controls.
				components.Dispose();
			}
			// base.Dispose runs on both paths, so the form's window handle and child controls are
			// released whether or not the container existed.
			base.Dispose( disposing );
		}

		#endregion

		// -------updates the channel indicators for STATUS display
		private void refreshGFX()
		{
			// The chained assignment gives the Ctrl and Time labels of a channel the same colour
			// from one test. Lime marks a set bit and SystemColors.Control returns the label to
			// the default background. The second TEST_BIT argument is the bit index: 0 here for
			// channel 1.
			lblCH01Ctrl.BackColor = lblCH01Time.BackColor  = (XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 0)) ? Color.Lime : SystemColors.Control;
			lblCH02Ctrl.BackColor = lblCH02Time.BackColor  = (XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 1)) ? Color.Lime : SystemColors.Control;
			lblCH03Ctrl.BackColor = lblCH03Time.BackColor  = (XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 2)) ? Color.Lime : SystemColors.Control;
			lblCH04Ctrl.BackColor = lblCH04Time.BackColor  = (XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 3)) ? Color.Lime : SystemColors.Control;
			lblCH05Ctrl.BackColor = lblCH05Time.BackColor  = (XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 4)) ? Color.Lime : SystemColors.Control;
			lblCH06Ctrl.BackColor = lblCH06Time.BackColor  = (XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 5)) ? Color.Lime : SystemColors.Control;
			lblCH07Ctrl.BackColor = lblCH07Time.BackColor  = (XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 6)) ? Color.Lime : SystemColors.Control;
			lblCH08Ctrl.BackColor = lblCH08Time.BackColor  = (XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 7)) ? Color.Lime : SystemColors.Control;
			// The bit index stays one below the channel number throughout, so channel 9 reads
			// index 8 and channel 16 reads index 15. A change to the channel-to-bit mapping has to
			// be repeated in the tooltip lines below, which test the same indices again.
			lblCH09Ctrl.BackColor = lblCH09Time.BackColor  = (XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 8)) ? Color.Lime : SystemColors.Control;
			lblCH10Ctrl.BackColor = lblCH10Time.BackColor  = (XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 9)) ? Color.Lime : SystemColors.Control;
			lblCH11Ctrl.BackColor = lblCH11Time.BackColor  = (XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 10)) ? Color.Lime : SystemColors.Control;
			lblCH12Ctrl.BackColor = lblCH12Time.BackColor  = (XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 11)) ? Color.Lime : SystemColors.Control;
			lblCH13Ctrl.BackColor = lblCH13Time.BackColor  = (XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 12)) ? Color.Lime : SystemColors.Control;
			lblCH14Ctrl.BackColor = lblCH14Time.BackColor  = (XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 13)) ? Color.Lime : SystemColors.Control;
			lblCH15Ctrl.BackColor = lblCH15Time.BackColor  = (XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 14)) ? Color.Lime : SystemColors.Control;
			lblCH16Ctrl.BackColor = lblCH16Time.BackColor  = (XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 15)) ? Color.Lime : SystemColors.Control;
			// The tooltip repeats the bit test instead of reading the label colour, so the text
			// and the colour agree only while both lists use the same index for each channel. For
			// example, channel 1 shows "Channel 1 is ON" exactly when index 0 tests true, which is
			// also when its labels turn Lime.
			toolTip1.SetToolTip(lblCH01Ctrl,"Channel 1 is " + ((XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 0) == true) ? "ON" : "OFF") );
			toolTip1.SetToolTip(lblCH02Ctrl,"Channel 2 is " + ((XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 1) == true) ? "ON" : "OFF") );
			toolTip1.SetToolTip(lblCH03Ctrl,"Channel 3 is " + ((XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 2) == true) ? "ON" : "OFF") );
			toolTip1.SetToolTip(lblCH04Ctrl,"Channel 4 is " + ((XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 3) == true) ? "ON" : "OFF") );
			toolTip1.SetToolTip(lblCH05Ctrl,"Channel 5 is " + ((XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 4) == true) ? "ON" : "OFF") );
			toolTip1.SetToolTip(lblCH06Ctrl,"Channel 6 is " + ((XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 5) == true) ? "ON" : "OFF") );
			toolTip1.SetToolTip(lblCH07Ctrl,"Channel 7 is " + ((XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 6) == true) ? "ON" : "OFF") );
			toolTip1.SetToolTip(lblCH08Ctrl,"Channel 8 is " + ((XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 7) == true) ? "ON" : "OFF") );
			toolTip1.SetToolTip(lblCH09Ctrl,"Channel 9 is " + ((XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 8) == true) ? "ON" : "OFF") );
			// From channel 10 on, the text carries a two-digit number, for example "Channel 10 is
			// OFF" when index 9 tests false. Nothing is padded, so these tooltips are one
			// character longer than those for channels 1 to 9.
			toolTip1.SetToolTip(lblCH10Ctrl,"Channel 10 is " + ((XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 9) == true) ? "ON" : "OFF") );
			toolTip1.SetToolTip(lblCH11Ctrl,"Channel 11 is " + ((XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 10) == true) ? "ON" : "OFF") );
			toolTip1.SetToolTip(lblCH12Ctrl,"Channel 12 is " + ((XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 11) == true) ? "ON" : "OFF") );
			toolTip1.SetToolTip(lblCH13Ctrl,"Channel 13 is " + ((XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 12) == true) ? "ON" : "OFF") );
			toolTip1.SetToolTip(lblCH14Ctrl,"Channel 14 is " + ((XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 13) == true) ? "ON" : "OFF") );
			toolTip1.SetToolTip(lblCH15Ctrl,"Channel 15 is " + ((XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 14) == true) ? "ON" : "OFF") );
			toolTip1.SetToolTip(lblCH16Ctrl,"Channel 16 is " + ((XDefs.TEST_BIT(fg_CM15status.Status[fg_hc], 15) == true) ? "ON" : "OFF") );

			// (in-use timer state just follows unit state)
			toolTip1.SetToolTip(lblCH01Time,toolTip1.GetToolTip(lblCH01Ctrl));
			// Each Time label copies the text already set on its Ctrl label. These copies must
			// stay after the Ctrl SetToolTip calls in this method, or they would show the text
			// from the previous refresh.
			toolTip1.SetToolTip(lblCH02Time,toolTip1.GetToolTip(lblCH02Ctrl));
			toolTip1.SetToolTip(lblCH03Time,toolTip1.GetToolTip(lblCH03Ctrl));
			toolTip1.SetToolTip(lblCH04Time,toolTip1.GetToolTip(lblCH04Ctrl));
			toolTip1.SetToolTip(lblCH05Time,toolTip1.GetToolTip(lblCH05Ctrl));
			toolTip1.SetToolTip(lblCH06Time,toolTip1.GetToolTip(lblCH06Ctrl));
			toolTip1.SetToolTip(lblCH07Time,toolTip1.GetToolTip(lblCH07Ctrl));
			toolTip1.SetToolTip(lblCH08Time,toolTip1.GetToolTip(lblCH08Ctrl));
			toolTip1.SetToolTip(lblCH09Time,toolTip1.GetToolTip(lblCH09Ctrl));
			toolTip1.SetToolTip(lblCH10Time,toolTip1.GetToolTip(lblCH10Ctrl));
			toolTip1.SetToolTip(lblCH11Time,toolTip1.GetToolTip(lblCH11Ctrl));
			toolTip1.SetToolTip(lblCH12Time,toolTip1.GetToolTip(lblCH12Ctrl));
			toolTip1.SetToolTip(lblCH13Time,toolTip1.GetToolTip(lblCH13Ctrl));
			toolTip1.SetToolTip(lblCH14Time,toolTip1.GetToolTip(lblCH14Ctrl));
			toolTip1.SetToolTip(lblCH15Time,toolTip1.GetToolTip(lblCH15Ctrl));
			// After this last copy, all thirty-two labels carry the status that was current at the
			// moment refreshGFX ran. They change again only when refreshGFX is called once more.
			toolTip1.SetToolTip(lblCH16Time,toolTip1.GetToolTip(lblCH16Ctrl));
		}


		// ------------------ System-wide controls ------------------

		private void bttnAllOFF_Click(object sender, System.EventArgs e)
		{
			// The house code is read from fg_hc when the button is clicked. The command therefore
			// targets whichever house code is selected at that moment, not the one that was
			// selected when the form opened.
			fg_CM15.AllUnitsOFF(fg_hc);
		}



		/// <summary>
		/// This button calls AllLightsOn rather than a units-on command, so what it switches on is
		/// decided by fg_CM15. As with the off button, only the house code currently in fg_hc is
		/// addressed.
		/// </summary>
		private void bttnAllOn_Click(object sender, System.EventArgs e)
		{
			fg_CM15.AllLightsOn(fg_hc);
		}


		// ------------------ Per-channel controls ------------------

		// changing a base light values
		private void nudCH01_ValueChanged(object sender, System.EventArgs e) {fg_offdelays[0] = (int)nudCH01.Value;}
		/// <summary>
		/// The flag for channel 1 is stored at index 0, matching the zero-based slot that nudCH01
		/// writes in fg_offdelays. The array is written before setBttnStates runs, so anything that
		/// method reads from fg_candims already holds the new value.
		/// </summary>
		private void chkCH01CanDim_CheckedChanged(object sender, System.EventArgs e)
		{
			fg_candims[0] = chkCH01CanDim.Checked;
			// The current connection state is passed in, so calling setBttnStates again keeps
			// buttons consistent with both the link and the new flag. The same call also runs
			// after every other channel's checkbox change.
			setBttnStates(fg_CM15.Connected);
		}
		/// <summary>
		/// Device commands for channel 1 pass unit number 1, while the arrays for the same channel
		/// use index 0. This one-off difference holds for every channel in this file.
		/// </summary>
		private void bttnOffCH01_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceOFF(fg_hc, 1);}
		private void bttnOnCH01_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceON(fg_hc, 1);}
		/// <summary>
		/// The dim amount comes from the shared nudDimBy box, not from a per-channel control. The
		/// cast from decimal to int truncates toward zero, so a value of 12.9 would be sent as 12.
		/// </summary>
		private void bttnDimCH01_Click(object sender, System.EventArgs e) {fg_CM15.DIMDeviceByPcnt(fg_hc, 1,(int)nudDimBy.Value);}
		/// <summary>
		/// Brightening reads its own shared box, nudBrtBy, so the dim and brighten steps can
		/// differ. Both boxes are read at click time, so changing them affects the next click on
		/// any channel.
		/// </summary>
		private void bttnBrtCH01_Click(object sender, System.EventArgs e) {fg_CM15.BRTDeviceByPcnt(fg_hc, 1,(int)nudBrtBy.Value);}

		// changing a base light values
		private void nudCH02_ValueChanged(object sender, System.EventArgs e) {fg_offdelays[1] = (int)nudCH02.Value;}
		/// <summary>
		/// Channel 2 follows the same pattern: checkbox state goes into fg_candims[1], and the
		/// button states are then recomputed from the connection flag.
		/// </summary>
		private void chkCH02CanDim_CheckedChanged(object sender, System.EventArgs e)
		{
			fg_candims[1] = chkCH02CanDim.Checked;
			setBttnStates(fg_CM15.Connected);
		}
		/// <summary>
		/// Unit number 2 here pairs with array index 1 in the handlers above, keeping the one-off
		/// gap between command units and array slots.
		/// </summary>
		private void bttnOffCH02_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceOFF(fg_hc, 2);}
		private void bttnOnCH02_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceON(fg_hc, 2);}
		private void bttnDimCH02_Click(object sender, System.EventArgs e) {fg_CM15.DIMDeviceByPcnt(fg_hc, 2,(int)nudDimBy.Value);}
		private void bttnBrtCH02_Click(object sender, System.EventArgs e) {fg_CM15.BRTDeviceByPcnt(fg_hc, 2,(int)nudBrtBy.Value);}

		// changing a base light values
		private void nudCH03_ValueChanged(object sender, System.EventArgs e) {fg_offdelays[2] = (int)nudCH03.Value;}
		/// <summary>
		/// For channel 3 the slot is index 2. Copying a block to add or move a channel means
		/// changing the index, the unit number and all control names together.
		/// </summary>
		private void chkCH03CanDim_CheckedChanged(object sender, System.EventArgs e)
		{
			fg_candims[2] = chkCH03CanDim.Checked;
			setBttnStates(fg_CM15.Connected);
		}
		private void bttnOffCH03_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceOFF(fg_hc, 3);}
		private void bttnOnCH03_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceON(fg_hc, 3);}
		/// <summary>
		/// The dim step for channel 3 is read from nudDimBy at click time. One click can therefore
		/// send a different percentage than the previous click if the box was changed in between.
		/// </summary>
		private void bttnDimCH03_Click(object sender, System.EventArgs e) {fg_CM15.DIMDeviceByPcnt(fg_hc, 3,(int)nudDimBy.Value);}
		private void bttnBrtCH03_Click(object sender, System.EventArgs e) {fg_CM15.BRTDeviceByPcnt(fg_hc, 3,(int)nudBrtBy.Value);}

		// changing a base light values
		private void nudCH04_ValueChanged(object sender, System.EventArgs e) {fg_offdelays[3] = (int)nudCH04.Value;}
		private void chkCH04CanDim_CheckedChanged(object sender, System.EventArgs e)
		{
			fg_candims[3] = chkCH04CanDim.Checked;
			setBttnStates(fg_CM15.Connected);
		}
		private void bttnOffCH04_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceOFF(fg_hc, 4);}
		private void bttnOnCH04_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceON(fg_hc, 4);}
		/// <summary>
		/// Channel 4 sends unit 4 with the shared dim percentage, truncated to an integer exactly
		/// as for the earlier channels.
		/// </summary>
		private void bttnDimCH04_Click(object sender, System.EventArgs e) {fg_CM15.DIMDeviceByPcnt(fg_hc, 4,(int)nudDimBy.Value);}
		private void bttnBrtCH04_Click(object sender, System.EventArgs e) {fg_CM15.BRTDeviceByPcnt(fg_hc, 4,(int)nudBrtBy.Value);}

		// changing a base light values
		private void nudCH05_ValueChanged(object sender, System.EventArgs e) {fg_offdelays[4] = (int)nudCH05.Value;}
		private void chkCH05CanDim_CheckedChanged(object sender, System.EventArgs e)
		{
			fg_candims[4] = chkCH05CanDim.Checked;
			// The channel 5 flag is written to index 4 before the buttons are recomputed, the same
			// order as every other checkbox handler.
			setBttnStates(fg_CM15.Connected);
		}
		private void bttnOffCH05_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceOFF(fg_hc, 5);}
		private void bttnOnCH05_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceON(fg_hc, 5);}
		private void bttnDimCH05_Click(object sender, System.EventArgs e) {fg_CM15.DIMDeviceByPcnt(fg_hc, 5,(int)nudDimBy.Value);}
		private void bttnBrtCH05_Click(object sender, System.EventArgs e) {fg_CM15.BRTDeviceByPcnt(fg_hc, 5,(int)nudBrtBy.Value);}

		// changing a base light values
		private void nudCH06_ValueChanged(object sender, System.EventArgs e) {fg_offdelays[5] = (int)nudCH06.Value;}
		private void chkCH06CanDim_CheckedChanged(object sender, System.EventArgs e)
		{
			fg_candims[5] = chkCH06CanDim.Checked;
			setBttnStates(fg_CM15.Connected);
		}
		/// <summary>
		/// Channel 6 commands carry fg_hc and unit 6. These calls only forward the request, so
		/// whether a disconnected device ignores it depends on fg_CM15, not on this form.
		/// </summary>
		private void bttnOffCH06_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceOFF(fg_hc, 6);}
		private void bttnOnCH06_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceON(fg_hc, 6);}
		private void bttnDimCH06_Click(object sender, System.EventArgs e) {fg_CM15.DIMDeviceByPcnt(fg_hc, 6,(int)nudDimBy.Value);}
		private void bttnBrtCH06_Click(object sender, System.EventArgs e) {fg_CM15.BRTDeviceByPcnt(fg_hc, 6,(int)nudBrtBy.Value);}

		// changing a base light values
		private void nudCH07_ValueChanged(object sender, System.EventArgs e) {fg_offdelays[6] = (int)nudCH07.Value;}
		private void chkCH07CanDim_CheckedChanged(object sender, System.EventArgs e)
		{
			fg_candims[6] = chkCH07CanDim.Checked;
			setBttnStates(fg_CM15.Connected);
		}
		private void bttnOffCH07_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceOFF(fg_hc, 7);}
		private void bttnOnCH07_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceON(fg_hc, 7);}
		private void bttnDimCH07_Click(object sender, System.EventArgs e) {fg_CM15.DIMDeviceByPcnt(fg_hc, 7,(int)nudDimBy.Value);}
		private void bttnBrtCH07_Click(object sender, System.EventArgs e) {fg_CM15.BRTDeviceByPcnt(fg_hc, 7,(int)nudBrtBy.Value);}

		// changing a base light values
		private void nudCH08_ValueChanged(object sender, System.EventArgs e) {fg_offdelays[7] = (int)nudCH08.Value;}
		private void chkCH08CanDim_CheckedChanged(object sender, System.EventArgs e)
		{
			// Index 7 belongs to channel 8, the last channel whose status bit in refreshGFX is in
			// the low eight indices, 0 to 7.
			fg_candims[7] = chkCH08CanDim.Checked;
			setBttnStates(fg_CM15.Connected);
		}
		private void bttnOffCH08_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceOFF(fg_hc, 8);}
		private void bttnOnCH08_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceON(fg_hc, 8);}
		private void bttnDimCH08_Click(object sender, System.EventArgs e) {fg_CM15.DIMDeviceByPcnt(fg_hc, 8,(int)nudDimBy.Value);}
		private void bttnBrtCH08_Click(object sender, System.EventArgs e) {fg_CM15.BRTDeviceByPcnt(fg_hc, 8,(int)nudBrtBy.Value);}

		// changing a base light values
		private void nudCH09_ValueChanged(object sender, System.EventArgs e) {fg_offdelays[8] = (int)nudCH09.Value;}
		private void chkCH09CanDim_CheckedChanged(object sender, System.EventArgs e)
		{
			// Channel 9 uses index 8 here and also bit index 8 in refreshGFX, so its stored flag
			// and its displayed status share one zero-based position.
			fg_candims[8] = chkCH09CanDim.Checked;
			setBttnStates(fg_CM15.Connected);
		}
		private void bttnOffCH09_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceOFF(fg_hc, 9);}
		private void bttnOnCH09_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceON(fg_hc, 9);}
		/// <summary>
		/// Unit 9 is the first unit number above the channels whose status bit index is below 8.
		/// The arithmetic is unchanged: unit number equals array index plus one.
		/// </summary>
		private void bttnDimCH09_Click(object sender, System.EventArgs e) {fg_CM15.DIMDeviceByPcnt(fg_hc, 9,(int)nudDimBy.Value);}
		private void bttnBrtCH09_Click(object sender, System.EventArgs e) {fg_CM15.BRTDeviceByPcnt(fg_hc, 9,(int)nudBrtBy.Value);}

		// changing a base light values
		private void nudCH10_ValueChanged(object sender, System.EventArgs e) {fg_offdelays[9] = (int)nudCH10.Value;}
		private void chkCH10CanDim_CheckedChanged(object sender, System.EventArgs e)
		{
			fg_candims[9] = chkCH10CanDim.Checked;
			setBttnStates(fg_CM15.Connected);
		}
		private void bttnOffCH10_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceOFF(fg_hc, 10);}
		private void bttnOnCH10_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceON(fg_hc, 10);}
		/// <summary>
		/// The channel 10 dim command follows the same rule, using unit 10 and the nudDimBy value
		/// truncated to an integer.
		/// </summary>
		private void bttnDimCH10_Click(object sender, System.EventArgs e) {fg_CM15.DIMDeviceByPcnt(fg_hc, 10,(int)nudDimBy.Value);}
		private void bttnBrtCH10_Click(object sender, System.EventArgs e) {fg_CM15.BRTDeviceByPcnt(fg_hc, 10,(int)nudBrtBy.Value);}

		// changing a base light values
		private void nudCH11_ValueChanged(object sender, System.EventArgs e) {fg_offdelays[10] = (int)nudCH11.Value;}
		private void chkCH11CanDim_CheckedChanged(object sender, System.EventArgs e)
		{
			fg_candims[10] = chkCH11CanDim.Checked;
			setBttnStates(fg_CM15.Connected);
		}
		private void bttnOffCH11_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceOFF(fg_hc, 11);}
		private void bttnOnCH11_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceON(fg_hc, 11);}
		private void bttnDimCH11_Click(object sender, System.EventArgs e) {fg_CM15.DIMDeviceByPcnt(fg_hc, 11,(int)nudDimBy.Value);}
		private void bttnBrtCH11_Click(object sender, System.EventArgs e) {fg_CM15.BRTDeviceByPcnt(fg_hc, 11,(int)nudBrtBy.Value);}

		// changing a base light values
		private void nudCH12_ValueChanged(object sender, System.EventArgs e) {fg_offdelays[11] = (int)nudCH12.Value;}
		private void chkCH12CanDim_CheckedChanged(object sender, System.EventArgs e)
		{
			fg_candims[11] = chkCH12CanDim.Checked;
			setBttnStates(fg_CM15.Connected);
		}
		/// <summary>
		/// Channel 12 turns off through unit 12 on the selected house code. Its status label
		/// changes only when refreshGFX next runs, not directly from this click.
		/// </summary>
		private void bttnOffCH12_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceOFF(fg_hc, 12);}
		private void bttnOnCH12_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceON(fg_hc, 12);}
		private void bttnDimCH12_Click(object sender, System.EventArgs e) {fg_CM15.DIMDeviceByPcnt(fg_hc, 12,(int)nudDimBy.Value);}
		private void bttnBrtCH12_Click(object sender, System.EventArgs e) {fg_CM15.BRTDeviceByPcnt(fg_hc, 12,(int)nudBrtBy.Value);}

		// changing a base light values
		private void nudCH13_ValueChanged(object sender, System.EventArgs e) {fg_offdelays[12] = (int)nudCH13.Value;}
		private void chkCH13CanDim_CheckedChanged(object sender, System.EventArgs e)
		{
			fg_candims[12] = chkCH13CanDim.Checked;
			setBttnStates(fg_CM15.Connected);
		}
		private void bttnOffCH13_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceOFF(fg_hc, 13);}
		private void bttnOnCH13_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceON(fg_hc, 13);}
		private void bttnDimCH13_Click(object sender, System.EventArgs e) {fg_CM15.DIMDeviceByPcnt(fg_hc, 13,(int)nudDimBy.Value);}
		private void bttnBrtCH13_Click(object sender, System.EventArgs e) {fg_CM15.BRTDeviceByPcnt(fg_hc, 13,(int)nudBrtBy.Value);}

		// changing a base light values
		private void nudCH14_ValueChanged(object sender, System.EventArgs e) {fg_offdelays[13] = (int)nudCH14.Value;}
		private void chkCH14CanDim_CheckedChanged(object sender, System.EventArgs e)
		{
			// Channel 14 writes index 13, and the button states are then recomputed just as for
			// the other channels.
			fg_candims[13] = chkCH14CanDim.Checked;
			setBttnStates(fg_CM15.Connected);
		}
		private void bttnOffCH14_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceOFF(fg_hc, 14);}
		private void bttnOnCH14_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceON(fg_hc, 14);}
		private void bttnDimCH14_Click(object sender, System.EventArgs e) {fg_CM15.DIMDeviceByPcnt(fg_hc, 14,(int)nudDimBy.Value);}
		private void bttnBrtCH14_Click(object sender, System.EventArgs e) {fg_CM15.BRTDeviceByPcnt(fg_hc, 14,(int)nudBrtBy.Value);}

		// changing a base light values
		private void nudCH15_ValueChanged(object sender, System.EventArgs e) {fg_offdelays[14] = (int)nudCH15.Value;}
		private void chkCH15CanDim_CheckedChanged(object sender, System.EventArgs e)
		{
			fg_candims[14] = chkCH15CanDim.Checked;
			setBttnStates(fg_CM15.Connected);
		}
		private void bttnOffCH15_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceOFF(fg_hc, 15);}
		private void bttnOnCH15_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceON(fg_hc, 15);}
		private void bttnDimCH15_Click(object sender, System.EventArgs e) {fg_CM15.DIMDeviceByPcnt(fg_hc, 15,(int)nudDimBy.Value);}
		private void bttnBrtCH15_Click(object sender, System.EventArgs e) {fg_CM15.BRTDeviceByPcnt(fg_hc, 15,(int)nudBrtBy.Value);}

		// changing a base light values
		private void nudCH16_ValueChanged(object sender, System.EventArgs e) {fg_offdelays[15] = (int)nudCH16.Value;}
		private void chkCH16CanDim_CheckedChanged(object sender, System.EventArgs e)
		{
			// Index 15 is the last slot written in fg_candims, so the flag arrays must hold at
			// least sixteen entries for this handler.
			fg_candims[15] = chkCH16CanDim.Checked;
			setBttnStates(fg_CM15.Connected);
		}
		/// <summary>
		/// Unit 16 is the highest unit addressed by this form. Together with bit index 15 in
		/// refreshGFX, it closes the sixteen-channel range.
		/// </summary>
		private void bttnOffCH16_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceOFF(fg_hc, 16);}
		private void bttnOnCH16_Click(object sender, System.EventArgs e) {fg_CM15.TurnDeviceON(fg_hc, 16);}
		/// <summary>
		/// The last dim button also reads the shared nudDimBy box, so one box value drives dimming
		/// for all sixteen units.
		/// </summary>
		private void bttnDimCH16_Click(object sender, System.EventArgs e) {fg_CM15.DIMDeviceByPcnt(fg_hc, 16,(int)nudDimBy.Value);}
		/// <summary>
		/// The last brighten button likewise reads the shared nudBrtBy box, with the same
		/// truncation to an integer before the command is sent.
		/// </summary>
		private void bttnBrtCH16_Click(object sender, System.EventArgs e) {fg_CM15.BRTDeviceByPcnt(fg_hc, 16,(int)nudBrtBy.Value);}

	}
}
