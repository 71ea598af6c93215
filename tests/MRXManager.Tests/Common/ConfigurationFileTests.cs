using System.IO;
using System.Linq;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXConfigData;
using Xunit;
using CommonMRXData = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXData.MRXData;

namespace MRXManager.Tests.Common
{
    /// <summary>
    /// The configuration file the updater writes from the web service's tables and MRXManager reads
    /// back (MRXData.ReadConfigFile).
    /// </summary>
    public class ConfigurationFileTests
    {
        [Fact]
        public void ReadConfigFileReadsBackTheConfigurationWritten()
        {
            var configData = new MRXConfigData();
            configData.AddConfigData(new ConfigData { ID = 7, Code = 82, Product = "RD8200", ModeID = "1,2", RDMDisplay = "RD8200G", Bluetooth = true, PowerDepth = true, GPS = 1, AntennaSingleMenu = 3 });
            configData.AddConfigModeData(new ConfigModeData { ID = 2, K1 = 0.125, ActiveFrequency = 8192.5, CDRatio = 1.5, SoundID = 4, MenuOptionID = 31 });
            configData.AddConfigModeLinkData(new ConfigModeLinkData { ID = 3, ConfigID = 7, ModeID = 2, AntennaMode5ID = 9, AntennaModeCount = 5, HWHighGainEnabled = 1 });
            configData.AddConfigAntennaModeData(new ConfigAntennaModeData { ID = 9, Mode = "Peak+", Value = 7 });
            configData.AddConfigPowerSwitchData(new ConfigPowerSwitchData { ID = 1, Switch = "50Hz", Value = 0 });
            configData.AddConfigWaveformData(new ConfigWaveformData { ID = 5, Waveform = "Sine", Value = 2 });
            configData.AddMarkerData(new MarkerData { ID = 11, Marker = "Gas", Value = 6 });
            configData.AddMarkerModeData(new MarkerModeData { ID = 12, ModeID = 2, MarkerID = 11, AdcSample = 256, RepeatControl = 3 });

            var configurationFilePath = FileManagement.GetFilePath(FileManagement.FileType.Configuration, false);
            Directory.CreateDirectory(Path.GetDirectoryName(configurationFilePath));
            configData.Write();

            Assert.True(CommonMRXData.Instance.ReadConfigFile());

            var readConfigData = CommonMRXData.Instance.ConfigData;
            var config = readConfigData.ConfigData.Single();
            Assert.Equal(new object[] { 7, 82, "RD8200", "1,2", "RD8200G", true, false, true, 1, 3 },
                new object[] { config.ID, config.Code, config.Product, config.ModeID, config.RDMDisplay, config.Bluetooth, config.Iloc, config.PowerDepth, config.GPS, config.AntennaSingleMenu });
            var mode = readConfigData.ConfigModeData.Single();
            Assert.Equal(new object[] { 2, 0.125, 8192.5, 1.5, 4, 31 }, new object[] { mode.ID, mode.K1, mode.ActiveFrequency, mode.CDRatio, mode.SoundID, mode.MenuOptionID });
            var modeLink = readConfigData.ConfigModeLinkData.Single();
            Assert.Equal(new[] { 3, 7, 2, 9, 5, 1 }, new[] { modeLink.ID, modeLink.ConfigID, modeLink.ModeID, modeLink.AntennaMode5ID, modeLink.AntennaModeCount, modeLink.HWHighGainEnabled });
            Assert.Equal("Peak+", readConfigData.ConfigAntennaModeData.Single().Mode);
            Assert.Equal("50Hz", readConfigData.ConfigPowerSwitchData.Single().Switch);
            Assert.Equal(2, readConfigData.ConfigWaveformData.Single().Value);
            Assert.Equal("Gas", readConfigData.MarkerData.Single().Marker);
            var markerMode = readConfigData.MarkerModeData.Single();
            Assert.Equal(new[] { 12, 2, 11, 256, 3 }, new[] { markerMode.ID, markerMode.ModeID, markerMode.MarkerID, markerMode.AdcSample, markerMode.RepeatControl });
            Assert.Empty(readConfigData.ConfigSoundData);
        }
    }
}
