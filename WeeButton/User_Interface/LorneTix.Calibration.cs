using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CSML;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using WeeButton.Weetag;
using System.Security.Cryptography;
using System.Timers;
using System.Diagnostics;
using System.Management;
using WeeButton.Commands;
using WeeButton.User_Interface;
using System.Threading;
using WeeButton.Utilities;
using System.Globalization;
using LorneTix;
using Calibration = LorneTix.Calibration;

namespace WeeButton.User_Interface
{
    public partial class LorneTix : Form
    {
        /// <summary>
        /// Thread worker callback for calibration.
        /// Dummy values are placed into the parameters worker doesn't modify.
        /// Stops mission and verifies Downloaded Values were not sent from previous Weetags.
        /// uses part Temperatura/Pressure Calibration surrender cariable and boolean.
        /// </summary>
        private void Thread_DownloadAfterCalibration_DoWork(object sender, DoWorkEventArgs e)
        {
            // Reset first so that every early return and every exception reaches Completed with
            // the FAIL path.
            flag_Calibration = false;

            if (currentWeetag == null)
            {
                System.Windows.Forms.MessageBox.Show("No WeeTag selected");
                return;
            }
            Application_CheckMarkImage_Hide();
            Application_WindowFeedBack_Clear();
            calibData = ""; //vider le string calibration a chaque calibration. Voir function calibData_add

            //these values are placed first to ease later adjustment of code
            Int32 _numberOfBytesOfData = 14;                //14 bytes per RAM read
            string _InvalidFeedBack;                        //initialized by Calibration.findIndex
            Boolean _checkBoxChecked = false;               //determines if pressures and temps are to be used
            Boolean _checkBoxBothchecked = false;           //checks sensor surrenders have only one identical value in all columns
            DateTime _MissionStartDateSurrender = currentWeetag.MissionParameters.MissionStartDate.ToLocalTime();
            UInt32 _Measurecount = (UInt32)currentWeetag.MissionResults.MeasureCount;
            UInt32 _TSR = currentWeetag.MissionParameters.TSR;
            UInt32 _PSR = currentWeetag.MissionParameters.PSR;
            currentWeetag.MissionResults.Tab_Page.Clear();

            // Waits for any other operation to release the program, then claims it. Completed
            // calls System_Program_Ok on every path, including the early returns below.
            while (System_Program_isBusy())
            {
                Thread.Sleep(300);
            }

            System_Program_Busy();

            //Pittag Commands
            if (!checkBoxPressureCalibration.Checked)               //pittag only calibration
            {
                // The text is parsed as plain hex digits with no prefix. Invalid text throws, and
                // that ends the run as a failure.
                currentWeetag.Calibration.PitTag_ID = ulong.Parse(txtCalibration_PitTagID.Text, NumberStyles.HexNumber);
            }

            // An out-of-range ID only warns. Calibration still continues with it.
            if (currentWeetag.Calibration.PitTag_ID < 0x80031F0800000000 || currentWeetag.Calibration.PitTag_ID > 0x80031F081FFFFFFF)
            {
                System.Windows.Forms.MessageBox.Show("ATTENTION: Pittag ID incorrect");
            }

            /*/serialNoOnly assigns dummy values to constants to prevent accidental error
             * when unchecked on and 
             * saves time from processing data
            */
            if (cb_SerialNoOnly.Checked == true)
            {
                // Serial-number-only mode writes 0xFFFF to both shutdowns and all nine pressure
                // constants. It then sends the calibration without stopping the mission,
                // downloading, or starting the QA mission.
                currentWeetag.Calibration.Temp_Shutdown = 0xFFFF;
                currentWeetag.Calibration.Batt_Shutdown = 0xFFFF;

                for (int i = 0; i < 9; i++)
                {
                    currentWeetag.Calibration.PressureConstant[i] = 0xFFFF;
                }

                flag_Calibration = Command.Calibration(currentWeetag);
                if (!flag_Calibration) { cDebugWindow.cLogDetail(Command.ErrorResult); }
                return;
            }

            /*/ TSR and PSR have values. 
             *  common to pittag and temperature/pressure calib cases
            */
            this.Invoke((MethodInvoker)(delegate() { currentWeetag.Calibration.PitTag_CRC = SubCommand.Pittag_ID_Calculate_CRC(currentWeetag.Calibration.PitTag_ID, 8); }));

            /*/ Process Dates and times into List<object> for use by getBegIndex and getEndIndex
             * this also pessimizes the dates and time values
            */
            List<DateTimePicker> dateTimePickerDate = new List<DateTimePicker>();
            getUserDates(out dateTimePickerDate, checkBoxPressureCalibration.Checked);

            List<DateTimePicker> dateTimePickerTime = new List<DateTimePicker>();
            getUserTimes(out dateTimePickerTime, checkBoxPressureCalibration.Checked);

                    List<int> _CalibIndexListOut = new List<int>();
                    List<int> _CalibPositionList = new List<int>();

                    if (checkBoxPressureCalibration.Checked)//pressure calib
                    {
                        _checkBoxChecked = true;
                        
                        /* to ensure temperature and pressure are in the same order
                         * I sort by grabbing only the even values. Jump to the 
                         * other function to see how this is done  
                        */
                        Calibration.sortListEvenOdd(_CalibIndexListOut, false);

                    }

                    // Each selector below is `_checkBoxChecked ? true : _checkBoxBothchecked`, so
                    // this flag only matters when pressure calibration is off.
                    if (_TSR == _PSR) 
                    { 
                        _checkBoxBothchecked = true;
                    }

                    // An empty string means success. Any other text stops the run before STOP is
                    // sent.
                    _InvalidFeedBack = Calibration.findIndex(
                        dateTimePickerDate,
                        dateTimePickerTime,
                        _numberOfBytesOfData,
                        _TSR,
                        _PSR,
                        _MissionStartDateSurrender,
                        _Measurecount,
                        out _CalibIndexListOut);

                    if (_InvalidFeedBack != "")//check for error input values and return invalid results
                    {
                        return;
                    }

                    // Assumes findIndex returned a non-empty list in ascending order. An empty
                    // list throws here, and the worker reports it as a failed run.
                    Int32 _LastPositon = _CalibIndexListOut[_CalibIndexListOut.Count - 1];

                    // 341 positions per page, using integer division. Example: position 700 is on
                    // page 2, so it needs PageCount ≥ 3.
                    Int32 _LastPage = (_LastPositon / 341);

                    // The page with the last reference point must already be counted in PageCount.
                    // STOP has not been sent yet at this point, so aborting here leaves the
                    // mission running.
                    if (_LastPage >= currentWeetag.MissionResults.PageCount)
                    {
                        MessageBox.Show("ERREUR la derniere partie des données sont en RAM, ATTENDRE 3 HRS pour assurer que la page soit en flash");
                        return;
                    }

                    /*  STOP comand is sent first, in all cases of calibration.
                     *  If stop fails, calibration abort occurs.
                    */
                    if (Command.StopMission(currentWeetag))
                    {
                        Application_CheckMarkImage_Show();
                        Application_Data_Grid_Status_Set(currentWeetag, "STOP");
                        Application_WindowFeedBack_Done();
                        Application_MissionText_Update(currentWeetag);
                        Application_MissionStatus_Update_Success(currentWeetag, "STOP");
                        Application_WeeTagStatus_Update(currentWeetag);
                    }
                    else
                    {
                        Application_CheckMarkImage_Show();
                        Application_Data_Grid_Status_Set(currentWeetag, "FAIL");
                        Application_MissionStatus_Update_Fail(currentWeetag, "STOP");
                        Application_WindowFeedBack_Fail();
                        return;
                    }

                    /*Call the sort-Even/Odd function to prevent glitches of sensor
                     * crosstalks... Sensor surrender values would change bitwise in 
                     *_cCalibIndex_CalibList arrays sometimes.
                    */
                    _CalibIndexListOut = Calibration.sortListEvenOdd(_CalibIndexListOut, true);

                    /* Download
                     * This loop and function constructs the individual packets of 14 bytes that are
                     * required for the allowable amount of data to be sent into RAM read
                     * 
                    */
                    if (!Command.Acknowledge(currentWeetag))// so we can receive a malformed build package
                        return;

                    List<Single> _listOfTempRef = new List<Single>();
                    List<Single> _listOfPresRef = new List<Single>();
                    List<float> mediantemperature = new List<float>();
                    // The rows are indexed by _arrayCounter, so at most nine positions fit. A
                    // tenth throws.
                    ushort[,] _pressureValueArray = new ushort[9, 14];
                    ushort[,] _tempValueArray = new ushort[9, 14];
                    int _arrayCounter = 0;

                    //_CalibIndexList contains a list of indexes where each set of calib values are located begining with the lowest.
                    foreach (Int32 _calibPosition in _CalibIndexListOut)
                    {
                        UInt32 _calibPositionOut = (UInt32)_calibPosition;
                        DataRetreiver partsSelector = new DataRetreiver(_calibPositionOut, (_checkBoxChecked == true ? true : _checkBoxBothchecked) );

                        /* Send the download command for the each packet (Down list that is built in DataRetreiver.cs).
                         * Function call occurs for each package.
                        */
                        foreach (PartDownload part in partsSelector.packages)
                        {
                            Byte[] _dataBytes = new Byte[16];

                            // Parts beyond PageCount are not downloaded. Only a message is shown,
                            // and the part keeps the bytes DataRetreiver gave it.
                            if (part.pageIndex < currentWeetag.MissionResults.PageCount)
                            {
                                if (Command.DownloadDataCalibration(currentWeetag, part.pageIndex, part.partIndex, out _dataBytes))
                                {
                                    part.partsBytesDownloadArray = _dataBytes;
                                }
                                else
                                {
                                    // One failed part aborts the whole run. The mission stays
                                    // stopped.
                                    return;
                                }
                            }
                            else
                            {
                                MessageBox.Show("ERREUR la derniere partie des données sont en RAM, ATTENDRE 3 HRS pour assurer le FLASH de la page");
                            }
                        }

                        //from every 14 bytes requested, 4 lower bytes are most significant byte
                        partsSelector.convertBytes2Data();

                        /*Load the list with the temperatures or pressures read                          
                         * for future calibration
                        */

                        _listOfTempRef.Add(partsSelector.getAverage(true, (_checkBoxChecked == true ? true : _checkBoxBothchecked)) );

                        //Move back the important part of the array  to a matrix
                        UInt16[] _tempValues = partsSelector.getListCTSvalues(true, (_checkBoxChecked == true ? true : _checkBoxBothchecked));
                        // getListCTSvalues must return at least 14 values.
                        for (int i = 0; i < 14; i++)
                        {
                            _tempValueArray[_arrayCounter, i] = _tempValues[i];
                        }
                        //^^^^^^^ Move back the important part of the array  to a matrix

                        calibData_add("T", _tempValues, _arrayCounter + 1, false);

                        //if pressures are to be used in calibration
                        if (_checkBoxChecked)
                        {
                            _listOfPresRef.Add(partsSelector.getAverage(false, _checkBoxChecked));                //for pressure

                            //Move back the important part of the array  to a matrix
                            UInt16[] _presValues = partsSelector.getListCTSvalues(false, (_checkBoxChecked == true ? true : _checkBoxBothchecked) );
                            for (int i = 0; i < 14; i++)
                            {
                                _pressureValueArray[_arrayCounter, i] = _presValues[i];
                            }
                            //^^^^^^^ Move back the important part of the array  to a matrix
                            calibData_add("P", _presValues, _arrayCounter + 1, false);
                        }

                        // The same counter is the array row and, plus one, the point number
                        // written to calibData.
                        _arrayCounter = _arrayCounter + 1;

                    }//*/// Download data //////////////////////////////////////////////////

                    //*/ Calibration Constant calculation
                    if (!checkBoxPressureCalibration.Checked)   //perform a temperature calibration
                    {
                        CSML.Matrix _Matrix1 = new Matrix();
                        List<float> _tempReference = new List<float>();

                        /*Load ONLY 4 mediantemperature list for referencing of temperatures... so if a custom calibration is done
                         * the mediantemperature list is reduced to only a 4 list element with valuesindex the
                         * dictionary needs to be within 4 entries

                        */
                        for (int i = 0; i < 4; i++)
                        {
                            // Needs at least four downloaded positions. mediantemperature[i] is
                            // paired by row with textbox T(i+1), so both must list the points in
                            // the same order.
                            mediantemperature.Add(_listOfTempRef[i]);
                        }

                        //set temperature reference
                        _tempReference = Application_Calibration_GetTemperaturesRef();

                        if (!System_Calibration_Matrix_ProcessTemp(_tempReference, mediantemperature, out _Matrix1)) 
                        {
                            return;
                        }
                        //^^^^^^^^^^^^^^^^^^^ Matrix Temperatures

                        /* _constantList contains the Constant array from matrix calculation
                         * Put the values in the List<Float>
                         * results not valid for custom calibration
                         * so Temp_Shutdown must be calculated before writing to weetag
                         */
                        currentWeetag.Calibration.TemperatureConstant =
                            NTCsensorConstantModification(Service_Calibration_GetConstant(_Matrix1), _tempReference).ToArray();

                        // Coefficients are highest power first: [a, b, c, d], with T = a·m³ + b·m²
                        // + c·m + d.
                        double[] _TempConstantNew = new double[4];                                                  //3rd Order fit only
                        for ( int i = 0; i < 4; i++)
                        {
                            _TempConstantNew[i] = currentWeetag.Calibration.TemperatureConstant[i];
                        }       

                        /* Adjustment of: CubicCalulations Formula allows:
                         *      1) Ensure 3rd order Formula
                         *      2) Adjust to include Degrees Celcius fit
                        */
                        _TempConstantNew[3] = _TempConstantNew[3] - Convert.ToDouble(textBoxTempShutDown.Text,CultureInfo.InvariantCulture.NumberFormat);
                        // Because the shutdown temperature was subtracted from d, the root is the
                        // raw count where the fitted T equals it. The shutdown text is parsed with
                        // '.' as the decimal point, while T1–T4 use the current culture.
                        ushort _Temp_Shutdown = CubicCalculations(_TempConstantNew);
                        currentWeetag.Calibration.Temp_Shutdown = _Temp_Shutdown;

                    }
                    else  //1st pressure calibration attempt
                    {

                        CSML.Matrix _Matrix1 = new Matrix();
                        List<float> _listOfPressureRef = new List<Single>();
                        _listOfPressureRef = Application_Calibration_GetPressuresRef();


                        if (!System_Calibration_Matrix_ProcessPres(_listOfPressureRef, _listOfPresRef, _listOfTempRef, out _Matrix1))
                        {
                            return;
                        }
                        //^^^^^^^^^^^^^^^^^^^ Matrix Pressures

                        float[] _pressureConstant = new float[9];
                        // Nine constants are expected, one per column of the pressure matrix.
                        _pressureConstant = Service_Calibration_GetConstant(_Matrix1).ToArray();

                        /* Problemes corriges Datum zero +
                         * Sortie metric pressure calib
                         * 
                        */
                        for (int i = 0; i < 9; i++)
                        {
                            // The solved vector follows the column order above. Reversing it puts
                            // the S²·P² coefficient in PressureConstant[0] and the constant term
                            // in PressureConstant[8].
                            currentWeetag.Calibration.PressureConstant[i] = _pressureConstant[8 - i];
                        }
                    }
                    //^^^^^^^^^^^^^^^^^^^ Calibration Constant calculation

                    //*/ Battery calibration Constants does not need to be in a function ( Line length simplification )

                    float _Textbox_BattRef = Convert.ToSingle(textBoxBattRef.Text, CultureInfo.InvariantCulture.NumberFormat);
                    // Both battery fields are parsed with '.' as the decimal point.
                    float _BattValue = Convert.ToSingle(textBoxBattShutdown.Text, CultureInfo.InvariantCulture.NumberFormat);      //Battery shut down value correction
                    ushort _Battery_RAW = currentWeetag.Battery_RAW;
                    currentWeetag.Calibration.BatteryConstants = Service_Calibration_GetBatteryCalib(_Textbox_BattRef, _BattValue, _Battery_RAW);
                    // Element 2 of the battery constants becomes the shutdown threshold, truncated
                    // to UInt16.
                    currentWeetag.Calibration.Batt_Shutdown = (UInt16)currentWeetag.Calibration.BatteryConstants[2];

                    //^^^^^^^^^^^^^^^^^^^ Battery calibration Constants

                    /* Command send calibration data
                     * No matter the combination done, the paramters of each field
                     * will be sent raw. As if the sent parameters are valid, the behavior
                     * of the weetag will respond to those values.
                    */
                    flag_Calibration = Command.Calibration(currentWeetag);
                    if (!flag_Calibration) { cDebugWindow.cLogDetail(Command.ErrorResult); };
                    Console.Write("cDebugWindow.cLogDetail(Command.ErrorResult);...");

                    // The text boxes are read on the UI thread through Invoke, because this method
                    // runs on the worker thread. In the default unchecked context, values above
                    // 65535 keep only their low 16 bits.
                    this.Invoke((MethodInvoker)(() =>
                    {
                        UserInterface.LorneTix.Mission_Parameters.TSR = (ushort)(Convert.ToInt32(textBoxMissionQA_TSR.Text));
                        UserInterface.LorneTix.Mission_Parameters.PSR = (ushort)(Convert.ToInt32(textBoxMissionQA_PSR.Text));
                    }));

                    // A TSR of 0 skips the post-calibration QA mission. flag_Mission is set
                    // separately from flag_Calibration, so a failed start does not turn the
                    // calibration into a failure.
                    if (UserInterface.LorneTix.Mission_Parameters.TSR != 0)
                    {
                        UserInterface.LorneTix.Mission_Parameters.MemoPart[0] = "Mission de QA post calibration";
                        UserInterface.LorneTix.Mission_Parameters.MemoPart[1] = "  ";
                        UserInterface.LorneTix.Mission_Parameters.MemoPart[2] = "  ";
                        UserInterface.LorneTix.Mission_Parameters.MemoPart[3] = "  ";

                        UserInterface.LorneTix.Mission_Parameters.MissionProgramEpoch = DalsaBexLibrary.ActualEpochTime();

                        // The start epoch comes from the QA settings, so each tag in an automatic
                        // run gets its own start.
                        UserInterface.LorneTix.Mission_Parameters.MissionStartEpoch = Application_Mission_QA_StartEpoch_get(); //each calibration in timer will have unique epoch

                        UserInterface.LorneTix.flag_Mission = Command.InitMission(currentWeetag);
                    }
        } //Thread_DownloadAfterCalibration_DoWork


