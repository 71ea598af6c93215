/*
 * Carries everything a certificate worker needs in one immutable value: the client software and
 * its version, the certificate type, the device serial, where and with what extension to write
 * output, the cipherer for file names, the overall firmware version, and the success and error
 * callbacks. All properties are get-only and set only by the ten-argument constructor, so the
 * values cannot be reassigned after construction, though the objects they refer to can still
 * change.
 */
using Rentadex.Bellelor.Data.Security.Ciphering;
using Rentadex.Bellelor.Device.Interfaces.ElectronicCertification;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService;
using System;

namespace MRXManager.MRXThread
{
    /// <summary>
    /// Being a struct, default(CertificateThreadParameter) leaves every property null or zero.
    /// Copies share the same callback, version and cipherer references.
    /// </summary>
    internal struct CertificateThreadParameter
    {
        internal ClientSoftware Software 
        { 
            get; 
        }
        internal Version SoftwareVersion 
        { 
            get; 
        }
        internal CertificateType CertificateType 
        { 
            get; 
        }
        internal string CurrentDeviceIntegratedFinancialSystemsSerialNumber 
        { 
            get; 
        }
        internal string OutputDirectory 
        { 
            get; 
        }
        internal Action<Certificate, string> Callback 
        {
            get; 
        }
        internal Action<Exception> ErrorCallback 
        { 
            get; 
        }
        internal Version OverallFirmwareVersion 
        { 
            get; 
        }
        internal string ElectronicCertificateFileExtension 
        { 
            get; 
        }
        public VigenereCipherer FileNameCipherer
        {
            get;
        }
        /// <summary>
        /// Each argument is stored as given, with no validation or null checks.
        /// </summary>
        internal CertificateThreadParameter(ClientSoftware software, Version softwareVersion, CertificateType certificateType, string currentDeviceIntegratedFinancialSystemsSerialNumber, string outputDirectory, VigenereCipherer fileNameCipherer, Action<Certificate, string> callback, Action<Exception> errorCallback, Version overallFirmwareVersion, string electronicCertificateFileExtension) {
            Software = software;
            SoftwareVersion = softwareVersion;
            CertificateType = certificateType;
            CurrentDeviceIntegratedFinancialSystemsSerialNumber = currentDeviceIntegratedFinancialSystemsSerialNumber;
            OutputDirectory = outputDirectory;
            FileNameCipherer = fileNameCipherer;
            Callback = callback;
            ErrorCallback = errorCallback;
            OverallFirmwareVersion = overallFirmwareVersion;
            ElectronicCertificateFileExtension = electronicCertificateFileExtension;
        }
    }
}
