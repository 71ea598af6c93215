namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXCalibrationData
{
    /// <summary>
    /// A certificate issued to a customer (a calibration or a validation certificate).
    /// </summary>
    public interface IIssueable
    {
    }
}