        private void Thread_DownloadAfterCalibration_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Application_WindowFeedBack_Set(2, true);
            Application.DoEvents();
        } //Thread_DownloadAfterCalibration_ProgressChanged


        private void Thread_DownloadAfterCalibration_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // This runs on the UI thread after DoWork. The busy flag is not released on this path.
            if (currentWeetag == null)
            {
                return;
            }

            if (flag_Calibration)
            {
                Application_UpdateCalibConstants();
                Application_CheckMarkImage_Show();
                Application_WindowFeedBack_Done();
                Application_Data_Grid_Status_Set(currentWeetag, "CALIBRATED");
                if (!UserInterface.LorneTix.flag_Calibration_Automatic) { Application_WeeTagStatus_Update(currentWeetag); }

                // Results go to one file per day, with the month name formatted in the current
                // culture. An existing file is appended to, otherwise a new one is created. The check
                // uses '/' as Mono's File.Exists does not map '\' (MONO_IOMAP) as its file streams do.
                if (File.Exists((@"D:\Users\Defaut\Documents\Dropbox\production\Transfert_Production\CalibResults_" + DateTime.Now.ToString("dd_MMM_yyyy") + ".xml").Replace('\\', '/')))
                {
                    SaveCalibrationRefToXML_existingDoc(@"D:\Users\Defaut\Documents\Dropbox\production\Transfert_Production\CalibResults_" + DateTime.Now.ToString("dd_MMM_yyyy") + ".xml");
                    // The PitTag ID advances only after the results are saved. If creating a new
                    // file throws, the ID stays as it is.
                    txtCalibration_PitTagID_Increment();
                }
                else
                {
                    try
                    {
                        SaveCalibrationRefToXML_newDoc(@"D:\Users\Defaut\Documents\Dropbox\production\Transfert_Production\CalibResults_" + DateTime.Now.ToString("dd_MMM_yyyy") + ".xml");
                        txtCalibration_PitTagID_Increment();
                    }
                    catch
                    {
                        MessageBox.Show("Erreur: Creer le dossier pour sauvegarder les valeurs de calib: D:\\Users\\Defaut\\Documents\\Dropbox\\production\\Transfert_Production\\CalibResults_");
                    }
                }
                // Automatic mode keeps the stop button shown in place of Calibrate.
                if (flag_autoCalibrate)
                {
                    flag_Calibration_Automatic = true;
                    buttonCalibrate.Visible = false;
                    buttonStopAutoCalibrate.Visible = true;
                }
            }
            else
            {
                Application_Data_Grid_Status_Set(currentWeetag, "FAIL");
                Application_WindowFeedBack_Fail();
                Application_WeeTagStatus_Update(currentWeetag);
            }

