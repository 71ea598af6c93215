/*
 * Holds one extended-warranty entry: an ID, a user, a serial number, and purchase and registration
 * dates, each exposed through a plain get/set property. A new record starts with ID -1, empty
 * strings and DateTime.MinValue for both dates, so nothing is null before the properties are
 * assigned.
 */
using System;

namespace MRXManager.MRXData
{
	public class ExtendedWarrantyListRecord
	{
		public ExtendedWarrantyListRecord()
		{
			mID = -1;
			mszUser = string.Empty;
			mszSerialNumber = string.Empty;
			mPurchaseDate = DateTime.MinValue;
			mRegistrationDate = DateTime.MinValue;
		}

		public int ID
		{
			get { return mID; }
			set { mID = value; }
		}

		public string User
		{
			get { return mszUser; }
			set { mszUser = value; }
		}

		public string SerialNumber
		{
			get { return mszSerialNumber; }
			set { mszSerialNumber = value; }
		}

		public DateTime PurchaseDate
		{
			get { return mPurchaseDate; }
			set { mPurchaseDate = value; }
		}

		public DateTime RegistrationDate
		{
			get { return mRegistrationDate; }
			set { mRegistrationDate = value; }
		}

		private int mID;
		private string mszUser;
		private string mszSerialNumber;
		private DateTime mPurchaseDate;
		private DateTime mRegistrationDate;

	}
}
