/*
 * Calibrates a rod of up to ten temperature loggers. Go asks the adapter for the connected
 * devices, stops their missions, and starts a background worker. The worker reads each logger into
 * CompleteData_ in AllDevices_ order and reports progress to the UI thread; its completion handler
 * fills the labels and enables the calculation. Drag and drop reorders AllDevices_ and moves each
 * device's data with it, so index n in both lists stays the same logger. CalculateConstants pairs
 * three reference temperatures with three times, fits Tref = a·x² + b·x + c per logger, and shows
 * a, b and c for ExportRod to write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Xml.Linq;
using com.dalsemi.onewire.container;
using WeeButton.Constants;
using WeeButton.Device;
using WeeButton.Data;

namespace AldeRo.User_Interface
{

    /// <summary>
    /// Form used to calibrate the iButtons of a sensor rod.
    /// </summary>
    public class CalibrationRodForm : Form
    {
        //Liste de tous les iButtons connectés
        List<OneWireContainer> AllDevices_;

        private List<String> statusList_;

        /// <summary>
        /// One worker serves the form for its whole life. DoWork runs off the UI thread, while
        /// ProgressChanged and RunWorkerCompleted come back on the thread that started the run,
        /// here the UI thread. That is why those two handlers may touch controls directly.
        /// </summary>
        BackgroundWorker bw_ = new BackgroundWorker();
        /// <summary>
        /// Read by bw_RunWorkerCompleted to choose between the ready display and the cancelled one.
        /// Only bw_DoWork writes it, and only ever with true.
        /// </summary>
        private bool backgroundFinished_;

        // Point de départ du drag and drop dans la liste des iButtons
        private Point StartPoint_;

        //Variables globales à la form
        private List<DateTime> tempRefDateTime_;
        /// <summary>
        /// One slot per logger, in rod order. The arrays hold at most ten loggers, so an eleventh
        /// device would index past them in CalculateConstants.
        /// </summary>
        List<IButtonData> CompleteData_;
        double[,] StableTempValues_;
        /// <summary>
        /// Row n, column k holds the mean temperature of AllDevices_[n] around reference time k.
        /// CalculateConstants writes it and reads it back when building that logger's matrix.
        /// </summary>
        double[,] StableTempValuesMean_;
        /// <summary>
        /// Row k is the reference temperature entered for reference time k. SortRefTemp fills it,
        /// and the same column serves every logger's solve.
        /// </summary>
        double[,] TempRef_;
        /// <summary>
        /// Row n holds a, b and c for the logger at rod position n + 1, in that order. These are
        /// copied into that position's T1, T2 and T3 text boxes.
        /// </summary>
        double[,] ConstantValues_;

        //Constructeur
        public CalibrationRodForm(List<OneWireContainer> allDevices)
        {
            // The controls must exist before the loop below adds items to lbSensorRodiButtonList.
            InitializeComponent();

            // A copy: the Clear calls in buttonGo_Click and ExportRod leave the caller's list alone.
            AllDevices_ = new List<OneWireContainer>(allDevices);

            // The argument is only a capacity, so the list starts empty. SortRefTimes appends
            // exactly three entries per calculation.
            tempRefDateTime_ = new List<DateTime>(3);
            // A capacity of ten matches the ten rows of the arrays and the ten display slots. The
            // list itself can still grow past it.
            CompleteData_ = new List<IButtonData>(10);
            StableTempValues_ = new double[10, 3];
            // Ten rows, one per rod position, by three columns, one per reference time.
            StableTempValuesMean_ = new double[10, 3];
            // A 3x1 column so it can be wrapped directly in a CSML.Matrix.
            TempRef_ = new double[3, 1];
            // Ten rows of three, mirroring the ten rows of constant text boxes on the form.
            ConstantValues_ = new double[10, 3];

            // Pour trier les iButtons
            for (int i = 0; i < AllDevices_.Count; i++)
            {
                // Each item is the device object itself. The list box shows its ToString text, and
                // drag and drop reads the selected item back by reference.
                lbSensorRodiButtonList.Items.Add(AllDevices_[i]);
            }
        }

        //Méthodes de la form

        /// <summary>
        /// Initialise le worker et l'état des boutons au chargement de la fenetre.
        /// </summary>
        private void CalibrationLoad(object sender, EventArgs e)
        {
            // The worker's handlers must be attached before the first Go press calls
            // RunWorkerAsync.
            InitialiseBackgroundWorker();
            // The calculation waits for a completed read, and export waits for a calculation, so
            // both start disabled.
            calculateConstantsButton.Enabled = false;
            calculateConstantsButton.Visible = true;
            exportButton.Enabled = false;
            RetrieveParemetersButton.Enabled = true;
        }

        /// <summary>
        /// Attaches the worker's three handlers and turns on the cancellation and progress features
        /// used by the Cancel and Go buttons.
        /// </summary>
        private void InitialiseBackgroundWorker()
        {
            // Handlers are attached each time the Load event runs, so one Load must precede one
            // Go.
            bw_.DoWork += new DoWorkEventHandler(bw_DoWork);
            // RunWorkerCompleted fires whenever DoWork returns, including its early returns on
            // cancel or on a read error.
            bw_.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            // CancelAsync in buttonCancel_Click throws InvalidOperationException unless
            // cancellation support is on.
            bw_.WorkerSupportsCancellation = true;
            // ReportProgress throws InvalidOperationException unless progress reporting is on.
            // This covers the call in buttonCancel_Click too.
            bw_.WorkerReportsProgress = true;
            // Progress events arrive on the UI thread, so bw_ProgressChanged can write the labels
            // without marshalling.
            bw_.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
        }

        /// <summary>
        /// Turns each ReportProgress call into the percentage and status text, or into the cancel
        /// text once a cancel is pending.
        /// </summary>
        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // buttonCancel_Click reports progress 0 after CancelAsync while the worker runs. That
            // call lands in the else branch and shows the cancel text.
            if (!bw_.CancellationPending)
            {
                // For example, the second of four devices reports 50, which shows as "50%".
                percentageDone.Text = e.ProgressPercentage.ToString() + "%";
                readyLabel.Text = "Working . . . ";
                readyLabel.ForeColor = Color.RoyalBlue;
                percentageDone.ForeColor = Color.RoyalBlue;
                // DoEvents processes pending window messages so the new text paints before the
                // next report arrives.
                System.Windows.Forms.Application.DoEvents();
            }
            else
            {
                readyLabel.ForeColor = Color.Red;
                readyLabel.Text = "Operation Cancelled";
                percentageDone.Text = "";
            }
        }

        /// <summary>
        /// Runs on the UI thread after bw_DoWork returns by any path, and fills the per-position
        /// labels from the current device order.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // True only after a full pass of bw_DoWork. Cancel and error returns take the else
            // branch.
            if (backgroundFinished_)
            {
                // With data read, the calculation may run. Export stays off until a calculation
                // reaches its end.
                calculateConstantsButton.Enabled = true;
                exportButton.Enabled = false;
                RetrieveParemetersButton.Enabled = true;

                //Initialise les champs de texte à la fin du worker
                iButtonsTextBox.Text = AllDevices_.Count > 0 ? AllDevices_[0].Name : "";
                // The date field comes from the clock at the moment reading finishes, not from the
                // loggers' mission data.
                DateTime tempRef = System.DateTime.Now;
                // Full month name in the current culture, followed by the year.
                dateTextBox.Text = tempRef.ToString("MMMM") + " " + tempRef.Year;
                //Un peu d'esthétique
                readyLabel.ForeColor = Color.Black;
                percentageDone.ForeColor = Color.Black;
                readyLabel.Text = "Ready !";

                //Rempli les listes de la form
                if (AllDevices_.Count > 0)
                {
                    // Shows only the first space-separated token of the address.
                    iButton1Label.Text = AllDevices_[0].AddressAsString.Split(' ')[0];
                    // Placeholders until CalculateConstants writes the constants.
                    iButton1T1TextBox.Text = "0";
                    iButton1T2TextBox.Text = "0";
                    iButton1T3TextBox.Text = "0";
                }
                // Positions 2 to 10 repeat the same pattern. A device past the tenth gets no label
                // or text boxes, and rows beyond the device count keep their old text.
                if (AllDevices_.Count > 1)
                {
                    iButton2Label.Text = AllDevices_[1].AddressAsString.Split(' ')[0];
                    iButton2T1TextBox.Text = "0";
                    iButton2T2TextBox.Text = "0";
                    iButton2T3TextBox.Text = "0";
                }
                if (AllDevices_.Count > 2)
                {
                    iButton3Label.Text = AllDevices_[2].AddressAsString.Split(' ')[0];
                    iButton3T1TextBox.Text = "0";
                    iButton3T2TextBox.Text = "0";
                    iButton3T3TextBox.Text = "0";
                }
                if (AllDevices_.Count > 3)
                {
                    iButton4Label.Text = AllDevices_[3].AddressAsString.Split(' ')[0];
                    iButton4T1TextBox.Text = "0";
                    iButton4T2TextBox.Text = "0";
                    iButton4T3TextBox.Text = "0";
                }
                if (AllDevices_.Count > 4)
                {
                    iButton5Label.Text = AllDevices_[4].AddressAsString.Split(' ')[0];
                    iButton5T1TextBox.Text = "0";
                    iButton5T2TextBox.Text = "0";
                    iButton5T3TextBox.Text = "0";
                }
                if (AllDevices_.Count > 5)
                {
                    iButton6Label.Text = AllDevices_[5].AddressAsString.Split(' ')[0];
                    iButton6T1TextBox.Text = "0";
                    iButton6T2TextBox.Text = "0";
                    iButton6T3TextBox.Text = "0";
                }
                if (AllDevices_.Count > 6)
                {
                    iButton7Label.Text = AllDevices_[6].AddressAsString.Split(' ')[0];
                    iButton7T1TextBox.Text = "0";
                    iButton7T2TextBox.Text = "0";
                    iButton7T3TextBox.Text = "0";
                }
                if (AllDevices_.Count > 7)
                {
                    iButton8Label.Text = AllDevices_[7].AddressAsString.Split(' ')[0];
                    iButton8T1TextBox.Text = "0";
                    iButton8T2TextBox.Text = "0";
                    iButton8T3TextBox.Text = "0";
                }
                if (AllDevices_.Count > 8)
                {
                    iButton9Label.Text = AllDevices_[8].AddressAsString.Split(' ')[0];
                    iButton9T1TextBox.Text = "0";
                    iButton9T2TextBox.Text = "0";
                    iButton9T3TextBox.Text = "0";
                }
                if (AllDevices_.Count > 9)
                {
                    iButton10Label.Text = AllDevices_[9].AddressAsString.Split(' ')[0];
                    iButton10T1TextBox.Text = "0";
                    iButton10T2TextBox.Text = "0";
                    iButton10T3TextBox.Text = "0";
                }



            }
            else
            {
                // Reached while no run has yet finished a full pass, for example after a cancel or
                // a read error on the first Go.
                readyLabel.ForeColor = Color.Red;
                readyLabel.Text = "Operation Cancelled";
                percentageDone.Text = "";

            }
            // Enabled in both branches. CalculateConstants itself refuses to run when no data was
            // read.
            calculateConstantsButton.Enabled = true;

           
        }

        /// <summary>
        /// Runs off the UI thread. Each device's data is appended in AllDevices_ order; a later
        /// drag and drop moves the data with its device.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // La liste doit être triée
            CompleteData_.Clear();
            // With an empty device list the loop body never runs. No division by zero happens
            // below, and the run counts as finished.
            for (int i = 0; i < AllDevices_.Count; i++)
            {
                // Checked once per device, before its read. A cancel pressed during a read
                // therefore takes effect only after that device is done.
                if (bw_.CancellationPending)
                {
                    // This return skips setting backgroundFinished_, so the completed handler
                    // decides its display from any earlier run.
                    return;
                }
                else
                {
                    // Only an exact type match is read. Other device types add no data but still
                    // advance the progress.
                    if (AllDevices_[i].GetType() == typeof(OneWireContainer21))
                    {


                        // readDevice is called here, on the worker thread, to get the state bytes
                        // that the sample-count test reads.
                        OneWireContainer21 owd = (OneWireContainer21)AllDevices_[i];
                        // A logger with zero recorded samples adds no entry to CompleteData_.
                        if (owd.getMissionSamplesCounter(owd.readDevice()) != 0)
                        {
                            try
                            {
                                // A throw from the constructor or from SortData lands in the catch
                                // below and ends the whole run, not just this device.
                                IButtonData buttonData = new IButtonData(owd);
                                buttonData.SortData(ProgramOptions.Instance_.TempType_); //Should use this data to calculate mean
                                CompleteData_.Add(buttonData);
                            }
                            catch
                            {
                                // Returning here leaves backgroundFinished_ unchanged. The
                                // completed handler then shows the cancel text unless an earlier
                                // run had set it.
                                System.Windows.Forms.MessageBox.Show("Error : no temperature found in current mission. Please restart the program");
                                // The remaining devices are not read. CompleteData_ is left
                                // shorter than AllDevices_, which CalculateConstants rejects.
                                return;
                            }
                        }
                    }

                    // This is a separate test, not an else. A device can match at most one of the
                    // two exact types, so it is read at most once.
                    if (AllDevices_[i].GetType() == typeof(OneWireContainer41))
                    {
                        OneWireContainer41 owd = (OneWireContainer41)AllDevices_[i];
                        // No sample-count test is made for this type. A throw from any of the
                        // three calls shows the message and ends the run.
                        try
                        {
                            IButtonData buttonData = new IButtonData(owd);
                            owd.loadMissionResults();
                            buttonData.SortData(ProgramOptions.Instance_.TempType_); //Should use this data to calculate mean
                            CompleteData_.Add(buttonData);
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show("Error : no temperature found in current mission. Please restart the program");
                            return;
                        }
                    }

                    // Integer percentage after each device. With three devices this gives 33, 66
                    // and 100.
                    int progress = ((i + 1) * 100) / AllDevices_.Count;
                    // Progress is reported for every device visited, including those that added no
                    // data.
                    bw_.ReportProgress(progress);
                    // Adds 100 ms per device, so ten devices take at least one second.
                    System.Threading.Thread.Sleep(100);
                }
            }
            // Set only when every device was visited without a cancel or error return.
            backgroundFinished_ = true;
        }


        /* Fonctions pour trier la liste des iButtons */

        /// <summary>
        /// Memorises the position of the mouse when the left mouse button is pressed.
        /// 
        /// </summary>
        /// <param name="sender">The mouse.</param>
        /// <param name="e">E.</param>
        private void lbSensorRodiButtonList_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button records a start point. MouseMove measures the drag distance
            // from it.
            if (e.Button == MouseButtons.Left) // Declaration du point de départ pour le drag and drop
            {
                StartPoint_ = new Point(e.X, e.Y);

            }

        }

        /// <summary>
        /// Method called when the mouse is moved.
        /// Checks the mouse has more than 5 pixels or so
        /// difference than when you clicked the left button,
        /// Then starts moving the lement.
        /// 
        /// </summary>
        /// <param name="sender">the mouse.</param>
        /// <param name="e">E.</param>
        private void lbSensorRodiButtonList_MouseMove(object sender, MouseEventArgs e)
        {
            // MouseMove reports the held button in e.Button, so this test runs for every move
            // while the left button is down.
            if (e.Button == MouseButtons.Left) // Si la souris est utilisée pour atteindre un élément de la liste et que l'on bouge :
            {
                // Decide if we have moved far enough from the start point

                Size dragSize = (Size)SystemInformation.DragSize;
                // Returns only when nothing is selected and the event carries a click count other
                // than one.
                if ((lbSensorRodiButtonList.SelectedItem == null)
                        && (e.Clicks != 1))
                {
                    return;
                }

                // A drag starts once the pointer moves more than half the system drag size on
                // either axis. With a 4x4 drag size, that is more than 2 pixels.
                if (((System.Math.Abs(e.X - StartPoint_.X) > dragSize.Width / 2)
                         || (System.Math.Abs(e.Y - StartPoint_.Y) > dragSize.Height / 2)))
                {

                    // Start the drag-and-drop process

                    lbSensorRodiButtonList.DoDragDrop(lbSensorRodiButtonList.SelectedItem,
                                           (DragDropEffects.Move));
                }
            }
        }

        /// <summary>
        /// Permet de pouvoir poser les items
        /// </summary>
        /// <param name="sender">The list box.</param>
        /// <param name="e">The events args.</param>
        private void lbSensorRodiButtonList_DragOver(object sender,
                                    DragEventArgs e)
        {
            // Without an effect other than None the list box refuses the drop, and DragDrop never
            // fires.
            e.Effect = DragDropEffects.Move;


        }

        /// <summary>
        /// Avec un rectangle fictif autour de la souris, on trie la liste des bouttons iButtons en moving the item. Elle est ensuite affichée
        /// </summary>
        private void lbSensorRodiButtonList_DragDrop(object sender,
                                              DragEventArgs e)
        {
            // Récupère le point de drop
            Point DropPoint = lbSensorRodiButtonList.PointToClient(new Point(e.X, e.Y));

            // Quel est l'indice de la liste correspondant à la position du DropPoint ?
            int Index = lbSensorRodiButtonList.IndexFromPoint(DropPoint);

            // A drop below the last item puts the dragged item at the end.
            if (Index < 0) Index = lbSensorRodiButtonList.Items.Count - 1;

            // move and insert the item to the new place, and the data read by Go with it
            int From = AllDevices_.IndexOf((OneWireContainer)lbSensorRodiButtonList.SelectedItem);
            // The data moves only when every device has an entry, so slot n in both lists still
            // pairs afterwards. Otherwise only the device moves, and the count test in
            // CalculateConstants rejects the unequal lists anyway.
            if (CompleteData_.Count == AllDevices_.Count && From >= 0)
            {
                // This is the same remove-then-insert as for the device below. With four entries,
                // From 0 and Index 2, the data ends up in slot 2.
                IButtonData Data = CompleteData_[From];
                CompleteData_.RemoveAt(From);
                CompleteData_.Insert(Index, Data);
            }
            // Example: in A B C D E, dropping B onto D (index 3) removes B to give A C D E, then
            // inserts at 3 for A C D B E. Dragging down places the item after the target; dragging
            // up places it before.
            AllDevices_.Remove((OneWireContainer)lbSensorRodiButtonList.SelectedItem);
            // Remove shortens the list by one before Insert. With five items, a drop below the
            // last gives index 4, which appends after the remaining four.
            AllDevices_.Insert(Index, (OneWireContainer)lbSensorRodiButtonList.SelectedItem);

            // effacer la liste box

            lbSensorRodiButtonList.Items.Clear();

            // The list box is rebuilt from AllDevices_, so the displayed order is the rod order
            // used for positions 1 to 10 on export.
            for (int i = 0; i < AllDevices_.Count; i++)
            {
                lbSensorRodiButtonList.Items.Add(AllDevices_[i]);

            }
           // Forces an immediate repaint of the rebuilt list.
           lbSensorRodiButtonList.Refresh();
        }
        

        /// <summary>
        /// Builds the reference dates from the date and time pickers
        /// </summary>
        private void SortRefTimes()
        {
            // If the second or third combination throws, the earlier entries stay in the list. The
            // calculation then works with fewer than three reference times.
            try
            {
                // The three dates are appended, not replaced. CalculateConstants clears the list
                // on every exit. Without those clears, a second run would see six entries and
                // index past the three columns of StableTempValuesMean_.
                tempRefDateTime_.Add(TimeOperations.CombineDateTimes(dateTimePickerDateT1.Value, dateTimePickerTimeT1.Value));
                tempRefDateTime_.Add(TimeOperations.CombineDateTimes(dateTimePickerDateT2.Value, dateTimePickerTimeT2.Value));
                tempRefDateTime_.Add(TimeOperations.CombineDateTimes(dateTimePickerDateT3.Value, dateTimePickerTimeT3.Value));
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Error : Bad dates combination");
            }
        }

        /// <summary>
        /// Reads the reference temperatures, in the order of tempRefDateTime_
        /// </summary>
        private void SortRefTemp()
        {
            // With the invariant culture, "20.5" reads as 20.5 whatever the machine's culture. An
            // empty box throws. A failure on the second or third box leaves earlier rows updated
            // and later rows at their previous values.
            try
            {
                TempRef_[0, 0] = Convert.ToDouble(t1TextBox.Text, CultureInfo.InvariantCulture);
                TempRef_[1, 0] = Convert.ToDouble(t2TextBox.Text, CultureInfo.InvariantCulture);
                TempRef_[2, 0] = Convert.ToDouble(t3TextBox.Text, CultureInfo.InvariantCulture);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Error : Bad reference temperatures. Make sure the format is good (use dots, not commas)");
            }
        }

        /// <summary>
        /// Writes the current sensor rod to an xml file
        /// </summary>
        private void ExportRod()
        {
            // Export layout is Organisation/Info (Nom, Adress, Contact) and Organisation/Rods/Rod
            // (ID, Date, then one iButton per device). These names differ from the parameter file,
            // so LoadFromXML cannot read an export.
            XElement root = new XElement("Organisation");
            XElement aux1 = new XElement("Info");
            XElement aux2name = new XElement("Nom", nameTextBox.Text);
            XElement aux2adress = new XElement("Adress", adressTextBox.Text);
            XElement aux2contact = new XElement("Contact", contactTextBox.Text);
            XElement aux6 = new XElement("Rods");
            XElement aux7 = new XElement("Rod");
            XElement aux8id = new XElement("ID", rodIdTextBox.Text);
            XElement aux8date = new XElement("Date", dateTextBox.Text);
            


            // Info is added before Rods, so it comes first in the saved document. XElement keeps
            // children in the order they are added.
            root.Add(aux1);
            root.Add(aux6); 
            aux1.Add(aux2name);
            aux1.Add(aux2adress);
            aux1.Add(aux2contact);
            aux6.Add(aux7);
            aux7.Add(aux8id);
            aux7.Add(aux8date);
            


            // Each block builds one iButton element. Blocks 2 to 10 add the element to Rod before
            // filling it, which gives the same result, because the added element is the same
            // object that is filled afterwards.
            if (AllDevices_.Count > 0)
            {
                
                XElement aux3_1 = new XElement("iButton");
                // Position is the 1-based index in AllDevices_, the order set by drag and drop.
                XElement aux4_1 = new XElement("Position", "1");
                // An XElement given a string array adds each token as text. Adjacent text merges,
                // so SN holds the whole address with its spaces removed. The label on screen shows
                // only the first token.
                XElement aux5_1 = new XElement("SN", AllDevices_[0].AddressAsString.Split(' '));
                // Calib1 to Calib3 take the text boxes as they stand. These hold a, b and c from
                // the last calculation, or any edit made afterwards.
                XElement aux5_2 = new XElement("Calib1", iButton1T1TextBox.Text);
                // Calib2 takes the T2 box, which holds b. Calib3 below takes the T3 box, which
                // holds c.
                XElement aux5_3 = new XElement("Calib2", iButton1T2TextBox.Text);
                XElement aux5_4 = new XElement("Calib3", iButton1T3TextBox.Text);

                
                aux3_1.Add(aux4_1);
                aux3_1.Add(aux5_1);
                aux3_1.Add(aux5_2);
                aux3_1.Add(aux5_3);
                aux3_1.Add(aux5_4);
                aux7.Add(aux3_1);
            }
            // Positions 2 to 10 repeat the pattern with the next device and text-box row. A device
            // past the tenth is left out of the file.
            if (AllDevices_.Count > 1)
            {
                XElement aux3_2 = new XElement("iButton");
                XElement aux4_2 = new XElement("Position", "2");
                XElement aux5_1 = new XElement("SN", AllDevices_[1].AddressAsString.Split(' '));
                XElement aux5_2 = new XElement("Calib1", iButton2T1TextBox.Text);
                XElement aux5_3 = new XElement("Calib2", iButton2T2TextBox.Text);
                XElement aux5_4 = new XElement("Calib3", iButton2T3TextBox.Text);

                aux7.Add(aux3_2);
                aux3_2.Add(aux4_2);
                aux3_2.Add(aux5_1);
                aux3_2.Add(aux5_2);
                aux3_2.Add(aux5_3);
                aux3_2.Add(aux5_4);

            }
            if (AllDevices_.Count > 2)
            {
                XElement aux3_3 = new XElement("iButton");
                XElement aux4_3 = new XElement("Position", "3");
                XElement aux5_1 = new XElement("SN", AllDevices_[2].AddressAsString.Split(' '));
                XElement aux5_2 = new XElement("Calib1", iButton3T1TextBox.Text);
                XElement aux5_3 = new XElement("Calib2", iButton3T2TextBox.Text);
                XElement aux5_4 = new XElement("Calib3", iButton3T3TextBox.Text);

                aux7.Add(aux3_3);
                aux3_3.Add(aux4_3);
                aux3_3.Add(aux5_1);
                aux3_3.Add(aux5_2);
                aux3_3.Add(aux5_3);
                aux3_3.Add(aux5_4);
            }
            if (AllDevices_.Count > 3)
            {
                XElement aux3_4 = new XElement("iButton");
                XElement aux4_4 = new XElement("Position", "4");
                XElement aux5_1 = new XElement("SN", AllDevices_[3].AddressAsString.Split(' '));
                XElement aux5_2 = new XElement("Calib1", iButton4T1TextBox.Text);
                XElement aux5_3 = new XElement("Calib2", iButton4T2TextBox.Text);
                XElement aux5_4 = new XElement("Calib3", iButton4T3TextBox.Text);

                aux7.Add(aux3_4);
                aux3_4.Add(aux4_4);
                aux3_4.Add(aux5_1);
                aux3_4.Add(aux5_2);
                aux3_4.Add(aux5_3);
                aux3_4.Add(aux5_4);
            }
            if (AllDevices_.Count > 4)
            {
                XElement aux3_5 = new XElement("iButton");
                XElement aux4_5 = new XElement("Position", "5");
                XElement aux5_1 = new XElement("SN", AllDevices_[4].AddressAsString.Split(' '));
                XElement aux5_2 = new XElement("Calib1", iButton5T1TextBox.Text);
                XElement aux5_3 = new XElement("Calib2", iButton5T2TextBox.Text);
                XElement aux5_4 = new XElement("Calib3", iButton5T3TextBox.Text);

                aux7.Add(aux3_5);
                aux3_5.Add(aux4_5);
                aux3_5.Add(aux5_1);
                aux3_5.Add(aux5_2);
                aux3_5.Add(aux5_3);
                aux3_5.Add(aux5_4);
            }
            if (AllDevices_.Count > 5)
            {
                XElement aux3_6 = new XElement("iButton");
                XElement aux4_6 = new XElement("Position", "6");
                XElement aux5_1 = new XElement("SN", AllDevices_[5].AddressAsString.Split(' '));
                XElement aux5_2 = new XElement("Calib1", iButton6T1TextBox.Text);
                XElement aux5_3 = new XElement("Calib2", iButton6T2TextBox.Text);
                XElement aux5_4 = new XElement("Calib3", iButton6T3TextBox.Text);

                aux7.Add(aux3_6);
                aux3_6.Add(aux4_6);
                aux3_6.Add(aux5_1);
                aux3_6.Add(aux5_2);
                aux3_6.Add(aux5_3);
                aux3_6.Add(aux5_4);
            }
            if (AllDevices_.Count > 6)
            {
                XElement aux3_7 = new XElement("iButton");
                XElement aux4_7 = new XElement("Position", "7");
                XElement aux5_1 = new XElement("SN", AllDevices_[6].AddressAsString.Split(' '));
                XElement aux5_2 = new XElement("Calib1", iButton7T1TextBox.Text);
                XElement aux5_3 = new XElement("Calib2", iButton7T2TextBox.Text);
                XElement aux5_4 = new XElement("Calib3", iButton7T3TextBox.Text);

                aux7.Add(aux3_7);
                aux3_7.Add(aux4_7);
                aux3_7.Add(aux5_1);
                aux3_7.Add(aux5_2);
                aux3_7.Add(aux5_3);
                aux3_7.Add(aux5_4);
            }
            if (AllDevices_.Count > 7)
            {
                XElement aux3_8 = new XElement("iButton");
                XElement aux4_8 = new XElement("Position", "8");
                XElement aux5_1 = new XElement("SN", AllDevices_[7].AddressAsString.Split(' '));
                XElement aux5_2 = new XElement("Calib1", iButton8T1TextBox.Text);
                XElement aux5_3 = new XElement("Calib2", iButton8T2TextBox.Text);
                XElement aux5_4 = new XElement("Calib3", iButton8T3TextBox.Text);

                aux7.Add(aux3_8);
                aux3_8.Add(aux4_8);
                aux3_8.Add(aux5_1);
                aux3_8.Add(aux5_2);
                aux3_8.Add(aux5_3);
                aux3_8.Add(aux5_4);
            }
            if (AllDevices_.Count > 8)
            {
                XElement aux3_9 = new XElement("iButton");
                XElement aux4_9 = new XElement("Position", "9");
                XElement aux5_1 = new XElement("SN", AllDevices_[8].AddressAsString.Split(' '));
                XElement aux5_2 = new XElement("Calib1", iButton9T1TextBox.Text);
                XElement aux5_3 = new XElement("Calib2", iButton9T2TextBox.Text);
                XElement aux5_4 = new XElement("Calib3", iButton9T3TextBox.Text);

                aux7.Add(aux3_9);
                aux3_9.Add(aux4_9);
                aux3_9.Add(aux5_1);
                aux3_9.Add(aux5_2);
                aux3_9.Add(aux5_3);
                aux3_9.Add(aux5_4);
            }
            if (AllDevices_.Count > 9)
            {
                XElement aux3_10 = new XElement("iButton");
                XElement aux4_10 = new XElement("Position", "10");
                XElement aux5_1 = new XElement("SN", AllDevices_[9].AddressAsString.Split(' '));
                XElement aux5_2 = new XElement("Calib1", iButton10T1TextBox.Text);
                XElement aux5_3 = new XElement("Calib2", iButton10T2TextBox.Text);
                XElement aux5_4 = new XElement("Calib3", iButton10T3TextBox.Text);

                aux7.Add(aux3_10);
                aux3_10.Add(aux4_10);
                aux3_10.Add(aux5_1);
                aux3_10.Add(aux5_2);
                aux3_10.Add(aux5_3);
                aux3_10.Add(aux5_4);
            }


            // The rod database is read with en-CA numbers: constants shown in another culture (a
            // decimal comma) are written so.
            foreach (XElement calib in aux7.Descendants().Where(x => x.Name.LocalName.StartsWith("Calib")))
            {
                double value;
                // Only values that parse in the current culture are rewritten. Other text, such as
                // an empty box, is written as it stands.
                if (double.TryParse(calib.Value, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
                {
                    // Example: in a culture with a decimal comma, "0,5" parses to 0.5 and is
                    // written as "0.5".
                    calib.Value = value.ToString(CultureInfo.GetCultureInfo("en-CA"));
                }
            }

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Rod Xml | *.xml";
            // Both the dialog title and the suggested file name are the rod ID.
            sfd.Title = rodIdTextBox.Text;
            // The rod ID is the default file name.
            sfd.FileName = rodIdTextBox.Text;
            DialogResult result = sfd.ShowDialog();
            if (result == DialogResult.OK)
            {
                // By the time OK is returned, the dialog's default overwrite prompt has already
                // let the user confirm replacing an existing file.
                if (File.Exists(sfd.FileName))
                {
                    File.Delete(sfd.FileName);
                }
                // Save writes the whole tree, including an XML declaration.
                root.Save(sfd.FileName);

            }
            // The device list is emptied whether or not a file was saved. Another calculation or
            // export needs a new Go.
            AllDevices_.Clear();

        }


        /// <summary>
        /// Calculates the constants of the sensor rods
        /// </summary>
        private void CalculateConstants()
        {
            // CompleteData_ is empty until a Go run finishes reading. A Cancel also empties it, and
            // a logger with no samples leaves it short of the device list.
            if (CompleteData_.Count == 0 || CompleteData_.Count != AllDevices_.Count)
            {
                // The count test also catches a rod where a device was of neither logger type,
                // since such a device adds no entry.
                System.Windows.Forms.MessageBox.Show("Please press <Go!>");
                return;
            }
            // Accumulates the eight samples of one window and is reset after each mean.
            double temp = 0;

            // TempRef_[k] must pair with tempRefDateTime_[k]. A parse failure in either call only
            // shows a message. The calculation then goes on with the previous or zero values.
            SortRefTemp();
            SortRefTimes();
            //Passe toutes les iButton par les filtres nécessaire
            if (AllDevices_.Count != 0)
            {
                // CompleteData_[n] is read as the data of AllDevices_[n]. Both are filled in the
                // same order by the worker, and the count test above ensures none was skipped.
                for (int iterator = 0; iterator < AllDevices_.Count; iterator++)
                {
                    // cmpt is the reference-time column. With three entries it runs from 0 to 2.
                    int cmpt;
                    for (cmpt = 0; cmpt < tempRefDateTime_.Count; cmpt++)
                    {
                        // The search starts at index 8 so that the window i-7..i always fits. It
                        // never reaches index 0. The first sample whose time is at or after the
                        // reference time ends the window.
                        for (int i = 8; i < CompleteData_[iterator].Time_.Count(); i++)
                        {
                            // The scan relies on Time_ rising with the index, so that the first
                            // match is the first sample at or after the reference time.
                            if (tempRefDateTime_[cmpt] <= CompleteData_[iterator].Time_[i])
                            {
                                int cmpt2;
                                for (cmpt2 = 0; cmpt2 < 8; cmpt2++)
                                {
                                    try
                                    {
                                        temp += CompleteData_[iterator].TemperatureValues_[i - cmpt2];
                                    }
                                    catch
                                    {
                                        // i - cmpt2 is never below 1. This catch is reached only
                                        // when TemperatureValues_ has fewer entries than Time_.
                                        System.Windows.Forms.MessageBox.Show("Error : Index out of bounds during mean calculation. Make sure the date is good.");
                                        tempRefDateTime_.Clear();
                                        return;
                                    }
                                }
                                // Mean of the 8 samples ending at the first sample at or after the
                                // reference time. If that is sample 20, samples 13 to 20 are
                                // averaged. If no sample reaches the reference time, this slot
                                // keeps its earlier value, which is zero on the first run.
                                StableTempValuesMean_[iterator, cmpt] = temp / 8;
                                temp = 0;
                                // Only the first sample at or after each reference time is used.
                                break;
                            }
                        }
                    }

                    //Le bloc suivant crée la matrice à resoudre
                    double[,] RightSquareMatrix = new double[3, 3];
                    // A curved case: readings 0, 10 and 20 against references 0, 10 and 30 give a
                    // = 0.05, b = 0.5 and c = 0.
                    int cmptRight;
                    try
                    {
                        for (cmptRight = 0; cmptRight < 3; cmptRight++)
                        {
                            // Row k is [x², x, 1], where x is the logger's mean at reference time
                            // k. Solving against TempRef_ gives a, b and c with Tref = a·x² + b·x
                            // + c. Readings 0, 10 and 20 against references 0, 10 and 20 give a =
                            // 0, b = 1, c = 0.
                            RightSquareMatrix[cmptRight, 0] = StableTempValuesMean_[iterator, cmptRight] * StableTempValuesMean_[iterator, cmptRight];
                            RightSquareMatrix[cmptRight, 1] = StableTempValuesMean_[iterator, cmptRight];
                            RightSquareMatrix[cmptRight, 2] = 1;
                        }
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("Error : Can't create the matrix");
                        tempRefDateTime_.Clear();
                        return;
                    }

                    // TempRef_ is shared by every logger; only the left-hand matrix changes from
                    // one iteration to the next.
                    CSML.Matrix TempRefMatrix = new CSML.Matrix(TempRef_);
                    CSML.Matrix DataReal = new CSML.Matrix(RightSquareMatrix);
                    //Maintenant, on veut trouver nos constantes
                    try
                    {
                        // Inversion fails when two of the three means are equal. This happens if
                        // two reference times fall in the same window, or if two slots stay at the
                        // same unreached value.
                        DataReal = DataReal.Inverse();
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("Can't invert the matrix. Make sure the data doesn't make the matrix singular or check the date.");
                        tempRefDateTime_.Clear();
                        return;
                    }
                    // Readings 0, 10 and 20 against references 0, 20 and 40 give a = 0, b = 2 and
                    // c = 0, a pure gain.
                    CSML.Matrix ResolvedDataReal = new CSML.Matrix();
                    try
                    {
                        // A 3x3 inverse times the 3x1 TempRef_ column gives a 3x1 column [a; b;
                        // c]. Readings 0.5, 10.5 and 20.5 against 0, 10 and 20 give a = 0, b = 1,
                        // c = -0.5.
                        ResolvedDataReal = DataReal * TempRefMatrix;
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("Can't multiplicate the two matrix");
                        tempRefDateTime_.Clear();
                        return;
                    }
                    for (int cmpt3 = 0; cmpt3 < 3; cmpt3++)
                    {
                        // CSML matrices are indexed from 1, so row cmpt3 + 1 holds constant cmpt3.
                        // Index 0 holds a (the squared term), index 1 holds b and index 2 holds c.
                        ConstantValues_[iterator, cmpt3] = ResolvedDataReal[cmpt3 + 1, 1].Re;
                    }
                }
                // Clearing here and at every early return keeps the list at exactly three entries
                // for the next call to SortRefTimes.
                tempRefDateTime_.Clear();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Error : No devices recognised. Please restart the program");
                return;
            }

            // Sorts the textboxes needed to be filled

            if (AllDevices_.Count > 0)
            {
                // ToString uses the current culture, as the reference temperatures do. ExportRod
                // writes the Calib values as en-CA numbers.
                iButton1T1TextBox.Text = ConstantValues_[0, 0].ToString();
                iButton1T2TextBox.Text = ConstantValues_[0, 1].ToString();
                iButton1T3TextBox.Text = ConstantValues_[0, 2].ToString();
            }
            // Positions 2 to 10 follow the same pattern. Text boxes past the device count keep
            // their previous text.
            if (AllDevices_.Count > 1)
            {
                iButton2T1TextBox.Text = ConstantValues_[1, 0].ToString();
                iButton2T2TextBox.Text = ConstantValues_[1, 1].ToString();
                iButton2T3TextBox.Text = ConstantValues_[1, 2].ToString();
            }
            if (AllDevices_.Count > 2)
            {
                iButton3T1TextBox.Text = ConstantValues_[2, 0].ToString();
                iButton3T2TextBox.Text = ConstantValues_[2, 1].ToString();
                iButton3T3TextBox.Text = ConstantValues_[2, 2].ToString();
            }
            if (AllDevices_.Count > 3)
            {
                iButton4T1TextBox.Text = ConstantValues_[3, 0].ToString();
                iButton4T2TextBox.Text = ConstantValues_[3, 1].ToString();
                iButton4T3TextBox.Text = ConstantValues_[3, 2].ToString();
            }
            if (AllDevices_.Count > 4)
            {
                iButton5T1TextBox.Text = ConstantValues_[4, 0].ToString();
                iButton5T2TextBox.Text = ConstantValues_[4, 1].ToString();
                iButton5T3TextBox.Text = ConstantValues_[4, 2].ToString();
            }
            if (AllDevices_.Count > 5)
            {
                iButton6T1TextBox.Text = ConstantValues_[5, 0].ToString();
                iButton6T2TextBox.Text = ConstantValues_[5, 1].ToString();
                iButton6T3TextBox.Text = ConstantValues_[5, 2].ToString();
            }
            if (AllDevices_.Count > 6)
            {
                iButton7T1TextBox.Text = ConstantValues_[6, 0].ToString();
                iButton7T2TextBox.Text = ConstantValues_[6, 1].ToString();
                iButton7T3TextBox.Text = ConstantValues_[6, 2].ToString();
            }
            if (AllDevices_.Count > 7)
            {
                iButton8T1TextBox.Text = ConstantValues_[7, 0].ToString();
                iButton8T2TextBox.Text = ConstantValues_[7, 1].ToString();
                iButton8T3TextBox.Text = ConstantValues_[7, 2].ToString();
            }
            if (AllDevices_.Count > 8)
            {
                iButton9T1TextBox.Text = ConstantValues_[8, 0].ToString();
                iButton9T2TextBox.Text = ConstantValues_[8, 1].ToString();
                iButton9T3TextBox.Text = ConstantValues_[8, 2].ToString();
            }
            if (AllDevices_.Count > 9)
            {
                iButton10T1TextBox.Text = ConstantValues_[9, 0].ToString();
                iButton10T2TextBox.Text = ConstantValues_[9, 1].ToString();
                iButton10T3TextBox.Text = ConstantValues_[9, 2].ToString();
            }

            tempRefDateTime_.Clear();
            // Export becomes possible only after a calculation that reached this point.
            exportButton.Enabled = true;
        }


        /// <summary>
        /// Loads a xml file containing previous parameters such as name, etc.
        /// </summary>
        /// <param name="filename">Filename to load from</param>
        private void LoadFromXML(string filename)
        {
            // Dates and times are parsed with the invariant culture so the strings SaveToXML wrote
            // read back the same on any machine.
            CultureInfo invariantCulture = CultureInfo.InvariantCulture;
            XElement doc;
            try
            {
                // Any missing element throws and ends up in the catch below. Fields assigned
                // before the failing element keep their new values.
                doc = XElement.Load(filename);
                nameTextBox.Text = doc.Element("Name").Value;
                rodIdTextBox.Text = doc.Element("RodID").Value;
                adressTextBox.Text = doc.Element("Address").Value;
                iButtonsTextBox.Text = doc.Element("iButtonsType").Value;
                contactTextBox.Text = doc.Element("Contact").Value;
                dateTextBox.Text = doc.Element("Date").Value;
                t1TextBox.Text = doc.Element("TempRef1").Value;
                t2TextBox.Text = doc.Element("TempRef2").Value;
                t3TextBox.Text = doc.Element("TempRef3").Value;
                // With the invariant culture the slashes in dd/MM/yyyy are literal "/" characters,
                // matching what SaveToXML writes. A two-digit day and month and a four-digit year
                // are required.
                dateTimePickerDateT1.Value = DateTime.ParseExact(doc.Element("Date1").Value, "dd/MM/yyyy", 
                   invariantCulture);
                dateTimePickerDateT2.Value = DateTime.ParseExact(doc.Element("Date2").Value, "dd/MM/yyyy", 
                    invariantCulture);
                dateTimePickerDateT3.Value = DateTime.ParseExact(doc.Element("Date3").Value, "dd/MM/yyyy", 
                   invariantCulture);
                // Three leading spaces are part of the format. They match the time pickers'
                // CustomFormat, and SaveToXML writes the picker Text, so the saved value carries
                // them. A time parsed without a date part gets the current date.
                dateTimePickerTimeT1.Value = DateTime.ParseExact(doc.Element("Time1").Value, "   HH:mm:ss", 
                   invariantCulture);
                dateTimePickerTimeT2.Value = DateTime.ParseExact(doc.Element("Time2").Value, "   HH:mm:ss", 
                     invariantCulture);
                dateTimePickerTimeT3.Value = DateTime.ParseExact(doc.Element("Time3").Value, "   HH:mm:ss", 
                     invariantCulture);

            }
            catch
            {
                // One message covers an unreadable file, a missing element and a date or time in
                // the wrong form.
                System.Windows.Forms.MessageBox.Show("Can't load the parameters.");
            };
        }

        /// <summary>
        /// Saves the current general params to an xml file for reusing it later.
        /// </summary>
        /// <param name="filename">Filename to save to</param>
        private void SaveToXML(string filename)
        {
            // Dates are written with the invariant dd/MM/yyyy format. Times are written as the
            // picker text, with its leading spaces. LoadFromXML parses both back with matching
            // formats.
            XElement doc = new XElement("Calibration",
            new XElement("Name", nameTextBox.Text),
            new XElement("RodID", rodIdTextBox.Text),
            new XElement("Address", adressTextBox.Text),
            new XElement("iButtonsType", iButtonsTextBox.Text),
            new XElement("Contact", contactTextBox.Text),
            new XElement("Date", dateTextBox.Text),
            new XElement("TempRef1", t1TextBox.Text),
            new XElement("TempRef2", t2TextBox.Text),
            new XElement("TempRef3", t3TextBox.Text),
            new XElement("Date1", dateTimePickerDateT1.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)),
            new XElement("Date2", dateTimePickerDateT2.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)),
            new XElement("Date3", dateTimePickerDateT3.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)),
            new XElement("Time1", dateTimePickerTimeT1.Text),
            new XElement("Time2", dateTimePickerTimeT2.Text),
            new XElement("Time3", dateTimePickerTimeT3.Text)
                );
            // LoadFromXML reads back by child element name only and never checks the root name.
            // Save replaces any file already at the path.
            doc.Save(filename);
        }


        #region Ui stuff
        //Quitte la form complètement, ne prend pas assez de soin aux ressources !
        void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        void calculateConstantsButton_Click_1(object sender, EventArgs e)
        {
            // Runs on the UI thread, so the form does not respond until the calculation returns.
            CalculateConstants();
        }

        void exportButton_Click(object sender, EventArgs e)
        {
            ExportRod();
        }


        void usePreviousDataButton_Click(object sender, EventArgs e)
        {
            // No filter is set, so any file can be chosen. LoadFromXML reports a file that is not
            // a parameter file.
            OpenFileDialog fileDialog = new OpenFileDialog();
            // An OK with an empty file name loads nothing.
            if ((fileDialog.ShowDialog() == DialogResult.OK) && (fileDialog.FileName != ""))
            {
                LoadFromXML(fileDialog.FileName);
            }
        }

        /// <summary>
        /// Refreshes the device list from the adapter, stops every mission, shows each device's
        /// state, and then starts the background read.
        /// </summary>
        private void buttonGo_Click(object sender, EventArgs e)
        {
                lbSensorRodiButtonList.Items.Clear();
                lb_SensorRodiButtonStatus.Items.Clear();
                // Resets the percentage before the worker's first report.
                percentageDone.Text = "0 %";
                // Clears whichever list AllDevices_ refers to now, which is the constructor's
                // copy on the first press. The field is then replaced by the adapter's list.
                AllDevices_.Clear();

                // The search runs before the list is read, so AllDevices_ reflects the devices
                // found by this press.
                IButtonAdapter.Instance_.FindConnectedDevices();
                AllDevices_ = IButtonAdapter.Instance_.GetIButtonList();

                for (int i = 0; i < AllDevices_.Count; i++)
                {
                    // The list box shows the adapter's order until the user drags an item.
                    lbSensorRodiButtonList.Items.Add(AllDevices_[i]);
                }
                foreach (OneWireContainer owd in AllDevices_)
                {
                    // Every mission is stopped before the worker reads the devices. The status
                    // list below is read after the stop.
                    IButtonData.StopMission(owd);
                }

                lb_SensorRodiButtonStatus.Items.Clear();
                // GetIButtonStatus reads AllDevices_, so it must follow the assignment above.
                lb_SensorRodiButtonStatus.Items.AddRange(GetIButtonStatus().ToArray());
                // The message box is modal, so the worker starts only after it is closed. It shows
                // even when no device was found.
                MessageBox.Show("Tous les ibuttons sont arrêtés", "SUCCÈS de l'OPÉRATION");
            
            // A press while the worker is busy still refreshes the device list and stops missions,
            // but starts no second run.
            if (!bw_.IsBusy)
            {
                // RunWorkerAsync returns at once. bw_DoWork then walks the same AllDevices_ off
                // the UI thread.
                bw_.RunWorkerAsync();
            }
                readyLabel.ForeColor = Color.RoyalBlue;
                percentageDone.ForeColor = Color.RoyalBlue;
                readyLabel.Text = "Working . . .";
            
            

        }

        /// <summary>
        /// Requests a stop and drops any data already read. The worker itself ends at its next
        /// per-device check.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // A second press while a cancel is still pending does nothing.
            if (!bw_.CancellationPending)
            {
                // Clearing CompleteData_ here makes CalculateConstants ask for Go again.
                bw_.CancelAsync();
                readyLabel.Text = "Operation Cancelled";
                percentageDone.Text = "";
                // A finished worker takes no more progress.
                if (bw_.IsBusy)
                {
                    bw_.ReportProgress(0);
                }
                // The emptied list fails the count test in CalculateConstants until Go is run
                // again.
                CompleteData_.Clear();
            }
        }


        /// <summary>
        /// Returns one line per device that answers. A device that throws, or is of another type,
        /// adds no line, so lines can fall out of step with the device list.
        /// </summary>
        private List<string> GetIButtonStatus()
        {
            // timerRefresh is stopped while devices are read and restarted afterwards.
            timerRefresh.Stop();
            // One string per device that answered, in AllDevices_ order.
            List<string> itemList = new List<string>();
            foreach (OneWireContainer oneWireContainer in AllDevices_)
            {
                // An exact type test, as in bw_DoWork, so subclasses of these containers are not
                // matched.
                if (oneWireContainer.GetType() == typeof(OneWireContainer41))
                {
                    if (oneWireContainer != null)
                    {
                        try
                        {
                            OneWireContainer41 eds = (OneWireContainer41)oneWireContainer;
                            // Both branches take localized text from the same resource manager and
                            // culture; only the key differs.
                            if (eds.MissionRunning)
                                itemList.Add(ProgramOptions.Instance_.IButtonStopMan_.GetString("IBUTTON_STOPMISSION_RUNNING", 
                                    ProgramOptions.Instance_.Culture_));
                            else
                                itemList.Add(ProgramOptions.Instance_.IButtonStopMan_.GetString("IBUTTON_STOPMISSION_STOPPED", 
                                    ProgramOptions.Instance_.Culture_));
                        }
                        catch { }
                    }
                }
                else
                {
                    if (oneWireContainer.GetType() == typeof(OneWireContainer21))
                    {
                        try
                        {
                            OneWireContainer21 dlh = (OneWireContainer21)oneWireContainer;
                            byte[] state = dlh.readDevice();
                            // The running state comes from a flag in the state bytes read just
                            // above.
                            if (dlh.getFlag(532, (byte)32, state))
                                itemList.Add(ProgramOptions.Instance_.IButtonStopMan_.GetString("IBUTTON_STOPMISSION_RUNNING", 
                                    ProgramOptions.Instance_.Culture_));
                            else
                                itemList.Add(ProgramOptions.Instance_.IButtonStopMan_.GetString("IBUTTON_STOPMISSION_STOPPED", 
                                    ProgramOptions.Instance_.Culture_));

                        }
                        catch { }
                    }
                }
            }
            // The timer restarts even when every device threw, since each catch swallows its
            // error.
            timerRefresh.Start();
            return itemList;
        }
        /// <summary>
        /// Handles the Click event of the saveParametersButton control. Saves the general params to a xml file.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void SaveParametersButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            // Only files ending in .xml are listed. The file written is the parameter layout of
            // SaveToXML, not the export layout.
            sfd.Filter = "SpreadSheet | *.xml";
            DialogResult result = sfd.ShowDialog();
            if (result == DialogResult.OK)
            {
                if (File.Exists(sfd.FileName))
                {
                    // Any existing file is removed before SaveToXML writes the new one.
                    File.Delete(sfd.FileName);
                }
                SaveToXML(sfd.FileName);
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the two timers, so disposing it also stops them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Stuff généré par .Net

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The menu bar holds a File menu whose single Quit item closes the form.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.GroupBox calibrationGroupBox;
        private System.Windows.Forms.GroupBox SensorRodGroupBox;
        /// <summary>
        /// Filled with the month and year after a read, and written as Date in both the parameter
        /// file and the export.
        /// </summary>
        private System.Windows.Forms.TextBox dateTextBox;
        /// <summary>
        /// Set to the first device's Name after a read, and saved as iButtonsType in the parameter
        /// file.
        /// </summary>
        private System.Windows.Forms.TextBox iButtonsTextBox;
        /// <summary>
        /// Also used as the export dialog's title and default file name, and written as ID in the
        /// export.
        /// </summary>
        private System.Windows.Forms.TextBox rodIdTextBox;
        private System.Windows.Forms.Label dateLabel;
        private System.Windows.Forms.Label rodIdLabel;
        private System.Windows.Forms.Label iButtonsLabel;
        private System.Windows.Forms.Label contactLabel;
        private System.Windows.Forms.Label adressLabel;
        private System.Windows.Forms.Label nameLabel;
        /// <summary>
        /// Written as Contact in both XML layouts.
        /// </summary>
        private System.Windows.Forms.TextBox contactTextBox;
        /// <summary>
        /// Written as Address in the parameter file and as Adress in the export.
        /// </summary>
        private System.Windows.Forms.TextBox adressTextBox;
        /// <summary>
        /// Written as Name in the parameter file and as Nom in the export.
        /// </summary>
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label tempRef3Label;
        private System.Windows.Forms.Label tempRef2Label;
        private System.Windows.Forms.Label tempRef1Label;
        /// <summary>
        /// The time pickers use the custom format with three leading spaces. SaveToXML and
        /// LoadFromXML depend on that exact text.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePickerTimeT1;
        private System.Windows.Forms.DateTimePicker dateTimePickerTimeT2;
        private System.Windows.Forms.DateTimePicker dateTimePickerTimeT3;
        /// <summary>
        /// The date pickers use the Short format, so their CustomFormat is not applied. SaveToXML
        /// formats Value rather than Text for that reason.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePickerDateT2;
        private System.Windows.Forms.DateTimePicker dateTimePickerDateT3;
        private System.Windows.Forms.DateTimePicker dateTimePickerDateT1;
        /// <summary>
        /// The reference temperature boxes are read by SortRefTemp with a decimal point and saved
        /// as TempRef1 to TempRef3.
        /// </summary>
        private System.Windows.Forms.TextBox t2TextBox;
        private System.Windows.Forms.TextBox t3TextBox;
        private System.Windows.Forms.TextBox t1TextBox;
        private System.Windows.Forms.Label tempCalib3Label;
        private System.Windows.Forms.Label tempCalib2Label;
        private System.Windows.Forms.Label tempCalib1Label;
        private System.Windows.Forms.GroupBox iButtonsGroupBox;
        /// <summary>
        /// T3 boxes hold c for each position and are exported as Calib3.
        /// </summary>
        private System.Windows.Forms.TextBox iButton10T3TextBox;
        private System.Windows.Forms.TextBox iButton9T3TextBox;
        private System.Windows.Forms.TextBox iButton8T3TextBox;
        private System.Windows.Forms.TextBox iButton7T3TextBox;
        private System.Windows.Forms.TextBox iButton6T3TextBox;
        private System.Windows.Forms.TextBox iButton5T3TextBox;
        private System.Windows.Forms.TextBox iButton4T3TextBox;
        private System.Windows.Forms.TextBox iButton3T3TextBox;
        private System.Windows.Forms.TextBox iButton2T3TextBox;
        private System.Windows.Forms.TextBox iButton1T3TextBox;
        /// <summary>
        /// T2 boxes hold b for each position and are exported as Calib2.
        /// </summary>
        private System.Windows.Forms.TextBox iButton10T2TextBox;
        private System.Windows.Forms.TextBox iButton9T2TextBox;
        private System.Windows.Forms.TextBox iButton8T2TextBox;
        private System.Windows.Forms.TextBox iButton7T2TextBox;
        private System.Windows.Forms.TextBox iButton6T2TextBox;
        private System.Windows.Forms.TextBox iButton5T2TextBox;
        private System.Windows.Forms.TextBox iButton4T2TextBox;
        private System.Windows.Forms.TextBox iButton3T2TextBox;
        private System.Windows.Forms.TextBox iButton2T2TextBox;
        private System.Windows.Forms.TextBox iButton1T2TextBox;
        /// <summary>
        /// Each position label shows the first address token of its device after a read.
        /// </summary>
        private System.Windows.Forms.Label iButton10Label;
        private System.Windows.Forms.Label iButton9Label;
        private System.Windows.Forms.Label iButton8Label;
        private System.Windows.Forms.Label iButton7Label;
        private System.Windows.Forms.Label iButton5Label;
        /// <summary>
        /// T1 boxes hold a, the squared term, for each position and are exported as Calib1.
        /// </summary>
        private System.Windows.Forms.TextBox iButton10T1TextBox;
        private System.Windows.Forms.TextBox iButton9T1TextBox;
        private System.Windows.Forms.TextBox iButton8T1TextBox;
        private System.Windows.Forms.TextBox iButton7T1TextBox;
        private System.Windows.Forms.TextBox iButton6T1TextBox;
        private System.Windows.Forms.TextBox iButton5T1TextBox;
        private System.Windows.Forms.TextBox iButton4T1TextBox;
        private System.Windows.Forms.Label iButton6Label;
        private System.Windows.Forms.Label iButton4Label;
        private System.Windows.Forms.TextBox iButton3T1TextBox;
        private System.Windows.Forms.TextBox iButton2T1TextBox;
        private System.Windows.Forms.TextBox iButton1T1TextBox;
        private System.Windows.Forms.Label iButton3Label;
        private System.Windows.Forms.Label iButton2Label;
        private System.Windows.Forms.Label iButton1Label;
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// Enabled after every worker completion; CalculateConstants checks for data itself.
        /// </summary>
        private System.Windows.Forms.Button calculateConstantsButton;
        /// <summary>
        /// Enabled only at the end of a calculation that reached the display step.
        /// </summary>
        private System.Windows.Forms.Button exportButton;
        private System.Windows.Forms.Label percentageDone;
        /// <summary>
        /// Shows Working, Ready or Operation Cancelled, in blue, black or red to match the state.
        /// </summary>
        private System.Windows.Forms.Label readyLabel;
        /// <summary>
        /// Its click opens a file and passes it to LoadFromXML.
        /// </summary>
        private System.Windows.Forms.Button RetrieveParemetersButton;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// AllowDrop is on, so the list box is both the source and the target of its own drags.
        /// </summary>
        private System.Windows.Forms.ListBox lbSensorRodiButtonList;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonGo;
        /// <summary>
        /// Filled by GetIButtonStatus after Go. Line n need not belong to device n.
        /// </summary>
        private System.Windows.Forms.ListBox lb_SensorRodiButtonStatus;
        /// <summary>
        /// Enabled with a 1250 ms interval. GetIButtonStatus pauses it during device reads.
        /// </summary>
        private System.Windows.Forms.Timer timerRefresh;
        /// <summary>
        /// Its click saves the form's fields through SaveToXML.
        /// </summary>
        private System.Windows.Forms.Button SaveParametersButton;

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalibrationRodForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrationGroupBox = new System.Windows.Forms.GroupBox();
            this.tempRef3Label = new System.Windows.Forms.Label();
            this.tempRef2Label = new System.Windows.Forms.Label();
            this.tempRef1Label = new System.Windows.Forms.Label();
            this.dateTimePickerTimeT1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerTimeT2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerTimeT3 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerDateT2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerDateT3 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerDateT1 = new System.Windows.Forms.DateTimePicker();
            this.t2TextBox = new System.Windows.Forms.TextBox();
            this.t3TextBox = new System.Windows.Forms.TextBox();
            this.t1TextBox = new System.Windows.Forms.TextBox();
            this.SensorRodGroupBox = new System.Windows.Forms.GroupBox();
            this.dateTextBox = new System.Windows.Forms.TextBox();
            this.iButtonsTextBox = new System.Windows.Forms.TextBox();
            this.rodIdTextBox = new System.Windows.Forms.TextBox();
            this.dateLabel = new System.Windows.Forms.Label();
            this.rodIdLabel = new System.Windows.Forms.Label();
            this.iButtonsLabel = new System.Windows.Forms.Label();
            this.contactLabel = new System.Windows.Forms.Label();
            this.adressLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.contactTextBox = new System.Windows.Forms.TextBox();
            this.adressTextBox = new System.Windows.Forms.TextBox();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.tempCalib1Label = new System.Windows.Forms.Label();
            this.tempCalib2Label = new System.Windows.Forms.Label();
            this.tempCalib3Label = new System.Windows.Forms.Label();
            this.iButtonsGroupBox = new System.Windows.Forms.GroupBox();
            this.iButton10T3TextBox = new System.Windows.Forms.TextBox();
            this.iButton9T3TextBox = new System.Windows.Forms.TextBox();
            this.iButton8T3TextBox = new System.Windows.Forms.TextBox();
            this.iButton7T3TextBox = new System.Windows.Forms.TextBox();
            this.iButton6T3TextBox = new System.Windows.Forms.TextBox();
            this.iButton5T3TextBox = new System.Windows.Forms.TextBox();
            this.iButton4T3TextBox = new System.Windows.Forms.TextBox();
            this.iButton3T3TextBox = new System.Windows.Forms.TextBox();
            this.iButton2T3TextBox = new System.Windows.Forms.TextBox();
            this.iButton1T3TextBox = new System.Windows.Forms.TextBox();
            this.iButton10T2TextBox = new System.Windows.Forms.TextBox();
            this.iButton9T2TextBox = new System.Windows.Forms.TextBox();
            this.iButton8T2TextBox = new System.Windows.Forms.TextBox();
            this.iButton7T2TextBox = new System.Windows.Forms.TextBox();
            this.iButton6T2TextBox = new System.Windows.Forms.TextBox();
            this.iButton5T2TextBox = new System.Windows.Forms.TextBox();
            this.iButton4T2TextBox = new System.Windows.Forms.TextBox();
            this.iButton3T2TextBox = new System.Windows.Forms.TextBox();
            this.iButton2T2TextBox = new System.Windows.Forms.TextBox();
            this.iButton1T2TextBox = new System.Windows.Forms.TextBox();
            this.iButton10Label = new System.Windows.Forms.Label();
            this.iButton9Label = new System.Windows.Forms.Label();
            this.iButton8Label = new System.Windows.Forms.Label();
            this.iButton7Label = new System.Windows.Forms.Label();
            this.iButton5Label = new System.Windows.Forms.Label();
            this.iButton10T1TextBox = new System.Windows.Forms.TextBox();
            this.iButton9T1TextBox = new System.Windows.Forms.TextBox();
            this.iButton8T1TextBox = new System.Windows.Forms.TextBox();
            this.iButton7T1TextBox = new System.Windows.Forms.TextBox();
            this.iButton6T1TextBox = new System.Windows.Forms.TextBox();
            this.iButton5T1TextBox = new System.Windows.Forms.TextBox();
            this.iButton4T1TextBox = new System.Windows.Forms.TextBox();
            this.iButton6Label = new System.Windows.Forms.Label();
            this.iButton4Label = new System.Windows.Forms.Label();
            this.iButton3T1TextBox = new System.Windows.Forms.TextBox();
            this.iButton2T1TextBox = new System.Windows.Forms.TextBox();
            this.iButton1T1TextBox = new System.Windows.Forms.TextBox();
            this.iButton3Label = new System.Windows.Forms.Label();
            this.iButton2Label = new System.Windows.Forms.Label();
            this.iButton1Label = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.calculateConstantsButton = new System.Windows.Forms.Button();
            this.exportButton = new System.Windows.Forms.Button();
            this.percentageDone = new System.Windows.Forms.Label();
            this.readyLabel = new System.Windows.Forms.Label();
            this.RetrieveParemetersButton = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lb_SensorRodiButtonStatus = new System.Windows.Forms.ListBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonGo = new System.Windows.Forms.Button();
            this.lbSensorRodiButtonList = new System.Windows.Forms.ListBox();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.SaveParametersButton = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.calibrationGroupBox.SuspendLayout();
            this.SensorRodGroupBox.SuspendLayout();
            this.iButtonsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.fileToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(441, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(12, 20);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.quitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(97, 22);
            this.quitToolStripMenuItem.Text = "Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // calibrationGroupBox
            // 
            this.calibrationGroupBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.calibrationGroupBox.Controls.Add(this.tempRef3Label);
            this.calibrationGroupBox.Controls.Add(this.tempRef2Label);
            this.calibrationGroupBox.Controls.Add(this.tempRef1Label);
            this.calibrationGroupBox.Controls.Add(this.dateTimePickerTimeT1);
            this.calibrationGroupBox.Controls.Add(this.dateTimePickerTimeT2);
            this.calibrationGroupBox.Controls.Add(this.dateTimePickerTimeT3);
            this.calibrationGroupBox.Controls.Add(this.dateTimePickerDateT2);
            this.calibrationGroupBox.Controls.Add(this.dateTimePickerDateT3);
            this.calibrationGroupBox.Controls.Add(this.dateTimePickerDateT1);
            this.calibrationGroupBox.Controls.Add(this.t2TextBox);
            this.calibrationGroupBox.Controls.Add(this.t3TextBox);
            this.calibrationGroupBox.Controls.Add(this.t1TextBox);
            this.calibrationGroupBox.Location = new System.Drawing.Point(12, 352);
            this.calibrationGroupBox.Name = "calibrationGroupBox";
            this.calibrationGroupBox.Size = new System.Drawing.Size(423, 105);
            this.calibrationGroupBox.TabIndex = 1;
            this.calibrationGroupBox.TabStop = false;
            this.calibrationGroupBox.Text = "Calibration";
            // 
            // tempRef3Label
            // 
            this.tempRef3Label.AutoSize = true;
            this.tempRef3Label.Location = new System.Drawing.Point(13, 72);
            this.tempRef3Label.Name = "tempRef3Label";
            this.tempRef3Label.Size = new System.Drawing.Size(66, 13);
            this.tempRef3Label.TabIndex = 58;
            this.tempRef3Label.Text = "Temp. Ref.3";
            // 
            // tempRef2Label
            // 
            this.tempRef2Label.AutoSize = true;
            this.tempRef2Label.Location = new System.Drawing.Point(13, 46);
            this.tempRef2Label.Name = "tempRef2Label";
            this.tempRef2Label.Size = new System.Drawing.Size(66, 13);
            this.tempRef2Label.TabIndex = 57;
            this.tempRef2Label.Text = "Temp. Ref.2";
            // 
            // tempRef1Label
            // 
            this.tempRef1Label.AutoSize = true;
            this.tempRef1Label.Location = new System.Drawing.Point(13, 20);
            this.tempRef1Label.Name = "tempRef1Label";
            this.tempRef1Label.Size = new System.Drawing.Size(66, 13);
            this.tempRef1Label.TabIndex = 56;
            this.tempRef1Label.Text = "Temp. Ref.1";
            // 
            // dateTimePickerTimeT1
            // 
            this.dateTimePickerTimeT1.CustomFormat = "   HH:mm:ss";
            this.dateTimePickerTimeT1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTimeT1.Location = new System.Drawing.Point(306, 16);
            this.dateTimePickerTimeT1.Name = "dateTimePickerTimeT1";
            this.dateTimePickerTimeT1.ShowUpDown = true;
            this.dateTimePickerTimeT1.Size = new System.Drawing.Size(111, 20);
            this.dateTimePickerTimeT1.TabIndex = 55;
            // 
            // dateTimePickerTimeT2
            // 
            this.dateTimePickerTimeT2.CustomFormat = "   HH:mm:ss";
            this.dateTimePickerTimeT2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTimeT2.Location = new System.Drawing.Point(306, 43);
            this.dateTimePickerTimeT2.Name = "dateTimePickerTimeT2";
            this.dateTimePickerTimeT2.ShowUpDown = true;
            this.dateTimePickerTimeT2.Size = new System.Drawing.Size(111, 20);
            this.dateTimePickerTimeT2.TabIndex = 54;
            // 
            // dateTimePickerTimeT3
            // 
            this.dateTimePickerTimeT3.CustomFormat = "   HH:mm:ss";
            this.dateTimePickerTimeT3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTimeT3.Location = new System.Drawing.Point(306, 69);
            this.dateTimePickerTimeT3.Name = "dateTimePickerTimeT3";
            this.dateTimePickerTimeT3.ShowUpDown = true;
            this.dateTimePickerTimeT3.Size = new System.Drawing.Size(111, 20);
            this.dateTimePickerTimeT3.TabIndex = 53;
            // 
            // dateTimePickerDateT2
            // 
            this.dateTimePickerDateT2.CustomFormat = "dd/MM/yyyy";
            this.dateTimePickerDateT2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDateT2.Location = new System.Drawing.Point(189, 43);
            this.dateTimePickerDateT2.Name = "dateTimePickerDateT2";
            this.dateTimePickerDateT2.Size = new System.Drawing.Size(111, 20);
            this.dateTimePickerDateT2.TabIndex = 52;
            // 
            // dateTimePickerDateT3
            // 
            this.dateTimePickerDateT3.CustomFormat = "dd/MM/yyyy";
            this.dateTimePickerDateT3.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDateT3.Location = new System.Drawing.Point(189, 69);
            this.dateTimePickerDateT3.Name = "dateTimePickerDateT3";
            this.dateTimePickerDateT3.Size = new System.Drawing.Size(111, 20);
            this.dateTimePickerDateT3.TabIndex = 51;
            // 
            // dateTimePickerDateT1
            // 
            this.dateTimePickerDateT1.CustomFormat = "dd/MM/yyyy";
            this.dateTimePickerDateT1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDateT1.Location = new System.Drawing.Point(189, 17);
            this.dateTimePickerDateT1.Name = "dateTimePickerDateT1";
            this.dateTimePickerDateT1.Size = new System.Drawing.Size(111, 20);
            this.dateTimePickerDateT1.TabIndex = 50;
            // 
            // t2TextBox
            // 
            this.t2TextBox.Location = new System.Drawing.Point(106, 43);
            this.t2TextBox.Name = "t2TextBox";
            this.t2TextBox.Size = new System.Drawing.Size(77, 20);
            this.t2TextBox.TabIndex = 49;
            // 
            // t3TextBox
            // 
            this.t3TextBox.Location = new System.Drawing.Point(106, 69);
            this.t3TextBox.Name = "t3TextBox";
            this.t3TextBox.Size = new System.Drawing.Size(77, 20);
            this.t3TextBox.TabIndex = 48;
            // 
            // t1TextBox
            // 
            this.t1TextBox.Location = new System.Drawing.Point(106, 17);
            this.t1TextBox.Name = "t1TextBox";
            this.t1TextBox.Size = new System.Drawing.Size(77, 20);
            this.t1TextBox.TabIndex = 47;
            // 
            // SensorRodGroupBox
            // 
            this.SensorRodGroupBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.SensorRodGroupBox.Controls.Add(this.dateTextBox);
            this.SensorRodGroupBox.Controls.Add(this.iButtonsTextBox);
            this.SensorRodGroupBox.Controls.Add(this.rodIdTextBox);
            this.SensorRodGroupBox.Controls.Add(this.dateLabel);
            this.SensorRodGroupBox.Controls.Add(this.rodIdLabel);
            this.SensorRodGroupBox.Controls.Add(this.iButtonsLabel);
            this.SensorRodGroupBox.Controls.Add(this.contactLabel);
            this.SensorRodGroupBox.Controls.Add(this.adressLabel);
            this.SensorRodGroupBox.Controls.Add(this.nameLabel);
            this.SensorRodGroupBox.Controls.Add(this.contactTextBox);
            this.SensorRodGroupBox.Controls.Add(this.adressTextBox);
            this.SensorRodGroupBox.Controls.Add(this.nameTextBox);
            this.SensorRodGroupBox.Location = new System.Drawing.Point(12, 249);
            this.SensorRodGroupBox.Name = "SensorRodGroupBox";
            this.SensorRodGroupBox.Size = new System.Drawing.Size(423, 97);
            this.SensorRodGroupBox.TabIndex = 2;
            this.SensorRodGroupBox.TabStop = false;
            this.SensorRodGroupBox.Text = "Sensor Rod Info";
            // 
            // dateTextBox
            // 
            this.dateTextBox.Location = new System.Drawing.Point(272, 45);
            this.dateTextBox.Name = "dateTextBox";
            this.dateTextBox.Size = new System.Drawing.Size(106, 20);
            this.dateTextBox.TabIndex = 11;
            // 
            // iButtonsTextBox
            // 
            this.iButtonsTextBox.Location = new System.Drawing.Point(233, 19);
            this.iButtonsTextBox.Name = "iButtonsTextBox";
            this.iButtonsTextBox.Size = new System.Drawing.Size(67, 20);
            this.iButtonsTextBox.TabIndex = 10;
            // 
            // rodIdTextBox
            // 
            this.rodIdTextBox.Location = new System.Drawing.Point(326, 19);
            this.rodIdTextBox.Name = "rodIdTextBox";
            this.rodIdTextBox.Size = new System.Drawing.Size(91, 20);
            this.rodIdTextBox.TabIndex = 9;
            // 
            // dateLabel
            // 
            this.dateLabel.AutoSize = true;
            this.dateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateLabel.Location = new System.Drawing.Point(236, 48);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(30, 13);
            this.dateLabel.TabIndex = 8;
            this.dateLabel.Text = "Date";
            // 
            // rodIdLabel
            // 
            this.rodIdLabel.AutoSize = true;
            this.rodIdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rodIdLabel.Location = new System.Drawing.Point(345, 4);
            this.rodIdLabel.Name = "rodIdLabel";
            this.rodIdLabel.Size = new System.Drawing.Size(47, 13);
            this.rodIdLabel.TabIndex = 7;
            this.rodIdLabel.Text = "Rod ID";
            // 
            // iButtonsLabel
            // 
            this.iButtonsLabel.AutoSize = true;
            this.iButtonsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iButtonsLabel.Location = new System.Drawing.Point(230, 3);
            this.iButtonsLabel.Name = "iButtonsLabel";
            this.iButtonsLabel.Size = new System.Drawing.Size(68, 13);
            this.iButtonsLabel.TabIndex = 6;
            this.iButtonsLabel.Text = "iButtons type";
            // 
            // contactLabel
            // 
            this.contactLabel.AutoSize = true;
            this.contactLabel.Location = new System.Drawing.Point(11, 48);
            this.contactLabel.Name = "contactLabel";
            this.contactLabel.Size = new System.Drawing.Size(44, 13);
            this.contactLabel.TabIndex = 5;
            this.contactLabel.Text = "Contact";
            // 
            // adressLabel
            // 
            this.adressLabel.AutoSize = true;
            this.adressLabel.Location = new System.Drawing.Point(10, 71);
            this.adressLabel.Name = "adressLabel";
            this.adressLabel.Size = new System.Drawing.Size(45, 13);
            this.adressLabel.TabIndex = 4;
            this.adressLabel.Text = "Address";
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(10, 22);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(22, 13);
            this.nameLabel.TabIndex = 3;
            this.nameLabel.Text = "Cie";
            // 
            // contactTextBox
            // 
            this.contactTextBox.Location = new System.Drawing.Point(60, 45);
            this.contactTextBox.Name = "contactTextBox";
            this.contactTextBox.Size = new System.Drawing.Size(154, 20);
            this.contactTextBox.TabIndex = 2;
            // 
            // adressTextBox
            // 
            this.adressTextBox.Location = new System.Drawing.Point(60, 71);
            this.adressTextBox.Name = "adressTextBox";
            this.adressTextBox.Size = new System.Drawing.Size(357, 20);
            this.adressTextBox.TabIndex = 1;
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(60, 19);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(154, 20);
            this.nameTextBox.TabIndex = 0;
            // 
            // tempCalib1Label
            // 
            this.tempCalib1Label.AutoSize = true;
            this.tempCalib1Label.Location = new System.Drawing.Point(135, 16);
            this.tempCalib1Label.Name = "tempCalib1Label";
            this.tempCalib1Label.Size = new System.Drawing.Size(72, 13);
            this.tempCalib1Label.TabIndex = 57;
            this.tempCalib1Label.Text = "Temp. Calib 1";
            // 
            // tempCalib2Label
            // 
            this.tempCalib2Label.AutoSize = true;
            this.tempCalib2Label.Location = new System.Drawing.Point(235, 16);
            this.tempCalib2Label.Name = "tempCalib2Label";
            this.tempCalib2Label.Size = new System.Drawing.Size(72, 13);
            this.tempCalib2Label.TabIndex = 58;
            this.tempCalib2Label.Text = "Temp. Calib 2";
            // 
            // tempCalib3Label
            // 
            this.tempCalib3Label.AutoSize = true;
            this.tempCalib3Label.Location = new System.Drawing.Point(331, 16);
            this.tempCalib3Label.Name = "tempCalib3Label";
            this.tempCalib3Label.Size = new System.Drawing.Size(72, 13);
            this.tempCalib3Label.TabIndex = 59;
            this.tempCalib3Label.Text = "Temp. Calib 3";
            // 
            // iButtonsGroupBox
            // 
            this.iButtonsGroupBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.iButtonsGroupBox.Controls.Add(this.iButton10T3TextBox);
            this.iButtonsGroupBox.Controls.Add(this.iButton9T3TextBox);
            this.iButtonsGroupBox.Controls.Add(this.iButton8T3TextBox);
            this.iButtonsGroupBox.Controls.Add(this.tempCalib3Label);
            this.iButtonsGroupBox.Controls.Add(this.iButton7T3TextBox);
            this.iButtonsGroupBox.Controls.Add(this.tempCalib2Label);
            this.iButtonsGroupBox.Controls.Add(this.iButton6T3TextBox);
            this.iButtonsGroupBox.Controls.Add(this.tempCalib1Label);
            this.iButtonsGroupBox.Controls.Add(this.iButton5T3TextBox);
            this.iButtonsGroupBox.Controls.Add(this.iButton4T3TextBox);
            this.iButtonsGroupBox.Controls.Add(this.iButton3T3TextBox);
            this.iButtonsGroupBox.Controls.Add(this.iButton2T3TextBox);
            this.iButtonsGroupBox.Controls.Add(this.iButton1T3TextBox);
            this.iButtonsGroupBox.Controls.Add(this.iButton10T2TextBox);
            this.iButtonsGroupBox.Controls.Add(this.iButton9T2TextBox);
            this.iButtonsGroupBox.Controls.Add(this.iButton8T2TextBox);
            this.iButtonsGroupBox.Controls.Add(this.iButton7T2TextBox);
            this.iButtonsGroupBox.Controls.Add(this.iButton6T2TextBox);
            this.iButtonsGroupBox.Controls.Add(this.iButton5T2TextBox);
            this.iButtonsGroupBox.Controls.Add(this.iButton4T2TextBox);
            this.iButtonsGroupBox.Controls.Add(this.iButton3T2TextBox);
            this.iButtonsGroupBox.Controls.Add(this.iButton2T2TextBox);
            this.iButtonsGroupBox.Controls.Add(this.iButton1T2TextBox);
            this.iButtonsGroupBox.Controls.Add(this.iButton10Label);
            this.iButtonsGroupBox.Controls.Add(this.iButton9Label);
            this.iButtonsGroupBox.Controls.Add(this.iButton8Label);
            this.iButtonsGroupBox.Controls.Add(this.iButton7Label);
            this.iButtonsGroupBox.Controls.Add(this.iButton5Label);
            this.iButtonsGroupBox.Controls.Add(this.iButton10T1TextBox);
            this.iButtonsGroupBox.Controls.Add(this.iButton9T1TextBox);
            this.iButtonsGroupBox.Controls.Add(this.iButton8T1TextBox);
            this.iButtonsGroupBox.Controls.Add(this.iButton7T1TextBox);
            this.iButtonsGroupBox.Controls.Add(this.iButton6T1TextBox);
            this.iButtonsGroupBox.Controls.Add(this.iButton5T1TextBox);
            this.iButtonsGroupBox.Controls.Add(this.iButton4T1TextBox);
            this.iButtonsGroupBox.Controls.Add(this.iButton6Label);
            this.iButtonsGroupBox.Controls.Add(this.iButton4Label);
            this.iButtonsGroupBox.Controls.Add(this.iButton3T1TextBox);
            this.iButtonsGroupBox.Controls.Add(this.iButton2T1TextBox);
            this.iButtonsGroupBox.Controls.Add(this.iButton1T1TextBox);
            this.iButtonsGroupBox.Controls.Add(this.iButton3Label);
            this.iButtonsGroupBox.Controls.Add(this.iButton2Label);
            this.iButtonsGroupBox.Controls.Add(this.iButton1Label);
            this.iButtonsGroupBox.Location = new System.Drawing.Point(12, 463);
            this.iButtonsGroupBox.Name = "iButtonsGroupBox";
            this.iButtonsGroupBox.Size = new System.Drawing.Size(423, 324);
            this.iButtonsGroupBox.TabIndex = 4;
            this.iButtonsGroupBox.TabStop = false;
            this.iButtonsGroupBox.Text = "iButtons";
            // 
            // iButton10T3TextBox
            // 
            this.iButton10T3TextBox.Location = new System.Drawing.Point(138, 287);
            this.iButton10T3TextBox.Name = "iButton10T3TextBox";
            this.iButton10T3TextBox.Size = new System.Drawing.Size(76, 20);
            this.iButton10T3TextBox.TabIndex = 98;
            // 
            // iButton9T3TextBox
            // 
            this.iButton9T3TextBox.Location = new System.Drawing.Point(138, 261);
            this.iButton9T3TextBox.Name = "iButton9T3TextBox";
            this.iButton9T3TextBox.Size = new System.Drawing.Size(76, 20);
            this.iButton9T3TextBox.TabIndex = 97;
            // 
            // iButton8T3TextBox
            // 
            this.iButton8T3TextBox.Location = new System.Drawing.Point(138, 235);
            this.iButton8T3TextBox.Name = "iButton8T3TextBox";
            this.iButton8T3TextBox.Size = new System.Drawing.Size(76, 20);
            this.iButton8T3TextBox.TabIndex = 96;
            // 
            // iButton7T3TextBox
            // 
            this.iButton7T3TextBox.Location = new System.Drawing.Point(138, 209);
            this.iButton7T3TextBox.Name = "iButton7T3TextBox";
            this.iButton7T3TextBox.Size = new System.Drawing.Size(76, 20);
            this.iButton7T3TextBox.TabIndex = 95;
            // 
            // iButton6T3TextBox
            // 
            this.iButton6T3TextBox.Location = new System.Drawing.Point(138, 183);
            this.iButton6T3TextBox.Name = "iButton6T3TextBox";
            this.iButton6T3TextBox.Size = new System.Drawing.Size(76, 20);
            this.iButton6T3TextBox.TabIndex = 94;
            // 
            // iButton5T3TextBox
            // 
            this.iButton5T3TextBox.Location = new System.Drawing.Point(138, 154);
            this.iButton5T3TextBox.Name = "iButton5T3TextBox";
            this.iButton5T3TextBox.Size = new System.Drawing.Size(76, 20);
            this.iButton5T3TextBox.TabIndex = 93;
            // 
            // iButton4T3TextBox
            // 
            this.iButton4T3TextBox.Location = new System.Drawing.Point(138, 126);
            this.iButton4T3TextBox.Name = "iButton4T3TextBox";
            this.iButton4T3TextBox.Size = new System.Drawing.Size(76, 20);
            this.iButton4T3TextBox.TabIndex = 92;
            // 
            // iButton3T3TextBox
            // 
            this.iButton3T3TextBox.Location = new System.Drawing.Point(138, 98);
            this.iButton3T3TextBox.Name = "iButton3T3TextBox";
            this.iButton3T3TextBox.Size = new System.Drawing.Size(76, 20);
            this.iButton3T3TextBox.TabIndex = 91;
            // 
            // iButton2T3TextBox
            // 
            this.iButton2T3TextBox.Location = new System.Drawing.Point(138, 75);
            this.iButton2T3TextBox.Name = "iButton2T3TextBox";
            this.iButton2T3TextBox.Size = new System.Drawing.Size(76, 20);
            this.iButton2T3TextBox.TabIndex = 90;
            // 
            // iButton1T3TextBox
            // 
            this.iButton1T3TextBox.Location = new System.Drawing.Point(138, 49);
            this.iButton1T3TextBox.Name = "iButton1T3TextBox";
            this.iButton1T3TextBox.Size = new System.Drawing.Size(76, 20);
            this.iButton1T3TextBox.TabIndex = 89;
            // 
            // iButton10T2TextBox
            // 
            this.iButton10T2TextBox.Location = new System.Drawing.Point(334, 286);
            this.iButton10T2TextBox.Name = "iButton10T2TextBox";
            this.iButton10T2TextBox.Size = new System.Drawing.Size(74, 20);
            this.iButton10T2TextBox.TabIndex = 87;
            // 
            // iButton9T2TextBox
            // 
            this.iButton9T2TextBox.Location = new System.Drawing.Point(334, 260);
            this.iButton9T2TextBox.Name = "iButton9T2TextBox";
            this.iButton9T2TextBox.Size = new System.Drawing.Size(74, 20);
            this.iButton9T2TextBox.TabIndex = 86;
            // 
            // iButton8T2TextBox
            // 
            this.iButton8T2TextBox.Location = new System.Drawing.Point(334, 234);
            this.iButton8T2TextBox.Name = "iButton8T2TextBox";
            this.iButton8T2TextBox.Size = new System.Drawing.Size(74, 20);
            this.iButton8T2TextBox.TabIndex = 85;
            // 
            // iButton7T2TextBox
            // 
            this.iButton7T2TextBox.Location = new System.Drawing.Point(334, 208);
            this.iButton7T2TextBox.Name = "iButton7T2TextBox";
            this.iButton7T2TextBox.Size = new System.Drawing.Size(74, 20);
            this.iButton7T2TextBox.TabIndex = 84;
            // 
            // iButton6T2TextBox
            // 
            this.iButton6T2TextBox.Location = new System.Drawing.Point(334, 182);
            this.iButton6T2TextBox.Name = "iButton6T2TextBox";
            this.iButton6T2TextBox.Size = new System.Drawing.Size(74, 20);
            this.iButton6T2TextBox.TabIndex = 83;
            // 
            // iButton5T2TextBox
            // 
            this.iButton5T2TextBox.Location = new System.Drawing.Point(334, 153);
            this.iButton5T2TextBox.Name = "iButton5T2TextBox";
            this.iButton5T2TextBox.Size = new System.Drawing.Size(74, 20);
            this.iButton5T2TextBox.TabIndex = 82;
            // 
            // iButton4T2TextBox
            // 
            this.iButton4T2TextBox.Location = new System.Drawing.Point(334, 126);
            this.iButton4T2TextBox.Name = "iButton4T2TextBox";
            this.iButton4T2TextBox.Size = new System.Drawing.Size(74, 20);
            this.iButton4T2TextBox.TabIndex = 81;
            // 
            // iButton3T2TextBox
            // 
            this.iButton3T2TextBox.Location = new System.Drawing.Point(334, 100);
            this.iButton3T2TextBox.Name = "iButton3T2TextBox";
            this.iButton3T2TextBox.Size = new System.Drawing.Size(74, 20);
            this.iButton3T2TextBox.TabIndex = 80;
            // 
            // iButton2T2TextBox
            // 
            this.iButton2T2TextBox.Location = new System.Drawing.Point(334, 74);
            this.iButton2T2TextBox.Name = "iButton2T2TextBox";
            this.iButton2T2TextBox.Size = new System.Drawing.Size(74, 20);
            this.iButton2T2TextBox.TabIndex = 79;
            // 
            // iButton1T2TextBox
            // 
            this.iButton1T2TextBox.Location = new System.Drawing.Point(335, 48);
            this.iButton1T2TextBox.Name = "iButton1T2TextBox";
            this.iButton1T2TextBox.Size = new System.Drawing.Size(74, 20);
            this.iButton1T2TextBox.TabIndex = 78;
            // 
            // iButton10Label
            // 
            this.iButton10Label.AutoSize = true;
            this.iButton10Label.Location = new System.Drawing.Point(14, 289);
            this.iButton10Label.Name = "iButton10Label";
            this.iButton10Label.Size = new System.Drawing.Size(55, 13);
            this.iButton10Label.TabIndex = 76;
            this.iButton10Label.Text = "iButton 10";
            // 
            // iButton9Label
            // 
            this.iButton9Label.AutoSize = true;
            this.iButton9Label.Location = new System.Drawing.Point(14, 263);
            this.iButton9Label.Name = "iButton9Label";
            this.iButton9Label.Size = new System.Drawing.Size(49, 13);
            this.iButton9Label.TabIndex = 75;
            this.iButton9Label.Text = "iButton 9";
            // 
            // iButton8Label
            // 
            this.iButton8Label.AutoSize = true;
            this.iButton8Label.Location = new System.Drawing.Point(14, 237);
            this.iButton8Label.Name = "iButton8Label";
            this.iButton8Label.Size = new System.Drawing.Size(49, 13);
            this.iButton8Label.TabIndex = 74;
            this.iButton8Label.Text = "iButton 8";
            // 
            // iButton7Label
            // 
            this.iButton7Label.AutoSize = true;
            this.iButton7Label.Location = new System.Drawing.Point(14, 211);
            this.iButton7Label.Name = "iButton7Label";
            this.iButton7Label.Size = new System.Drawing.Size(49, 13);
            this.iButton7Label.TabIndex = 73;
            this.iButton7Label.Text = "iButton 7";
            // 
            // iButton5Label
            // 
            this.iButton5Label.AutoSize = true;
            this.iButton5Label.Location = new System.Drawing.Point(14, 156);
            this.iButton5Label.Name = "iButton5Label";
            this.iButton5Label.Size = new System.Drawing.Size(49, 13);
            this.iButton5Label.TabIndex = 72;
            this.iButton5Label.Text = "iButton 5";
            // 
            // iButton10T1TextBox
            // 
            this.iButton10T1TextBox.Location = new System.Drawing.Point(238, 286);
            this.iButton10T1TextBox.Name = "iButton10T1TextBox";
            this.iButton10T1TextBox.Size = new System.Drawing.Size(78, 20);
            this.iButton10T1TextBox.TabIndex = 71;
            // 
            // iButton9T1TextBox
            // 
            this.iButton9T1TextBox.Location = new System.Drawing.Point(238, 260);
            this.iButton9T1TextBox.Name = "iButton9T1TextBox";
            this.iButton9T1TextBox.Size = new System.Drawing.Size(78, 20);
            this.iButton9T1TextBox.TabIndex = 70;
            // 
            // iButton8T1TextBox
            // 
            this.iButton8T1TextBox.Location = new System.Drawing.Point(238, 234);
            this.iButton8T1TextBox.Name = "iButton8T1TextBox";
            this.iButton8T1TextBox.Size = new System.Drawing.Size(78, 20);
            this.iButton8T1TextBox.TabIndex = 69;
            // 
            // iButton7T1TextBox
            // 
            this.iButton7T1TextBox.Location = new System.Drawing.Point(238, 208);
            this.iButton7T1TextBox.Name = "iButton7T1TextBox";
            this.iButton7T1TextBox.Size = new System.Drawing.Size(78, 20);
            this.iButton7T1TextBox.TabIndex = 68;
            // 
            // iButton6T1TextBox
            // 
            this.iButton6T1TextBox.Location = new System.Drawing.Point(238, 182);
            this.iButton6T1TextBox.Name = "iButton6T1TextBox";
            this.iButton6T1TextBox.Size = new System.Drawing.Size(78, 20);
            this.iButton6T1TextBox.TabIndex = 67;
            // 
            // iButton5T1TextBox
            // 
            this.iButton5T1TextBox.Location = new System.Drawing.Point(238, 153);
            this.iButton5T1TextBox.Name = "iButton5T1TextBox";
            this.iButton5T1TextBox.Size = new System.Drawing.Size(78, 20);
            this.iButton5T1TextBox.TabIndex = 66;
            // 
            // iButton4T1TextBox
            // 
            this.iButton4T1TextBox.Location = new System.Drawing.Point(238, 126);
            this.iButton4T1TextBox.Name = "iButton4T1TextBox";
            this.iButton4T1TextBox.Size = new System.Drawing.Size(78, 20);
            this.iButton4T1TextBox.TabIndex = 65;
            // 
            // iButton6Label
            // 
            this.iButton6Label.AutoSize = true;
            this.iButton6Label.Location = new System.Drawing.Point(14, 185);
            this.iButton6Label.Name = "iButton6Label";
            this.iButton6Label.Size = new System.Drawing.Size(49, 13);
            this.iButton6Label.TabIndex = 64;
            this.iButton6Label.Text = "iButton 6";
            // 
            // iButton4Label
            // 
            this.iButton4Label.AutoSize = true;
            this.iButton4Label.Location = new System.Drawing.Point(14, 129);
            this.iButton4Label.Name = "iButton4Label";
            this.iButton4Label.Size = new System.Drawing.Size(49, 13);
            this.iButton4Label.TabIndex = 63;
            this.iButton4Label.Text = "iButton 4";
            // 
            // iButton3T1TextBox
            // 
            this.iButton3T1TextBox.Location = new System.Drawing.Point(238, 100);
            this.iButton3T1TextBox.Name = "iButton3T1TextBox";
            this.iButton3T1TextBox.Size = new System.Drawing.Size(78, 20);
            this.iButton3T1TextBox.TabIndex = 62;
            // 
            // iButton2T1TextBox
            // 
            this.iButton2T1TextBox.Location = new System.Drawing.Point(239, 74);
            this.iButton2T1TextBox.Name = "iButton2T1TextBox";
            this.iButton2T1TextBox.Size = new System.Drawing.Size(78, 20);
            this.iButton2T1TextBox.TabIndex = 61;
            // 
            // iButton1T1TextBox
            // 
            this.iButton1T1TextBox.Location = new System.Drawing.Point(238, 48);
            this.iButton1T1TextBox.Name = "iButton1T1TextBox";
            this.iButton1T1TextBox.Size = new System.Drawing.Size(78, 20);
            this.iButton1T1TextBox.TabIndex = 60;
            // 
            // iButton3Label
            // 
            this.iButton3Label.AutoSize = true;
            this.iButton3Label.Location = new System.Drawing.Point(14, 103);
            this.iButton3Label.Name = "iButton3Label";
            this.iButton3Label.Size = new System.Drawing.Size(49, 13);
            this.iButton3Label.TabIndex = 59;
            this.iButton3Label.Text = "iButton 3";
            // 
            // iButton2Label
            // 
            this.iButton2Label.AutoSize = true;
            this.iButton2Label.Location = new System.Drawing.Point(14, 77);
            this.iButton2Label.Name = "iButton2Label";
            this.iButton2Label.Size = new System.Drawing.Size(49, 13);
            this.iButton2Label.TabIndex = 58;
            this.iButton2Label.Text = "iButton 2";
            // 
            // iButton1Label
            // 
            this.iButton1Label.AutoSize = true;
            this.iButton1Label.Location = new System.Drawing.Point(14, 51);
            this.iButton1Label.Name = "iButton1Label";
            this.iButton1Label.Size = new System.Drawing.Size(49, 13);
            this.iButton1Label.TabIndex = 57;
            this.iButton1Label.Text = "iButton 1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WeeButton.Properties.Resources.Rod_Sensor_WeeButton;
            this.pictureBox1.Location = new System.Drawing.Point(22, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(41, 134);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 99;
            this.pictureBox1.TabStop = false;
            // 
            // calculateConstantsButton
            // 
            this.calculateConstantsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calculateConstantsButton.ForeColor = System.Drawing.Color.Green;
            this.calculateConstantsButton.Location = new System.Drawing.Point(326, 69);
            this.calculateConstantsButton.Name = "calculateConstantsButton";
            this.calculateConstantsButton.Size = new System.Drawing.Size(91, 29);
            this.calculateConstantsButton.TabIndex = 6;
            this.calculateConstantsButton.Text = "2-Calcul";
            this.calculateConstantsButton.UseVisualStyleBackColor = true;
            this.calculateConstantsButton.Click += new System.EventHandler(this.calculateConstantsButton_Click_1);
            // 
            // exportButton
            // 
            this.exportButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exportButton.ForeColor = System.Drawing.Color.Green;
            this.exportButton.Location = new System.Drawing.Point(326, 121);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(91, 32);
            this.exportButton.TabIndex = 7;
            this.exportButton.Text = "3-Export";
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // percentageDone
            // 
            this.percentageDone.AutoSize = true;
            this.percentageDone.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.percentageDone.Location = new System.Drawing.Point(256, 24);
            this.percentageDone.Name = "percentageDone";
            this.percentageDone.Size = new System.Drawing.Size(35, 17);
            this.percentageDone.TabIndex = 8;
            this.percentageDone.Text = "0 %";
            // 
            // readyLabel
            // 
            this.readyLabel.AutoSize = true;
            this.readyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.readyLabel.Location = new System.Drawing.Point(115, 24);
            this.readyLabel.Name = "readyLabel";
            this.readyLabel.Size = new System.Drawing.Size(114, 17);
            this.readyLabel.TabIndex = 9;
            this.readyLabel.Text = "Not Ready . . .";
            // 
            // RetrieveParemetersButton
            // 
            this.RetrieveParemetersButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RetrieveParemetersButton.Location = new System.Drawing.Point(169, 49);
            this.RetrieveParemetersButton.Name = "RetrieveParemetersButton";
            this.RetrieveParemetersButton.Size = new System.Drawing.Size(143, 23);
            this.RetrieveParemetersButton.TabIndex = 10;
            this.RetrieveParemetersButton.Text = "Retrieve Parameters";
            this.RetrieveParemetersButton.UseVisualStyleBackColor = true;
            this.RetrieveParemetersButton.Click += new System.EventHandler(this.usePreviousDataButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.Window;
            this.groupBox2.Controls.Add(this.lb_SensorRodiButtonStatus);
            this.groupBox2.Controls.Add(this.buttonGo);
            this.groupBox2.Controls.Add(this.pictureBox1);
            this.groupBox2.Controls.Add(this.lbSensorRodiButtonList);
            this.groupBox2.Controls.Add(this.calculateConstantsButton);
            this.groupBox2.Controls.Add(this.exportButton);
            this.groupBox2.Location = new System.Drawing.Point(12, 78);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(423, 165);
            this.groupBox2.TabIndex = 66;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Rod Order";
            // 
            // lb_SensorRodiButtonStatus
            // 
            this.lb_SensorRodiButtonStatus.FormattingEnabled = true;
            this.lb_SensorRodiButtonStatus.Location = new System.Drawing.Point(233, 19);
            this.lb_SensorRodiButtonStatus.Name = "lb_SensorRodiButtonStatus";
            this.lb_SensorRodiButtonStatus.Size = new System.Drawing.Size(87, 134);
            this.lb_SensorRodiButtonStatus.TabIndex = 102;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.ForeColor = System.Drawing.Color.Red;
            this.buttonCancel.Location = new System.Drawing.Point(338, 48);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 101;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonGo
            // 
            this.buttonGo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGo.ForeColor = System.Drawing.Color.Green;
            this.buttonGo.Location = new System.Drawing.Point(326, 19);
            this.buttonGo.Name = "buttonGo";
            this.buttonGo.Size = new System.Drawing.Size(91, 31);
            this.buttonGo.TabIndex = 100;
            this.buttonGo.Text = "1-Go !";
            this.buttonGo.UseVisualStyleBackColor = true;
            this.buttonGo.Click += new System.EventHandler(this.buttonGo_Click);
            // 
            // lbSensorRodiButtonList
            // 
            this.lbSensorRodiButtonList.AllowDrop = true;
            this.lbSensorRodiButtonList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSensorRodiButtonList.FormattingEnabled = true;
            this.lbSensorRodiButtonList.Location = new System.Drawing.Point(69, 19);
            this.lbSensorRodiButtonList.MinimumSize = new System.Drawing.Size(4, 30);
            this.lbSensorRodiButtonList.Name = "lbSensorRodiButtonList";
            this.lbSensorRodiButtonList.Size = new System.Drawing.Size(158, 134);
            this.lbSensorRodiButtonList.TabIndex = 1;
            this.lbSensorRodiButtonList.DragDrop += new System.Windows.Forms.DragEventHandler(this.lbSensorRodiButtonList_DragDrop);
            this.lbSensorRodiButtonList.DragOver += new System.Windows.Forms.DragEventHandler(this.lbSensorRodiButtonList_DragOver);
            this.lbSensorRodiButtonList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbSensorRodiButtonList_MouseDown);
            this.lbSensorRodiButtonList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbSensorRodiButtonList_MouseMove);
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Interval = 1250;
            // 
            // SaveParametersButton
            // 
            this.SaveParametersButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SaveParametersButton.Location = new System.Drawing.Point(26, 49);
            this.SaveParametersButton.Name = "SaveParametersButton";
            this.SaveParametersButton.Size = new System.Drawing.Size(118, 23);
            this.SaveParametersButton.TabIndex = 67;
            this.SaveParametersButton.Text = "Save Parameters";
            this.SaveParametersButton.UseVisualStyleBackColor = true;
            this.SaveParametersButton.Click += new System.EventHandler(this.SaveParametersButton_Click);
            // 
            // CalibrationRodForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(441, 795);
            this.Controls.Add(this.SaveParametersButton);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.RetrieveParemetersButton);
            this.Controls.Add(this.readyLabel);
            this.Controls.Add(this.percentageDone);
            this.Controls.Add(this.iButtonsGroupBox);
            this.Controls.Add(this.SensorRodGroupBox);
            this.Controls.Add(this.calibrationGroupBox);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "CalibrationRodForm";
            this.Text = "Sensor Rod Calibration";
            this.Load += new System.EventHandler(this.CalibrationLoad);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.calibrationGroupBox.ResumeLayout(false);
            this.calibrationGroupBox.PerformLayout();
            this.SensorRodGroupBox.ResumeLayout(false);
            this.SensorRodGroupBox.PerformLayout();
            this.iButtonsGroupBox.ResumeLayout(false);
            this.iButtonsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
        #endregion
    }
}
