/*
 * Event data holding a serial number string plus registration and purchase dates.
 */
using System;

namespace MRXManager.Event {
    public class RegisterEventArgs : EventArgs {
        public string mszSerialNumber;
        /// <summary>
        /// Despite the sz prefix, both date fields are DateTime values, not strings.
        /// </summary>
        public DateTime mszRegistrationDate;
        public DateTime mszPurchaseDate;

        public RegisterEventArgs(string szSerialNumber, DateTime szRegistrationDate, DateTime szPurchaseDate) {
            mszSerialNumber = szSerialNumber;
            mszRegistrationDate = szRegistrationDate;
            mszPurchaseDate = szPurchaseDate;
        }
    }
}