            if (!flag_Calibration_Automatic)
            {
                buttonCalibrate.Visible = true;
                buttonStopAutoCalibrate.Visible = false;
            }
            // Releases the busy flag taken in DoWork, on both success and failure.
            System_Program_Ok();
        }


        private void buttonCalibrate_Click(object sender, EventArgs e)
        {
            Application_ClearCalibConstants();

            // A second click while the worker runs does nothing.
            if (backgroundWorkerDownloadAfterCalibration.IsBusy != true)
            {
                backgroundWorkerDownloadAfterCalibration.RunWorkerAsync(new Action(Thread_DownloadAfterCalibration));
            }
        } //buttonCalibrate_Click


        /**
        * Create the temperature date list and reorder any inconsistancies
        * in the dates/times
        * returns List<DateTime>
        */
        private List<DateTime> Application_Calibration_GetTemperatureDates()
        {
            List<DateTime> _temperaturesDateList = new List<System.DateTime>();

            _temperaturesDateList.Clear();

            _temperaturesDateList.Add(Application_Calibration_DateTime_GetDate(dateTimePickerDateT1, dateTimePickerTimeT1));
            _temperaturesDateList.Add(Application_Calibration_DateTime_GetDate(dateTimePickerDateT2, dateTimePickerTimeT2));
            _temperaturesDateList.Add(Application_Calibration_DateTime_GetDate(dateTimePickerDateT3, dateTimePickerTimeT3));
            _temperaturesDateList.Add(Application_Calibration_DateTime_GetDate(dateTimePickerDateT4, dateTimePickerTimeT4));
            // Sorting is chronological, so after this the order no longer follows the T1–T4
            // labels.
            _temperaturesDateList.Sort();

            return _temperaturesDateList;

        } //Application_Calibration_GetTemperatureDates



        /**
        * Create the pressure date list and reorder any inconsistancies
        * in the dates/times
        * returns List<DateTime>
        */
        private List<DateTime> Application_Calibration_GetPressureDates()
        {

            List<DateTime> _pressureDateList = new List<System.DateTime>();

            _pressureDateList.Clear();

            _pressureDateList.Add(Application_Calibration_DateTime_GetDate(dateTimePickerDateP1, dateTimePickerTimeP1));
            _pressureDateList.Add(Application_Calibration_DateTime_GetDate(dateTimePickerDateP2, dateTimePickerTimeP2));
            _pressureDateList.Add(Application_Calibration_DateTime_GetDate(dateTimePickerDateP3, dateTimePickerTimeP3));
            _pressureDateList.Add(Application_Calibration_DateTime_GetDate(dateTimePickerDateP4, dateTimePickerTimeP4));
            _pressureDateList.Add(Application_Calibration_DateTime_GetDate(dateTimePickerDateP5, dateTimePickerTimeP5));
            _pressureDateList.Add(Application_Calibration_DateTime_GetDate(dateTimePickerDateP6, dateTimePickerTimeP6));
            _pressureDateList.Add(Application_Calibration_DateTime_GetDate(dateTimePickerDateP7, dateTimePickerTimeP7));
            _pressureDateList.Add(Application_Calibration_DateTime_GetDate(dateTimePickerDateP8, dateTimePickerTimeP8));
            _pressureDateList.Add(Application_Calibration_DateTime_GetDate(dateTimePickerDateP9, dateTimePickerTimeP9));
            // Sorting is chronological, so after this the order no longer follows the P1–P9
            // labels.
            _pressureDateList.Sort();

            return _pressureDateList;

        } //Application_Calibration_GetPressureDates

        /**
        * create an empty pressure temperature list (May be moved to global)
        * 
        * 
        * returns List<float>
        */
        private List<float> Application_Calibration_GetPressureTemperatures()
            {
                List<float> _pressureTemperatures = new List<float>();
                return _pressureTemperatures;
            }

        /**
        * build a List<float> of user-entered temperatures
        * 
        * For a custom-reference (Temp and Pres) calibration, text boxes are available to input any value within reason.
        * If a reference value is too low or high to be by input by text box, its value must be adjusted with a correlated calibrated instument.
        * 
        * Verification is done for conversions of the text from ( , --> .).
        * This verification assume the number is in the proper value and resides in the text box.
        */
        private List<float> Application_Calibration_GetTemperaturesRef()
        {
            try{
                List<float> _temperatureReference = new List<float>();
                _temperatureReference.Clear();
                // Parses with the current culture, which is why the message asks for ',' and '.'
                // to be swapped. On failure, null is returned instead of a list.
                _temperatureReference.Add(Convert.ToSingle(textBoxT1.Text));
                _temperatureReference.Add(Convert.ToSingle(textBoxT2.Text));
                _temperatureReference.Add(Convert.ToSingle(textBoxT3.Text));
                _temperatureReference.Add(Convert.ToSingle(textBoxT4.Text));
                return _temperatureReference;
            }
            catch
            {
                Microsoft.VisualBasic.Interaction.MsgBox("Invalid Temperature Reference... Replace ( , <--> . ), no space allowed, only #",
                     MsgBoxStyle.OkOnly, "Error, exception system action");
                return null;
            }
        } //Application_Calibration_GetTemperaturesRef

        /** 
        * build a List<float> of user-entered calibration pressures
        * 
        * For a custom-reference (Temp and Pres) calibration, text boxes are available to input any value within reason.
        * If a reference value is too low or high to be by input by text box, its value must be adjusted with a correlated calibrated instument.
        * 
        * Verification is done for conversions of the text from ( , --> .).
        * This verification assume the number is in the proper value and resides in the text box.
        * 
        * Temperature is not verified, but an optional flag serves for verification before calling function
        * returns List<float>
        */
        private List<float> Application_Calibration_GetPressuresRef()
        {
            List<float> _pressureReference = new List<float>();
            // Without pressure calibration this returns an empty list. A parse error returns null.
            if (checkBoxPressureCalibration.Checked)
            {
                try
                {
                    _pressureReference.Add(Convert.ToSingle(textBoxP1.Text));
                    _pressureReference.Add(Convert.ToSingle(textBoxP2.Text));
                    _pressureReference.Add(Convert.ToSingle(textBoxP3.Text));
                    _pressureReference.Add(Convert.ToSingle(textBoxP4.Text));
                    _pressureReference.Add(Convert.ToSingle(textBoxP5.Text));
                    _pressureReference.Add(Convert.ToSingle(textBoxP6.Text));
                    _pressureReference.Add(Convert.ToSingle(textBoxP7.Text));
                    _pressureReference.Add(Convert.ToSingle(textBoxP8.Text));
                    _pressureReference.Add(Convert.ToSingle(textBoxP9.Text));
                }
                catch
                {
                    Microsoft.VisualBasic.Interaction.MsgBox("Invalid Pressure Reference... Replace ( , <--> . ), no space allowed, only #",
                         MsgBoxStyle.OkOnly, "Error, exception system action");
                    return null;
                }
            }
            return _pressureReference;
        }

        /**
        * constructs a DateTime of calendar and timepicker values
        * 
        * Construct a string of all date values found in calendar and timer controls and output the resulting DateTime
        * calls:
        * Application_Calibration_DateTime_GetTicks
        * output: DateTime
        */
        private DateTime Application_Calibration_DateTime_GetDate(DateTimePicker calendar, DateTimePicker timer)
        {
            long tempTicks = Application_Calibration_DateTime_GetTicks(calendar, timer);
            DateTime date = new DateTime(tempTicks);
            return date;

        } //Application_Calibration_DateTime_GetDate

        /**  This function calculates the difference between the time of day
        * of the date and the time, to reinsert the time difference for a
        * correct DateTime out.
        * 
        * output: long
        */
        private long Application_Calibration_DateTime_GetTicks(DateTimePicker calendar, DateTimePicker timer)
        {
            Int64 _subTicksDate = calendar.Value.Ticks;
            // Keeps the date of calendar and takes the time of day from timer. Example: calendar
            // at 09:15, timer at 14:30 gives the calendar's day at 14:30.
            return _subTicksDate - calendar.Value.TimeOfDay.Ticks + timer.Value.TimeOfDay.Ticks;
        }

        /**
        * boolean in checkBoxPressureCalibration to allow the editing of the little boxes
        *
        */
        private void Application_textBoxP123_TextChanged(object sender, EventArgs e)
        {

            // Only P1 decides the pressure mode. Clearing it switches back to temperature
            // calibration even if P2–P9 hold values.
            if (textBoxP1.Text != "")
            {
                checkBoxPressureCalibration.Checked = true;
            }
            else
            {
                checkBoxPressureCalibration.Checked = false;
            }
        }

        /*
         *  Temperature Matrix construct and calculation Method. 
         * */
        private bool System_Calibration_Matrix_ProcessTemp(List<float> Ref,
                                                                     List<float> Moyenne,
                                                                     out Matrix M)
        {
            Matrix _TempReferenceMatrix = Service_Calibration_ConstructMatrix(Ref, false);
            Matrix _TempMediansMatrix = Service_Calibration_ConstructMatrix(Moyenne, true);
            Matrix _InvertedTempMediansMatrix = new Matrix();
            _InvertedTempMediansMatrix = Service_Calibration_InvertMatrix(_TempMediansMatrix);
            M = Service_Calibration_MultiplyMatrix(_InvertedTempMediansMatrix, _TempReferenceMatrix);
            return M.RowCount > 0;
        }


        /*
         *  Pressure Matrix construct and calculation Method. 
         * */
        private bool System_Calibration_Matrix_ProcessPres(List<float> Ref,
                                                                      List<float> Pres,
                                                                      List<float> Temp,
                                                                      out Matrix M)
        {
            Matrix _PresReferenceMatrix = Service_Calibration_ConstructMatrix(Ref, false);
            Matrix _PresMediansMatrix = Service_Calibration_ConstructMatrixPres(Pres, Temp, true);
            Matrix _InvertedPresMediansMatrix = new Matrix();
            _InvertedPresMediansMatrix = Service_Calibration_InvertMatrix(_PresMediansMatrix);
            M = Service_Calibration_MultiplyMatrix(_InvertedPresMediansMatrix, _PresReferenceMatrix);
            return M.RowCount > 0;
        }


        /*
         *  Construct matrices for calibration of both pressure and temperature with
         *  different functions based on singular or double matrix structure. 
         *  Standard is not-square construction method.
         */
        private CSML.Matrix Service_Calibration_ConstructMatrix(List<Single> item, Boolean square)
        {
            try
            {
                if (square)
                {
                    Double[,] _selectedValuesMatrixInput = new Double[item.Count, item.Count];

                    for (int i = 0; i < item.Count; i++)
                    {
                        for (int j = 0; j < item.Count; j++)
                        {
                            // Each row is [xⁿ⁻¹, …, x, 1], so the solved coefficients come out
                            // highest power first. Example with four medians and x = 2: the row is
                            // [8, 4, 2, 1].
                            _selectedValuesMatrixInput[i, j] = Math.Pow(item[i], item.Count - 1 - j);
                        }
                    }

                    Matrix _constructMatrix1SquareOut = new Matrix(_selectedValuesMatrixInput);
                    return _constructMatrix1SquareOut;
                }

                Double[,] _selectedValuesMatrixInputNotsquare = new Double[item.Count, 1];

                for (int i = 0; i < item.Count; i++)
                {
                    _selectedValuesMatrixInputNotsquare[i, 0] = item[i];
                }

                Matrix _constructMatrix1NotSquareOut = new Matrix(_selectedValuesMatrixInputNotsquare);
                return _constructMatrix1NotSquareOut;

            }
            catch
            {
                MessageBox.Show("Can't construct the Matrix");
                return new Matrix();
            }
        }

        /*
         *  Construct matrices for calibration of both pressure with single function.
         */
        private CSML.Matrix Service_Calibration_ConstructMatrixPres(List<Single> pres, List<Single> temp, Boolean square)
        {
            try
            {
                if (square)
                {
                    Double[,] _selectedValuesMatrixInput = new Double[pres.Count, pres.Count];

                    //These values are used a 9 times
                    Single[] _ShiftedTemperatures = new Single[9];
                    for (int i = 0; i < 9; i++)
                    {
                        // Pressure rows use the shifted temperature S = 4095 − t, e.g. an average
                        // of 1000 becomes 3095. The loop is fixed at nine, so temp needs at least
                        // nine entries.
                        _ShiftedTemperatures[i] = 4095 - temp[i];
                    }

                    for (int i = 0; i < pres.Count; i++)
                    {
                        // Columns are 1, P, P², S, S·P, S·P², S², S²·P, S²·P². The column indexes
                        // are fixed at 0–8, so pres must hold exactly nine points. Fewer throws
                        // and ends in the catch below with an empty matrix.
                        _selectedValuesMatrixInput[i, 0] = 1;
                        _selectedValuesMatrixInput[i, 1] = pres[i];
                        _selectedValuesMatrixInput[i, 2] = Math.Pow(pres[i], 2);
                        _selectedValuesMatrixInput[i, 3] = _ShiftedTemperatures[i];
                        _selectedValuesMatrixInput[i, 4] = _ShiftedTemperatures[i] * pres[i];
                        _selectedValuesMatrixInput[i, 5] = _ShiftedTemperatures[i] * Math.Pow(pres[i], 2);
                        _selectedValuesMatrixInput[i, 6] = Math.Pow(_ShiftedTemperatures[i], 2);
                        _selectedValuesMatrixInput[i, 7] = Math.Pow(_ShiftedTemperatures[i], 2) * pres[i];
                        _selectedValuesMatrixInput[i, 8] = Math.Pow(_ShiftedTemperatures[i], 2) * Math.Pow(pres[i], 2);
                    }

                    Matrix _constructMatrix1SquareOut = new Matrix(_selectedValuesMatrixInput);
                    return _constructMatrix1SquareOut;
                }

                Double[,] _selectedValuesMatrixInputNotsquare = new Double[pres.Count, 1];

                for (int i = 0; i < pres.Count; i++)
                {
                    _selectedValuesMatrixInputNotsquare[i, 0] = pres[i];
                }

                Matrix _constructMatrix1NotSquareOut = new Matrix(_selectedValuesMatrixInputNotsquare);
                return _constructMatrix1NotSquareOut;
            }
            catch
            {
                MessageBox.Show("Can't construct the Matrix");
                return new Matrix();
            }

        }

        /*
         *  A function to invert the contents of a matrix for either calibration of
         * both pressure and temperature with single function.
         */
        private CSML.Matrix Service_Calibration_InvertMatrix(CSML.Matrix M)
        {
            try
            {
                // If Inverse throws, for example on a singular matrix such as one built from two
                // equal medians, an empty matrix is returned. The caller then stops on it.
                M = M.Inverse();
                return M;
            }
            catch
            {
                MessageBox.Show("Can't invert the Matrix");
                return new Matrix();
            }
        }

        /**
         *  A function to multiply a matrix with another matrix to obtain the desired matrix 
         *  for constants calculations for either calibration of both pressure and temperature 
         *  with single function.
         */
        private CSML.Matrix Service_Calibration_MultiplyMatrix(CSML.Matrix A, CSML.Matrix B)
        {
            try
            {
                return A * B;
            }
            catch
            {
                // On failure an empty matrix is returned, not a product.
                MessageBox.Show("Can't Multiply the two Matrix");
                return new Matrix();
            }
        }

        /**
         *  A function to extrapolate the calibration constants from temp or pressures calibration.
         *  Selectable for temp or pressure calibration.
         */
        private List<float> Service_Calibration_GetConstant(CSML.Matrix M)
        {
            List<float> _constantList = new List<Single>();
            _constantList.Clear();
            int _LengthOfConstants = 0;
            try
            {
                // The length is the larger dimension: 4 for the temperature fit, 9 for the
                // pressure fit.
                if (M.RowCount > M.ColumnCount)
                {
                    _LengthOfConstants = M.RowCount;
                }
                else
                {
                    _LengthOfConstants = M.ColumnCount;
                }

                for (int i = 0; i < _LengthOfConstants; i++)
                {
                    // CSML indexing is 1-based, so row i+1 holds the coefficient for column i.
                    // Only column 1 is read, so the result must be a column vector, as inverse ×
                    // reference is here.
                    _constantList.Add((float)M[i + 1, 1].Re);
                }

                return _constantList;

            }
            catch
            {
                MessageBox.Show("Can't extract constants");
                return _constantList;
            }
        }

        /// <summary>
        /// Solves a·x³ + b·x² + c·x + d = 0 for the one root the shutdown threshold needs and
        /// returns it cast to ushort. The caller has already taken the shutdown temperature out of
        /// d, so the root is the raw count where the fitted curve meets that temperature. Example:
        /// a=1, b=0, c=0, d=−8 gives q=0, p=−8, r=16, then the r &gt; 0 branch gives 2. Any
        /// exception, including fewer than four constants, returns 0.
        /// </summary>
        private ushort CubicCalculations(double[] constant)
        {
            try
            {
                double a = constant[0];
                double b = constant[1];
                double c = constant[2];
                double d = constant[3];
                ushort result = 0;

                // Shifting x = t − b/(3a) removes the square term, giving t³ + q·t + p = 0. Here q
                // is the linear coefficient and p is the constant, and every root found below adds
                // −b/(3a) back. a must be non-zero.
                double q = (3 * c / a - (b * b / (a * a))) / 3;
                q.ToString();

                double p = (2 * Math.Pow(b, 3) / Math.Pow(a, 3) - 9 * b * c / Math.Pow(a, 2) + 27 * d / a) / 27;
                p.ToString();

                // r = (p/2)² + (q/3)³. Its sign picks the branch: r ≤ 0 gives three real roots, r
                // > 0 gives one real root.
                double r = (Math.Pow(p, 2) / 4) + Math.Pow(q, 3) / 27;
                r.ToString();

                // When r <= 0 we have three roots for the cubic.
                if (r <= 0)
                {
                    // This equals −q³/27, so irf is the modulus used by the trigonometric form.
                    // Only the first root, 2·∛irf·cos(φ/3) − b/(3a), is kept. The other roots are
                    // never chosen.
                    double theta = Math.Pow(p, 2) / 4 - r;
                    double irf = Math.Pow(theta, .5);
                    irf.ToString();

                    double x = Math.Pow(irf, 1 / 3.0);
                    x.ToString();

                    double phi = Math.Acos(-p / (2 * irf));
                    phi.ToString();

                    double neg1 = x * -1;
                    neg1.ToString();

                    double phij = Math.Cos(phi / 3);
                    phij.ToString();

                    double itph = Math.Pow(3, .5) * Math.Sin(phi / 3);
                    itph.ToString();

                    double tob = b / (3 * a) * -1;
                    tob.ToString();

                    double root = 2 * x * Math.Cos(phi / 3) - b / (3 * a);
                    root.ToString();
                    // The cast truncates toward zero. In an unchecked context a NaN or
                    // out-of-range root becomes an unspecified value rather than an exception, so
                    // the catch does not see it.
                    result = (ushort)root;

                }
            
               
                if (r > 0)
                {
                    // Cardano form. Math.Pow returns NaN for a negative base with a fractional
                    // exponent, so each cube root of a negative value is taken on its negation and
                    // the sign is restored. That is why there is a branch for each sign of pr and
                    // prf.
                    double rt = -p;
                    double pr = rt / 2 + Math.Pow(r, .5);
                    pr.ToString();

                    if (pr >= 0)//regular/complex cubic formula
                    {
                        double ait = Math.Pow(pr, 1 / 3.0);
                        double ius = ait;
                        ius.ToString();

                        double prf = rt / 2 - Math.Pow(r, .5);
                        prf.ToString();

                        double p3b = 1 / 3.0;
                        p3b.ToString();

                        if (prf < 0)
                        {
                            double prts = Math.Pow(prf * -1, (1 / 3.0));
                            double object123 = prts;
                            object123.ToString();

                            double craprf = ius - object123 - b / (3 * a);
                            craprf.ToString();

                            result = (ushort)craprf;
                        }
                        if (prf >= 0)
                        {
                            double pratf = Math.Pow(0 - (0 - prf), (1 / 3.0));
                            double prats = pratf;
                            prats.ToString();

                            double prof = ius + prats - b / (3 * a);
                            prof.ToString();

                            result = (ushort)prof;
                        }
                    }

                    if (pr < 0)
                    {
                        double bp = Math.Pow(pr * -1, 1 / 3.0);
                        double bpn = bp * -1;
                        bpn.ToString();

                        double prfd = rt / 2 - Math.Pow(r, .5);
                        prfd.ToString();

                        double ef = 1 / 3.0;
                        ef.ToString();

                        if (prfd < 0)
                        {
                            double scrps = Math.Pow(prfd * -1, (1 / 3.0));
                            double scpr = scrps;
                            scpr.ToString();

                            var pradm = bpn - scpr - b / (3 * a);
                            pradm.ToString();

                            result = (ushort)pradm;
                        }
                        if (prfd >= 0)
                        {
                            double prob = Math.Pow(0 - (0 - prfd), (1 / 3.0));
                            double drp = prob;
                            drp.ToString();

                            double prprrp = bpn + drp - b / (3 * a);
                            prprrp.ToString();

                            result = (ushort)prprrp;
                        }
                    }
                }

                // When p, q and r are all zero the cubic is a perfect cube. This overrides the
                // value the r ≤ 0 branch already set, since r == 0 also enters that branch.
                if (p == 0 && q == 0 && (r == 0))
                {
                    double dys = Math.Pow(d / a, 1 / 3.0) * -1;
                    dys.ToString();
                    result = (ushort)dys;
                }
                return result;

            }
            catch
            {

            }
            return 0;
        }


        /**
         *  Transfer sensor constant from CSML format to List<Float> 
         * 
         */
        private List<float> NTCsensorConstantModification(List<Single> _tempConstant, List<Single> _tempReference)
        {
            List<float> _ConstantOut = new List<Single>();
            _ConstantOut.Clear();

            try
            {
                // Only the first four constants are kept. Fewer than four shows the message and
                // returns the partial list.
                for (int i = 0; i < 4; i++)
                {
                    _ConstantOut.Add(_tempConstant[i]);
                }

                return _ConstantOut;

            }
            catch
            {
                MessageBox.Show("Error in the calculation of the temperature calibration constants");
                return _ConstantOut;
            }
        }

    }//class
}//namespace
