using CustomFrequenciesControl.model;
using System.Windows.Forms;
using Rentadex.Bellelor.Communication.Interfaces.Command;
using Rentadex.Bellelor.Communication.Interfaces.Response;
using Rentadex.Bellelor.Communication.Interfaces.Status;
using Rentadex.Bellelor.Communication.Commands;
using Rentadex.Bellelor.Communication.Commands.Eats;
using Rentadex.Bellelor.Communication.Commands.Status;
using Rentadex.Bellelor.Communication.Responses;
using Rentadex.Bellelor.Communication.Responses.Eats;
using Rentadex.Bellelor.Location.Configuration;
using Rentadex.Bellelor.Location.SignalProcessing;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Language;
using Rentadex.Bellelor.SignalProcessing.Algorithms.Configuration;
using Rentadex.Bellelor.Location.Markers;
using MRXManager.SystemMessageData;

namespace MRXManager.FirmwareUpdates.models
{
    /// <summary>
    /// Carries only a file path. The path is stored as given, with no check here for null,
    /// emptiness or whether the file exists.
    /// </summary>
    class FileCommand : LocatorCommand
    {
        public string path;

        public FileCommand(string filePath)
        {
            this.path = filePath;
        }
    }
}
