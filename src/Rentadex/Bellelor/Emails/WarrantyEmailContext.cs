/*
 * Carries the data WarrantyEmail puts into the warranty message. The user name and address fields
 * can be changed after construction, while the product details and year count are fixed once set.
 */
namespace Rentadex.Bellelor.Emails
{
    public class WarrantyEmailContext
    {
        public string UserName { get; set; }
        public string Company { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string County { get; set; }
        public string Country { get; set; }
        public string PostCode { get; set; }
        public string NumberOfYears { get; }
        public string SerialNumber { get; }
        public string PurchaseDate { get; }
        public string RegistrationDate { get; }

        /// <summary>
        /// NumberOfYears defaults to "3" when omitted and is inserted into the body as text.
        /// UserName serves as the recipient address.
        /// </summary>
        public WarrantyEmailContext(string serialNumber, string purchaseDate, string registrationDate, string userName, string company, string addressLine1, string addressLine2, string county, string country, string postCode, string numberOfYears = "3")
        {
            SerialNumber = serialNumber;
            PurchaseDate = purchaseDate;
            RegistrationDate = registrationDate;
            UserName = userName;
            Company = company;
            AddressLine1 = addressLine1;
            AddressLine2 = addressLine2;
            County = county;
            Country = country;
            PostCode = postCode;
            NumberOfYears = numberOfYears;
        }
    }
}
