using System;
using System.Linq;
using WeeButton.Utilities;
using System.Windows.Forms;
using WeeButton.Weetag;
using System.Net.Sockets;
using WeeButton.Commands;
using WeeButton.Device;
using WeeButton.Constants;
using System.Security.Principal;
using System.IO.Ports;
using Microsoft.VisualBasic;
using System.Management;
using WeeButton.User_Interface;


namespace WeeButton.User_Interface
{
    public partial class LorneTix
    {
        #region Weetag Active Functions

        /// <summary>
        /// Analyse the saved data of the weetag against its current data
        /// </summary>
        private bool System_WeeTagSelect_AnalyseSavedData(RFWeetag w)
        {
            return w.AnalyseDataSaveAndDataNow();
        }

        /// <summary>
        /// Selection of the weeID from the dropdownlist
        /// </summary>
        private bool System_ChooseCurrentWeeTag(string id)
        {

            // The first tag whose IdString equals id becomes current. With no match, currentWeetag
            // is left unchanged and false is returned.
            for (int i = 0; i < weetagList_.Count; i++)
            {

                if (id == weetagList_[i].IdString)
                {
                    currentWeetag = weetagList_[i];
                    Application_Log_ReferenceStamp("SELECT");
                    return true;
                }

            }

            return false;
        }
        /// <summary>
        /// Convert ID from string to UInt32
        /// </summary>
        /// <param name="c">corresponding char 0 to F</param>
        /// <returns>Value on UInt32</returns>
        private UInt32 Service_char2int(Char c)
        {
            UInt32 x = 0x00;
            UInt32 h = Convert.ToUInt32(c);
            // '0' to '9' give 0 to 9. From 'A' up, 7 is subtracted first, so 'A' (0x41) lands on
            // 0x3A and maps to 10. Only uppercase hex digits give 0 to 15.
            if (h >= 0x41)
            {
                h -= 7;
            }

            x = h - 0x30;
            return x;

        }

        private UInt32 Service_ID_string2int(string id)
        {
            Char[] charId = id.ToArray();
            uint a;
            uint RFIDint;
            RFIDint = 0x0;

            //Loop through id[2]->id[9]
            for (int i = 2; i < charId.Length; i++)
            {
                a = Service_char2int(charId[i]);
                // Characters 2 to 9 are read as eight hex digits with weight 16^(9-i), so
                // "..0000001A" gives 26. The first two characters are skipped.
                RFIDint += (a * Convert.ToUInt32(Math.Pow(16, 9 - i)));
            }
            return RFIDint;
        }

        #endregion
    }
}
