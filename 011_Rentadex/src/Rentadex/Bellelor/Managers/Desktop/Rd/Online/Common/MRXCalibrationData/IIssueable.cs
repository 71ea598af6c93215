using System;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXCalibrationData
{
    /// <summary>
    /// A certificate issued to a customer (a calibration or a validation certificate): who it is
    /// for, when it was issued and until when it holds, and its HTML, from which the PDF is made.
    /// </summary>
    public interface IIssueable
    {
        string Customer { get; set; }

        string CustomerAddress { get; set; }

        DateTime IssueDate { get; set; }

        DateTime ExpiryDate { get; set; }

        string GetHtml(string szSerialNumber);
    }
}
