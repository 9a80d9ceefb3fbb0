/*
 * Starts, stops, reports on and downloads missions for iButton devices from the main form. Each
 * start handler clears the shared counters and type flags, then takes one of two paths: the
 * devices selected in listBoxDevices, or every device in AllDevices_ when a sensor rod is
 * detected. On either path each device is addressed on the 1-Wire bus with reset and assertSelect
 * and then handed to the matching MissionIButton method, after which the status labels report the
 * outcome. The stop handler sends IButtonData.StopMission to the rod or the selected devices. The
 * download handlers build an IButtonData from the selected device, sort it by
 * ProgramOptions.TempType_, and write it to a file picked in a save dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

using com.dalsemi.onewire;
using com.dalsemi.onewire.container;
using com.dalsemi.onewire.utils;
using com.dalsemi.onewire.adapter;

using WeeButton;
using WeeButton.Device;
using WeeButton.Data;
using WeeButton.User_Interface;



namespace WeeButton.User_Interface
{
    /// <summary>
    /// U.I for Button (the big one at the center)
    /// </summary>
    public partial class IButtonMain : Form
    {
        #region events handling

        /// <summary>
        /// Starts a Mission for IButton of class 21
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonInitiateMission21_Click(object sender, EventArgs e)
        {
            // Hides the launch button and panel and shows the "proceeding" text. The Refresh calls
            // repaint the form and status strip at once, because the mission work below runs on
            // the UI thread and would otherwise block painting until the handler returns.
            buttonInitiateMission21.Visible = false;
            panelIbuttonMission21.Visible = false;
            statusLabel1.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString("IBUTTON_MISSION_PROCEEDING",
                                                                                        ProgramOptions.Instance_.Culture_);
            statusLabel1.Visible = true;
            this.Refresh();
            statusStrip1.Refresh();

            // These counters and type flags are fields shared by all three start handlers, so they
            // are cleared on each click. Without the reset, flags left over from an earlier click
            // would make a single-type selection look mixed.
            missionCounter_ = 0;
            typeSelectedCounter = 0;
            type21ListBoxDevicesSelected = type22ListBoxDevicesSelected = type23ListBoxDevicesSelected = type41ListBoxDevicesSelected = false;

            /// <summary>
            /// Mission all Devices on the ROD
            /// </summary> 
            try
            {

                // There are three paths: exactly one selected device, several selected devices, or
                // the rod layout, which uses AllDevices_ and ignores the selection. With nothing
                // selected and no rod detected, neither branch runs and statusLabel1 keeps the
                // proceeding text.
                if (listBoxDevices.SelectedItems.Count > 0 && !RodDetected_)
                {
                    if (listBoxDevices.SelectedItems.Count == 1 && !RodDetected_)
                    {
                        // The cast expects a OneWireContainer21. Any other selected type throws
                        // InvalidCastException, which the catch below shows in a message box.
                        OneWireContainer21 selectedItem = (OneWireContainer21)listBoxDevices.SelectedItem;
                        // reset followed by assertSelect on the device address makes this device
                        // the only one on the 1-Wire bus that listens to the mission commands sent
                        // next.
                        IButtonAdapter.Instance_.Adapter_.reset();
                        IButtonAdapter.Instance_.Adapter_.assertSelect(selectedItem.Address);
                        MissionIButton21(selectedItem);
                        // missionCounter_ counts the devices missioned during this click. The
                        // multi-device path appends it to the status text.
                        missionCounter_++;
                        panelIbuttonMission21.Visible = false;
                        missionButton = false;
                        statusLabel1.Visible = true;
                        statusLabel2.Visible = true;

                        statusLabel1.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString("IBUTTON_MISSION_SUCCESS",
                                                                                        ProgramOptions.Instance_.Culture_);
                        statusLabel2.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString(
                                                                                "IBUTTON_YOUR_IBUTTON_HAS_BEEN_MISSIONED",
                                                                                        ProgramOptions.Instance_.Culture_);
                    }
                    else if (listBoxDevices.SelectedItems.Count > 1 && !RodDetected_)
                    {
                        // Only the 21 and 41 container types raise a flag here, so
                        // typeSelectedCounter ends at 0, 1 or 2. Example: two 21 devices and one
                        // 41 device set both flags, the counter reaches 2, and the mixed-type
                        // warning is shown.
                        foreach (OneWireContainer container in listBoxDevices.SelectedItems)
                        { 
                            if (container.GetType() == typeof(OneWireContainer21))
                            {
                                type21ListBoxDevicesSelected = true;
                            }
                            if (container.GetType() == typeof(OneWireContainer41))
                            {
                                type41ListBoxDevicesSelected = true;
                            }
                        }
                        if (type21ListBoxDevicesSelected)
                        {
                            typeSelectedCounter++;
                        }
                        if (type41ListBoxDevicesSelected)
                        {
                            typeSelectedCounter++;
                        }
                        // When more than one distinct type is selected, the handler warns and
                        // missions no device.
                        if (typeSelectedCounter > 1)
                        {/// Verifie si les iButtons sont des iButtons 21 avant de lancer une mission sinon, 
                         ///rend la main à l'utilisateur
                            MessageBox.Show("You can't mission IButtons of different types! ", "BIG NO NO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            /// <summary>
                            /// iButtons détectés sur le réseau, sont passer un par un au mission manager
                            /// </summary>
                            foreach (OneWireContainer21 oneButton in listBoxDevices.SelectedItems)
                            {
                                // The enclosing foreach casts each selected item to
                                // OneWireContainer21, so an item of another type throws and the
                                // catch below reports it. Each device is selected on the bus
                                // before its own mission.
                                IButtonAdapter.Instance_.Adapter_.reset();
                                IButtonAdapter.Instance_.Adapter_.assertSelect(oneButton.Address);
                                MissionIButton21(oneButton);
                                missionCounter_++;
                            }
                            statusLabel1.Visible = true;
                            statusLabel2.Visible = true;
                            panelIbuttonMission21.Visible = false;
                            missionButton = false;
                            statusLabel1.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString(
                                                                                "IBUTTON_MISSION_SUCCESS",
                                                                                ProgramOptions.Instance_.Culture_);
                            // The count is appended to the text. Example: three devices missioned
                            // give "(3)" after the localized message.
                            statusLabel2.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString(
                              "IBUTTON_YOUR_IBUTTONS_HAVE_BEEN_MISSIONED", ProgramOptions.Instance_.Culture_)
                              + "  (" + missionCounter_ + ")";
                        }
                    }
                }
                else if (RodDetected_)
                {

                    // Walks every device found on the rod. Each OneWireContainer21 is selected and
                    // missioned in turn. Any other type shows the error box for that device, and
                    // the loop goes on with the next index. The success labels below are set once
                    // the loop finishes.
                    int count = AllDevices_.Count;
                    for (int i = 0; i < count; i++)
                    {
                        /// <summary>
                        /// Verifie si les iButtons sont des iButtons 21 avant de lancer une mission sinon, 
                        ///rend la main à l'utilisateur
                        /// </summary>
                        if (AllDevices_[i].GetType() == typeof(OneWireContainer21))
                        {   /// <summary>
                            /// iButtons détectés sur le rod, sont passer un par un au mission manager
                            /// </summary>
                            OneWireContainer21 oneButton = (OneWireContainer21)AllDevices_[i];
                            IButtonAdapter.Instance_.Adapter_.reset();
                            IButtonAdapter.Instance_.Adapter_.assertSelect(oneButton.Address);
                            MissionIButton21(oneButton);
                            missionCounter_++;
                        }
                        /// <summary>
                        /// Si le rod contient des iButtons qui en plus de type 21 alors message erreur
                        /// </summary>
                        else
                        {
                            MessageBox.Show("At least one device in your Sensor Rod has a different type than the others. ",
                                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    statusLabel1.Visible = true;
                    statusLabel2.Visible = true;
                    panelIbuttonMission21.Visible = false;
                    missionButton = false;
                    statusLabel1.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString(
                     "IBUTTON_MISSION_SUCCESS", ProgramOptions.Instance_.Culture_);
                    statusLabel2.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString(
                             "IBUTTON_YOUR_SENSOR_ROD_HAS_BEEN_MISSIONED", ProgramOptions.Instance_.Culture_);
                }
            }
            catch(Exception ex)
            {
                // Any exception from the adapter or from a cast stops the remaining work and shows
                // its message and stack trace. Devices missioned before the failure keep their
                // missions.
                MessageBox.Show("Exception: " + ex.Message + "\n" + ex.StackTrace);
            }
            finally
            {
                // endExclusive runs on every exit path from the try block, including after an
                // exception.
                IButtonAdapter.Instance_.Adapter_.endExclusive();
            }
            // This line sits after the try block, so the launch button becomes visible again even
            // after an error.
            buttonInitiateMission21.Visible = true;
        }

        /// <summary>
        /// Starts a Mission for IButtons of Class 22 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonInitiateMission22_Click(object sender, EventArgs e)
        {
            // The 22 handler follows the same structure as the 21 handler but works on
            // OneWireContainer41 devices and calls MissionIButton22.
            buttonInitiateMission22.Visible = false;
            panelIbuttonMission22.Visible = false;
            statusLabel1.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString("IBUTTON_MISSION_PROCEEDING",
                                                                                        ProgramOptions.Instance_.Culture_);
            statusLabel1.Visible = true;
            this.Refresh();
            missionCounter_ = 0;
            typeSelectedCounter = 0;
            type21ListBoxDevicesSelected = type22ListBoxDevicesSelected = type23ListBoxDevicesSelected = type41ListBoxDevicesSelected = false;


            // The labels are hidden right after the proceeding text is set. Only the Refresh just
            // above ever displays that text.
            statusLabel1.Visible = false;
            statusLabel2.Visible = false;


            // Rescans the bus and replaces AllDevices_ with the adapter's current list, so the rod
            // path works on the devices present now rather than on an earlier scan.
            AllDevices_.Clear();
            IButtonAdapter.Instance_.FindConnectedDevices();
            AllDevices_ = IButtonAdapter.Instance_.GetIButtonList();

            /// <summary>
            /// Mission all Devices on the ROD
            /// </summary>
            
            try
            {
                // beginExclusive(true) waits until this code has exclusive use of the adapter. The
                // matching endExclusive is in the finally block.
                IButtonAdapter.Instance_.Adapter_.beginExclusive(true);
                // Builds a ten-byte block. Its first byte is the stop-mission command constant
                // from OneWireContainer41 and its last byte is 0xFF. The block is written raw with
                // dataBlock.
                byte[] STOP_MISSION = new byte[10];
                STOP_MISSION[0] = OneWireContainer41.STOP_MISSION_PW_COMMAND;
                STOP_MISSION[9] = 0xFF;
                if (listBoxDevices.SelectedItems.Count > 0 && !RodDetected_)
                {
                    if (listBoxDevices.SelectedItems.Count == 1)
                    {
                        OneWireContainer41 selectedItem = (OneWireContainer41)listBoxDevices.SelectedItem;
                        IButtonAdapter.Instance_.Adapter_.reset();
                        IButtonAdapter.Instance_.Adapter_.assertSelect(selectedItem.Address);
                        // In the single-device path, the block goes to the selected device right
                        // after assertSelect and before MissionIButton22 runs. The multi-device
                        // and rod paths below do not send it.
                        IButtonAdapter.Instance_.Adapter_.dataBlock(STOP_MISSION, 0, STOP_MISSION.Length);
                        MissionIButton22(selectedItem);
                        missionCounter_++;
                        statusLabel1.Visible = true;
                        statusLabel2.Visible = true;
                        panelIbuttonMission22.Visible = false;
                        missionButton = false;
                        statusLabel1.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString("IBUTTON_MISSION_SUCCESS",
                                                                                        ProgramOptions.Instance_.Culture_);
                        statusLabel2.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString(
                                                                                "IBUTTON_YOUR_IBUTTON_HAS_BEEN_MISSIONED",
                                                                                        ProgramOptions.Instance_.Culture_);
                    }
                    else if (listBoxDevices.SelectedItems.Count > 1 && !RodDetected_)
                    {
                        /// <summary>
                        /// Count the types of missionned iButtons amn inform the user id he s trying 
                        /// to mission a wrong mix of iButtons
                        /// </summary>
                        foreach (OneWireContainer container in listBoxDevices.SelectedItems)
                        {
                            // Each non-21 item is cast to OneWireContainer41 and grouped by its
                            // DeviceConfigByte. The values 0x40, 0x80 and 0x60 set the 22 flag,
                            // and 0x20 sets the 23 flag. Any other value shows "Unknown IButton
                            // type" and sets no flag. An item that is neither 21 nor 41 makes the
                            // cast throw.
                            if (container.GetType() == typeof(OneWireContainer21))
                            {
                                type21ListBoxDevicesSelected = true;
                            }
                            else
                            {
                                OneWireContainer41 container21 = (OneWireContainer41)container;
                                byte IButtonType41 = container21.DeviceConfigByte;
                                switch (IButtonType41)
                                {
                                    case 0x40:
                                        type22ListBoxDevicesSelected = true;
                                        break;
                                    case 0x80:
                                        type22ListBoxDevicesSelected = true;
                                        break;
                                    case 0x60:
                                        type22ListBoxDevicesSelected = true;
                                        break;
                                    case 0x20:
                                        type23ListBoxDevicesSelected = true;
                                        break;
                                    default:
                                        MessageBox.Show("Unknown IButton type", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        break;
                                }
                            }
                        }
                        // Counts the distinct groups, giving 0 to 3. Example: two devices with
                        // config bytes 0x40 and 0x80 set only the 22 flag, so the count is 1 and
                        // both are missioned. A pair with 0x40 and 0x20 gives 2 and the warning.
                        if (type21ListBoxDevicesSelected)
                        {
                            typeSelectedCounter++;
                        }
                        if (type22ListBoxDevicesSelected)
                        {
                            typeSelectedCounter++;
                        }
                        if (type23ListBoxDevicesSelected)
                        {
                            typeSelectedCounter++;
                        }
                        if (typeSelectedCounter > 1)
                        {/// Verifie si les iButtons sont des iButtons 41 avant de lancer une mission sinon, 
                         ///rend la main à l'utilisateur
                            MessageBox.Show("You can't mission IButtons of different types! ", "BIG NO NO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            /// <summary>
                            /// iButtons détectés sur le réseau, sont passer un par un au mission manager.
                            /// </summary>
                            foreach (OneWireContainer41 oneButton in listBoxDevices.SelectedItems)
                            {
                                // Each selected device is addressed alone on the bus before
                                // MissionIButton22 runs for it. missionCounter_ then feeds the
                                // "(n)" suffix in the status text.
                                IButtonAdapter.Instance_.Adapter_.reset();
                                IButtonAdapter.Instance_.Adapter_.assertSelect(oneButton.Address);
                                MissionIButton22(oneButton);
                                missionCounter_++;
                            }
                            statusLabel1.Visible = true;
                            statusLabel2.Visible = true;
                            panelIbuttonMission22.Visible = false;
                            missionButton = false;
                            statusLabel1.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString(
                                                                                "IBUTTON_MISSION_SUCCESS",
                                                                                ProgramOptions.Instance_.Culture_);
                            statusLabel2.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString(
                              "IBUTTON_YOUR_IBUTTONS_HAVE_BEEN_MISSIONED", ProgramOptions.Instance_.Culture_)
                              + "  (" + missionCounter_ + ")";
                        }
                    }
                }
                else if (RodDetected_)
                {
                    // The rod path missions every OneWireContainer41 with MissionIButton22 without
                    // reading its DeviceConfigByte. Other types get the error box, and the loop
                    // continues.
                    int count = AllDevices_.Count;
                    for (int i = 0; i < count; i++)
                    {
                        if (AllDevices_[i].GetType() == typeof(OneWireContainer41))
                        {
                            OneWireContainer41 oneButton = (OneWireContainer41)AllDevices_[i];
                            IButtonAdapter.Instance_.Adapter_.reset();
                            IButtonAdapter.Instance_.Adapter_.assertSelect(oneButton.Address);
                            MissionIButton22(oneButton);
                            missionCounter_++;
                        }
                        else
                        {
                            MessageBox.Show("At least one device in your Sensor Rod has a different type than the others. ",
                                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    statusLabel1.Visible = true;
                    statusLabel2.Visible = true;
                    panelIbuttonMission22.Visible = false;
                    missionButton = false;
                    statusLabel1.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString("IBUTTON_MISSION_SUCCESS",
                                                                                    ProgramOptions.Instance_.Culture_);
                    statusLabel2.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString(
                                                                            "IBUTTON_YOUR_SENSOR_ROD_HAS_BEEN_MISSIONED",
                                                                                    ProgramOptions.Instance_.Culture_);
                }
            }
            catch(Exception ex)
            {
                // Shows the exception message and stack trace. The success labels stay hidden,
                // because they were hidden before the try block.
                MessageBox.Show("Exception: " + ex.Message + "\n" + ex.StackTrace);
            }
            finally
            {
                // Releases the exclusive use taken by beginExclusive, on success and on failure.
                IButtonAdapter.Instance_.Adapter_.endExclusive();
            }
            // The launch button is shown again after the try block, whatever the outcome.
            buttonInitiateMission22.Visible = true;
        }


        /// <summary>
        /// Launch a Mission for Ibutton DS1963s
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonInitiateMission23_Click(object sender, EventArgs e)
        {
            // Unlike the other two handlers, this one leaves the launch button visible and sets no
            // proceeding text. It only clears the shared counters and flags and hides the labels
            // until the result is known.
            missionCounter_ = 0;
            typeSelectedCounter = 0;
            type21ListBoxDevicesSelected = type22ListBoxDevicesSelected = type23ListBoxDevicesSelected = type41ListBoxDevicesSelected = false;


            statusLabel1.Visible = false;
            statusLabel2.Visible = false;

            try
            {
                // Takes exclusive use of the adapter for the whole handler. The finally block
                // releases it.
                IButtonAdapter.Instance_.Adapter_.beginExclusive(true);
                byte[] STOP_MISSION = new byte[10];
                STOP_MISSION[0] = OneWireContainer41.STOP_MISSION_PW_COMMAND;
                STOP_MISSION[9] = 0xFF;
                /// <summary>
                /// Mission one Device on the network
                /// </summary>
                if (listBoxDevices.SelectedItems.Count > 0 && !RodDetected_)
                {
                    // With one selected device, the item is cast to OneWireContainer41 and
                    // missioned with MissionIButton23 after it is selected on the bus.
                    if (listBoxDevices.SelectedItems.Count == 1 && !RodDetected_)
                    {
                        OneWireContainer41 selectedItem = (OneWireContainer41)listBoxDevices.SelectedItem;
                        IButtonAdapter.Instance_.Adapter_.reset();
                        IButtonAdapter.Instance_.Adapter_.assertSelect(selectedItem.Address);
                        MissionIButton23(selectedItem);
                        missionCounter_++;
                        statusLabel1.Visible = true;
                        statusLabel2.Visible = true;
                        panelIbuttonMission23.Visible = false;
                        missionButton = false;
                        statusLabel1.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString("IBUTTON_MISSION_SUCCESS",
                                                                                        ProgramOptions.Instance_.Culture_);
                        statusLabel2.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString(
                                                                                "IBUTTON_YOUR_IBUTTON_HAS_BEEN_MISSIONED",
                                                                                        ProgramOptions.Instance_.Culture_);
                    }
                    else if (listBoxDevices.SelectedItems.Count > 1 && !RodDetected_)
                    {
                        /// <summary>
                        /// Count the types of missionned iButtons amn inform the user id he s trying 
                        /// to mission a wrong mix of iButtons
                        /// </summary>
                        foreach (OneWireContainer container in listBoxDevices.SelectedItems)
                        {
                            // Uses the same classification as the 22 handler. 21 devices raise one
                            // flag, and 41 devices are grouped by DeviceConfigByte into the 22 or
                            // 23 flag.
                            if (container.GetType() == typeof(OneWireContainer21))
                            {
                                type21ListBoxDevicesSelected = true;
                            }
                            else
                            {
                                OneWireContainer41 container41 = (OneWireContainer41)container;
                                byte IButtonType41 = container41.DeviceConfigByte;
                                switch (IButtonType41)
                                {
                                    case 0x40:
                                        type22ListBoxDevicesSelected = true;
                                        break;
                                    case 0x80:
                                        type22ListBoxDevicesSelected = true;
                                        break;
                                    case 0x60:
                                        type22ListBoxDevicesSelected = true;
                                        break;
                                    case 0x20:
                                        type23ListBoxDevicesSelected = true;
                                        break;
                                    default:
                                        MessageBox.Show("Unknown IButton type", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        break;
                                }
                            }
                        }
                        //if both types were selected alert the user
                        if (type21ListBoxDevicesSelected)
                        {
                            typeSelectedCounter++;
                        }
                        if (type22ListBoxDevicesSelected)
                        {
                            typeSelectedCounter++;
                        }
                        if (type23ListBoxDevicesSelected)
                        {
                            typeSelectedCounter++;
                        }
                        // Two or more groups in the selection stop the handler with a warning
                        // before any device is missioned.
                        if (typeSelectedCounter > 1)
                        {/// Verifie si les iButtons sont des iButtons 41 avant de lancer une mission sinon, 
                         ///rend la main à l'utilisateur
                            MessageBox.Show("You can't mission IButtons of different types! ", "BIG NO NO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            /// <summary>
                            /// iButtons détectés sur le réseau, sont passer un par un au mission manager.
                            /// </summary>
                            foreach (OneWireContainer41 oneButton in listBoxDevices.SelectedItems)
                            {
                                // Each selected device is addressed alone and missioned with
                                // MissionIButton23. The count goes into the "(n)" status suffix.
                                IButtonAdapter.Instance_.Adapter_.reset();
                                IButtonAdapter.Instance_.Adapter_.assertSelect(oneButton.Address);
                                MissionIButton23(oneButton);
                                missionCounter_++;
                            }
                            statusLabel1.Visible = true;
                            statusLabel2.Visible = true;
                            panelIbuttonMission23.Visible = false;
                            missionButton = false;
                            statusLabel1.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString(
                                                                                "IBUTTON_MISSION_SUCCESS",
                                                                                ProgramOptions.Instance_.Culture_);
                            statusLabel2.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString(
                              "IBUTTON_YOUR_IBUTTONS_HAVE_BEEN_MISSIONED", ProgramOptions.Instance_.Culture_)
                              + "  (" + missionCounter_ + ")";
                        }
                    }

                }
                else if (RodDetected_)
                {
                    // The rod layout is refused for this mission type. After the message, the
                    // close-layout handler is called directly with the same sender and arguments
                    // to leave the rod layout.
                    MessageBox.Show("You cannot mission IButtons of type 23 using the SensorRod layout", "Error"
                        , MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    closeLayoutToolStripMenuItem_Click(sender, e);
                }

            }
            catch 
            {
                // The bare catch turns any exception into the localized IBUTTON_MISSION_ERROR2
                // text from IButtonMissionMan_. The exception details are not shown.
                MessageBox.Show(ProgramOptions.Instance_.IButtonMissionMan_.GetString(
                                   "IBUTTON_MISSION_ERROR2", ProgramOptions.Instance_.Culture_));
            }
            finally
            {
                // Pairs with the beginExclusive call at the top of the try block, so the adapter
                // is released on every path.
                IButtonAdapter.Instance_.Adapter_.endExclusive();
            }
        }

        /// <summary>
        /// The hover handlers swap the background between the normal and selected launch images.
        /// They act only while the button is enabled, so a disabled button keeps its current image.
        /// </summary>
        private void buttonInitiateMission21_MouseEnter(object sender, EventArgs e)
        {
            if (buttonInitiateMission21.Enabled)
            {
                buttonInitiateMission21.BackgroundImage = WeeButton.Properties.Resources.Bouton_LaunchMission_Selected;
            }
        }

        private void buttonInitiateMission21_MouseLeave(object sender, EventArgs e)
        {
            if (buttonInitiateMission21.Enabled)
            {
                buttonInitiateMission21.BackgroundImage = WeeButton.Properties.Resources.Bouton_LaunchMission;
            }
        }

        /// <summary>
        /// Same hover swap for the 22 launch button.
        /// </summary>
        private void buttonInitiateMission22_MouseEnter(object sender, EventArgs e)
        {
            if (buttonInitiateMission22.Enabled)
            {
                buttonInitiateMission22.BackgroundImage = WeeButton.Properties.Resources.Bouton_LaunchMission_Selected;
            }
        }

        private void buttonInitiateMission22_MouseLeave(object sender, EventArgs e)
        {
            if (buttonInitiateMission22.Enabled)
            {
                buttonInitiateMission22.BackgroundImage = WeeButton.Properties.Resources.Bouton_LaunchMission;
            }
        }

        /// <summary>
        /// Same hover swap for the 23 launch button.
        /// </summary>
        private void buttonInitiateMission23_MouseEnter(object sender, EventArgs e)
        {
            if (buttonInitiateMission23.Enabled)
            {
                buttonInitiateMission23.BackgroundImage = WeeButton.Properties.Resources.Bouton_LaunchMission_Selected;
            }
        }

        private void buttonInitiateMission23_MouseLeave(object sender, EventArgs e)
        {
            if (buttonInitiateMission23.Enabled)
            {
                buttonInitiateMission23.BackgroundImage = WeeButton.Properties.Resources.Bouton_LaunchMission;
            }
        }

        /// <summary>
        /// Get IButton Status
        /// </summary>
        /// <returns></returns>
        private List<string> GetIButtonStatus()
        {
            // Builds one localized "running" or "stopped" string per supported device, in the
            // order GetIButtonList returns the devices.
            List<string> result = new List<string>();
            // Calls GetIButtonList again on each use. Devices of other types add nothing, and a
            // device whose read throws is skipped by the empty catch. The result can therefore be
            // shorter than the device list, and its positions need not match device indices.
            foreach (OneWireContainer owc in IButtonAdapter.Instance_.GetIButtonList())
            {
                if (owc.GetType() == typeof(OneWireContainer41))
                {
                    if (owc != null)
                    {
                        try
                        {
                            OneWireContainer41 iButton41 = (OneWireContainer41)owc;
                            // For 41 devices, the container's MissionRunning property decides
                            // which string is added.
                            if (iButton41.MissionRunning)
                                result.Add(ProgramOptions.Instance_.IButtonStopMan_.GetString("IBUTTON_STOPMISSION_RUNNING",
                                                                ProgramOptions.Instance_.Culture_));
                            else
                                result.Add(ProgramOptions.Instance_.IButtonStopMan_.GetString("IBUTTON_STOPMISSION_STOPPED",
                                                                ProgramOptions.Instance_.Culture_));
                        }
                        catch
                        {
                        }
                    }
                }
                else if(owc.GetType() == typeof(OneWireContainer21))
                {
                    try
                    {
                        OneWireContainer21 iButton21 = (OneWireContainer21)owc;
                        // readDevice reads the device memory into buffer. getFlag then tests mask
                        // 0x20 at address 532 in that buffer, and a set bit is reported as
                        // running.
                        Byte[] buffer = iButton21.readDevice();
                        if (iButton21.getFlag(532, (byte)0x20, buffer))
                            result.Add(ProgramOptions.Instance_.IButtonStopMan_.GetString("IBUTTON_STOPMISSION_RUNNING",
                                                                ProgramOptions.Instance_.Culture_));
                        else
                            result.Add(ProgramOptions.Instance_.IButtonStopMan_.GetString("IBUTTON_STOPMISSION_STOPPED",
                                                                ProgramOptions.Instance_.Culture_));
                    }
                    catch
                    {
                    }
                }
            }
            return result;
        }

        private void listBoxStopStatus_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Owner-draw handler. The selected state decides the background, and the item text
            // decides the foreground colour.
            bool selected = ((e.State & DrawItemState.Selected) == DrawItemState.Selected);
            // Draws only when Index is not -1, so calls with no item behind them paint nothing.
            if (e.Index > -1)
            {
                // Selected rows use the system highlight colour. Other rows alternate by index: 0
                // is light gray, 1 is white, 2 is light gray, and so on.
                Color itemBackground;
                if (selected)
                    itemBackground = SystemColors.Highlight;
                else
                    itemBackground = e.Index % 2 == 0 ? Color.LightGray : Color.White;

                SolidBrush backgroundBrush = new SolidBrush(itemBackground);
                Brush foregroundBrush = SystemBrushes.ControlText;
                // The text is compared exactly with three fixed running strings. A match draws
                // green, and any other text, including the stopped strings, draws red.
                if (listBoxStopStatus.Items[e.Index].ToString() == "Running" ||
                    listBoxStopStatus.Items[e.Index].ToString() == "En cours" ||
                    listBoxStopStatus.Items[e.Index].ToString() == "En curso")
                    foregroundBrush = Brushes.Green;
                else
                    foregroundBrush = Brushes.Red;
                Brush foreground = foregroundBrush;
                e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
                e.Graphics.DrawString(listBoxStopStatus.Items[e.Index].ToString(), e.Font,
                                        foreground, e.Bounds, StringFormat.GenericDefault);
                // The background brush is created for each item and disposed here. The foreground
                // brushes come from the shared Brushes and SystemBrushes sets, so they are not
                // disposed.
                backgroundBrush.Dispose();
            }
        }

        private void buttonStopOneIButton_Click(object sender, EventArgs e)
        {
            #region hidePanel

            // Hides every mission panel, download button, arrow and status label, so only the stop
            // result is shown afterwards.
            panelIbuttonMission21.Visible = false;
            panelIbuttonMission22.Visible = false;
            panelIbuttonMission23.Visible = false;
            btn21DownloadXlsx.Visible = false;
            btn22DownloadXlsx.Visible = false;
            btn23DownloadXlsx.Visible = false;
            btn21DownloadTxt.Visible = false;
            btn22DownloadTxt.Visible = false;
            btn23DownloadTxt.Visible = false;
            buttonDownloadRod.Visible = false;
            buttonArrow1.Visible = false;
            buttonArrow2.Visible = false;
            buttonArrow3.Visible = false;
            buttonArrow4.Visible = false;
            buttonArrow5.Visible = false;
            buttonArrow6.Visible = false;
            buttonArrow7.Visible = false;
            buttonArrow8.Visible = false;
            buttonArrow9.Visible = false;
            buttonArrow10.Visible = false;
            statusLabel1.Visible = false;
            statusLabel2.Visible = false;
            #endregion
            // Clears missionButton, as the start handlers do after a mission.
            missionButton = false;
            statusLabel2.Visible = false;
            /// <summary>
            /// Stop all iButtons of the rod
            /// </summary>
            if (RodDetected_)
            {
                // In the rod layout, StopMission is called for every device in AllDevices_,
                // whatever its type, and the selection is not consulted.
                foreach (OneWireContainer iButton in AllDevices_)
                {
                    IButtonData.StopMission(iButton);
                }
                statusLabel1.Visible = true;
                statusLabel2.Visible = true;
                statusLabel1.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString(
                                                                                "IBUTTON_STOP_SUCCESS",
                                                                                ProgramOptions.Instance_.Culture_);
                statusLabel2.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString(
                  "IBUTTON_YOUR_SENSOR_ROD_HAS_BEEN_STOPPED", ProgramOptions.Instance_.Culture_);
            }
            ///<summary>
            ///If Ibuttons are selected on the networks then stop these iButtons only
            ///</summary>
            else 
            {
                // Without a rod, the stop goes ahead only if at least one selected item is a 21 or
                // 41 container. StopMission is then called for every selected item, including
                // items of other types. With nothing suitable selected, the labels stay hidden.
                bool IButtonSelected = false;
                foreach (OneWireContainer iButton in listBoxDevices.SelectedItems)
                {
                    if (iButton.GetType() == typeof(OneWireContainer21) || iButton.GetType() == typeof(OneWireContainer41))
                    {
                        IButtonSelected = true;
                    }
                }
                if (IButtonSelected)
                {
                    IButtonSelected = false;
                    foreach (OneWireContainer iButton in listBoxDevices.SelectedItems)
                    {
                        IButtonData.StopMission(iButton);
                    }
                    statusLabel1.Visible = true;
                    statusLabel2.Visible = true;
                    statusLabel1.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString(
                                                                                    "IBUTTON_STOP_SUCCESS",
                                                                                    ProgramOptions.Instance_.Culture_);
                    statusLabel2.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString(
                      "IBUTTON_YOUR_IBUTTON_S_HAS_HAVE_BEEN_STOPPED", ProgramOptions.Instance_.Culture_);
                    // Calls the refresh timer's handler directly, so the device status updates at
                    // once instead of at the next tick.
                    timerRefresh_Tick(sender, e);
                }
            } 
        }

        private void button21Download_Click(object sender, EventArgs e)
        {
            // The cast expects a OneWireContainer21. There is no catch in this handler, so a null
            // selection or another type ends the click with an exception.
            OneWireContainer21 oneButton = (OneWireContainer21)listBoxDevices.SelectedItem;
            // IButtonData wraps the device's readings, and SortData arranges them according to the
            // temperature setting TempType_ before export.
            IButtonData data = new IButtonData(oneButton);
            data.SortData(ProgramOptions.Instance_.TempType_);
            SaveFileDialog sfd = new SaveFileDialog();
            // After the dialog is confirmed, an existing file at the chosen path is deleted first,
            // so the exporter starts with no file there.
            sfd.Filter = "SpreadSheet | *.xlsx";
            if(sfd.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(sfd.FileName))
                {
                    File.Delete(sfd.FileName);
                }
                ExportToXlsx exporter = new ExportToXlsx(sfd.FileName);
                exporter.WriteIButtonToXLS(data);
            }
        }

        /// <summary>
        /// Text variant of the 21 download. It follows the same read, sort, dialog and delete
        /// steps, but writes with ExportToTextFile.
        /// </summary>
        private void btn21DownloadTxt_Click(object sender, EventArgs e)
        {
            OneWireContainer21 oneButton = (OneWireContainer21)listBoxDevices.SelectedItem;
            IButtonData data = new IButtonData(oneButton);
            data.SortData(ProgramOptions.Instance_.TempType_);
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Text|*.txt";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(sfd.FileName))
                {
                    File.Delete(sfd.FileName);
                }
                ExportToTextFile exporter = new ExportToTextFile(sfd.FileName);
                exporter.ExportIButtonDataToText(data);
            }
        }

        private void button22Download_Click(object sender, EventArgs e)
        {
            OneWireContainer41 oneButton41 = (OneWireContainer41)listBoxDevices.SelectedItem;
            // For 41 devices, loadMissionResults reads the mission log from the device before
            // IButtonData is built. The 21 download handlers make no such call.
            oneButton41.loadMissionResults();
            IButtonData data = new IButtonData(oneButton41);
            data.SortData(ProgramOptions.Instance_.TempType_);
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "SpreadSheet | *.xlsx";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(sfd.FileName))
                {
                    File.Delete(sfd.FileName);
                }
                ExportToXlsx exporter = new ExportToXlsx(sfd.FileName);
                exporter.WriteIButtonToXLS(data);
            }
        }


        /// <summary>
        /// Text variant of the 22 download. It loads mission results, sorts them, and writes with
        /// ExportToTextFile after deleting any existing file.
        /// </summary>
        private void btn22DownloadTxt_Click(object sender, EventArgs e)
        {
            OneWireContainer41 oneButton41 = (OneWireContainer41)listBoxDevices.SelectedItem;
            oneButton41.loadMissionResults();
            IButtonData data = new IButtonData(oneButton41);
            data.SortData(ProgramOptions.Instance_.TempType_);
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Text|*.txt";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(sfd.FileName))
                {
                    File.Delete(sfd.FileName);
                }
                ExportToTextFile exporter = new ExportToTextFile(sfd.FileName);
                exporter.ExportIButtonDataToText(data);
            }
        }

        private void button23Download_Click(object sender, EventArgs e)
        {
            try
            {
                OneWireContainer41 oneButton41 = (OneWireContainer41)listBoxDevices.SelectedItem;
                // Loads the mission results only when isMissionLoaded reports they are not yet
                // loaded, so an earlier load is reused.
                if(!oneButton41.isMissionLoaded())
                    oneButton41.loadMissionResults();
                IButtonData data = new IButtonData(oneButton41);
                data.SortData(ProgramOptions.Instance_.TempType_);
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "SpreadSheet | *.xlsx";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    if (File.Exists(sfd.FileName))
                    {
                        File.Delete(sfd.FileName);
                    }
                    ExportToXlsx exporter = new ExportToXlsx(sfd.FileName);
                    exporter.WriteIButtonToXLS(data);
                }
            }
            catch
            {

                // The catch covers the whole handler, so a device read error or cast failure also
                // shows the ERROR_FILE_OPENED text from WeeTagMainMan_.
                MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString(
                                   "ERROR_FILE_OPENED", ProgramOptions.Instance_.Culture_));
            }
        }
        #endregion events handling
    }
}
