/*
 * Holds two yes/no options for the CSV import, address checking and automatic order combining, as
 * a serializable object exposed through plain get/set properties.
 */
using System;

namespace ZALTALIO.DataAccess
{
    [Serializable]
    public class ImporteBayCSVPreference
    {
        private bool checkAddressFromeBay;

        private bool autoCombineOrder;

        public bool CheckAddressFromeBay
        {
            get { return checkAddressFromeBay; }
            set { checkAddressFromeBay = value; }
        }

        public bool AutoCombineOrder
        {
            get { return autoCombineOrder; }
            set { autoCombineOrder = value; }
        }

        /// <summary>
        /// Both options start true, so a newly created instance enables both until a caller clears
        /// them.
        /// </summary>
        public ImporteBayCSVPreference()
        {
            checkAddressFromeBay = true;
            autoCombineOrder = true;
        }
    }
}
