using System;
using System.IO;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXSurveyData;
using Xunit;
using Utilities = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities.Utilities;

namespace MRXManager.Tests.Common
{
    /// <summary>
    /// The rules the survey records and the data files rest on.
    /// </summary>
    public class CommonUtilitiesTests
    {
        [Fact]
        public void AdditionalDataWordUnpacksIntoItsFields()
        {
            // overload 1 (bit 1), volume 2 (bits 2-3), battery 5 (4-6), sonde 1 (7), accessory 9
            // (8-11), antenna mode 7 (12-15), arrows 11 (16-19), no compass angle 511 (20-28),
            // protocol 5 (29-31); bit 0 set too, which no field uses.
            uint word = 1u | 1u << 1 | 2u << 2 | 5u << 4 | 1u << 7 | 9u << 8 | 7u << 12 | 11u << 16 | 511u << 20 | 5u << 29;

            var additionalData = new UnitSurveyAdditionalData();
            additionalData.ConvertToStructure(word);

            Assert.Equal(UnitSurveyData.NoYes.YES, (UnitSurveyData.NoYes)additionalData.OverloadFlag);
            Assert.Equal(UnitSurveyData.Volume.MEDIUM, (UnitSurveyData.Volume)additionalData.Volume);
            Assert.Equal(UnitSurveyData.Battery.DEAD, (UnitSurveyData.Battery)additionalData.Battery);
            Assert.Equal(UnitSurveyData.SondeLine.SONDE, (UnitSurveyData.SondeLine)additionalData.SondeLine);
            Assert.Equal(UnitSurveyData.AccessoryType.UNKNOWN_ACCESSORY, (UnitSurveyData.AccessoryType)additionalData.AccessoryType);
            Assert.Equal(UnitSurveyData.AntennaModeBlackBird.PEAK_PLUS, (UnitSurveyData.AntennaModeBlackBird)additionalData.AntennaMode);
            Assert.Equal(UnitSurveyData.LeftRightArrows.EXTREMELY_RIGHT, (UnitSurveyData.LeftRightArrows)additionalData.LeftRightArrows);
            Assert.Equal(511u, additionalData.CompassAngle);
            Assert.Equal(5u, additionalData.ProtocolId);
        }

        [Fact]
        public void WordsAndBytesConvertLittleEndianAndAShortLastWordIsPadded()
        {
            // Each word is written low byte first: 0x04030201 gives 01 02 03 04, and 0x800000FF
            // gives FF 00 00 80.
            Assert.Equal(new byte[] { 0x01, 0x02, 0x03, 0x04, 0xFF, 0x00, 0x00, 0x80 }, Utilities.ConvertFromUintArray(new uint[] { 0x04030201, 0x800000FF }));
            // Six bytes make two words. The missing high bytes of the second word are zero, giving
            // 0x00000605.
            Assert.Equal(new uint[] { 0x04030201, 0x00000605 }, Utilities.ConvertFromByteArray(new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06 }));
            // The index is zero-based within the '|'-separated list, and -1 when the token is
            // absent.
            Assert.Equal(1, Utilities.FindTokenIndex("External", "Internal|External|Off"));
            Assert.Equal(-1, Utilities.FindTokenIndex("RTK", "Internal|External|Off"));
        }

        [Fact]
        public void BackupRecoverPutsBackTheFileBackedUp()
        {
            // A directory of its own per run keeps the backup files apart from other tests and
            // files.
            var directory = Path.Combine(Path.GetTempPath(), "CommonUtilitiesTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            var file = Path.Combine(directory, "Survey123.bin");

            File.WriteAllText(file, "good survey");
            Utilities.BackupCreate(file);
            // Shorter text overwrites the file, as after an interrupted write, and recovering must
            // restore the backed-up content.
            File.WriteAllText(file, "torn wri");
            Utilities.BackupRecover(file);

            Assert.Equal("good survey", File.ReadAllText(file));
            Directory.Delete(directory, true);
        }
    }
}
