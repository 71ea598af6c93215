/*
 * Tests the unpacking of the survey additional-data word, little-endian conversion between words
 * and bytes, token lookup, backup and recovery of a file, and reading a survey file back. They
 * also check that a data-folder synchronisation whose source cannot be listed deletes nothing, and
 * that registry creation clears a leftover temporary key. Files live in per-test temporary folders
 * or temp files, and the registry work is done under the current user's hive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Microsoft.Win32;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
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
            // ConvertToStructure fills every field from the one word, so each assertion below
            // checks one bit range.
            additionalData.ConvertToStructure(word);

            Assert.Equal(UnitSurveyData.NoYes.YES, (UnitSurveyData.NoYes)additionalData.OverloadFlag);
            Assert.Equal(UnitSurveyData.Volume.MEDIUM, (UnitSurveyData.Volume)additionalData.Volume);
            Assert.Equal(UnitSurveyData.Battery.DEAD, (UnitSurveyData.Battery)additionalData.Battery);
            Assert.Equal(UnitSurveyData.SondeLine.SONDE, (UnitSurveyData.SondeLine)additionalData.SondeLine);
            Assert.Equal(UnitSurveyData.AccessoryType.UNKNOWN_ACCESSORY, (UnitSurveyData.AccessoryType)additionalData.AccessoryType);
            Assert.Equal(UnitSurveyData.AntennaModeBlackBird.PEAK_PLUS, (UnitSurveyData.AntennaModeBlackBird)additionalData.AntennaMode);
            Assert.Equal(UnitSurveyData.LeftRightArrows.EXTREMELY_RIGHT, (UnitSurveyData.LeftRightArrows)additionalData.LeftRightArrows);
            // The compass angle and protocol have no enum, so their raw values are compared: 511
            // fills bits 20-28 exactly.
            Assert.Equal(511u, additionalData.CompassAngle);
            Assert.Equal(5u, additionalData.ProtocolId);
        }

        [Fact]
        public void WordsAndBytesConvertLittleEndianAndAShortLastWordIsPadded()
        {
            // Each word is written low byte first: 0x04030201 gives 01 02 03 04, and 0x800000FF
            // gives FF 00 00 80.
            Assert.Equal(new byte[] { 0x01, 0x02, 0x03, 0x04, 0xFF, 0x00, 0x00, 0x80 }, Utilities.ConvertFromUintArray(new uint[] { 0x04030201, 0x800000FF }));
            // Six bytes make one full word and a two-byte remainder, which 05 06 fills with zero
            // bytes to give 0x00000605.
            Assert.Equal(new uint[] { 0x04030201, 0x00000605 }, Utilities.ConvertFromByteArray(new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06 }));
            // The index is zero-based among the '|'-separated tokens, and a token not present
            // gives -1.
            Assert.Equal(1, Utilities.FindTokenIndex("External", "Internal|External|Off"));
            Assert.Equal(-1, Utilities.FindTokenIndex("RTK", "Internal|External|Off"));
        }

        [Fact]
        public void BackupRecoverPutsBackTheFileBackedUp()
        {
            // A fresh GUID-named folder keeps this test's backup away from any other run's files.
            var directory = Path.Combine(Path.GetTempPath(), "CommonUtilitiesTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            var file = Path.Combine(directory, "Survey123.bin");

            File.WriteAllText(file, "good survey");
            // The backup must be taken while the file still holds the good text, before it is
            // overwritten.
            Utilities.BackupCreate(file);
            // A shortened write stands for a file torn mid-save, which recovery must replace.
            File.WriteAllText(file, "torn wri");
            Utilities.BackupRecover(file);

            Assert.Equal("good survey", File.ReadAllText(file));
            Directory.Delete(directory, true);
        }

        /// <summary>
        /// A type that notes that the formatter made it.
        /// </summary>
        [Serializable]
        public sealed class NotASurveyType : ISerializable
        {
            /// <summary>
            /// Static, so the private constructor can report to the test; it is reset just before
            /// the read that must refuse the file.
            /// </summary>
            internal static bool WasMade;

            public NotASurveyType()
            {
            }

            /// <summary>
            /// BinaryFormatter calls this serialization constructor when it rebuilds an
            /// ISerializable, so the flag turns true only if an instance is actually made.
            /// </summary>
            private NotASurveyType(SerializationInfo info, StreamingContext context)
            {
                WasMade = true;
            }

            /// <summary>
            /// Nothing is added, so the stream records only the type and an empty member list.
            /// </summary>
            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
            }
        }

        [Fact]
        public void ASurveyFileIsReadBackAndOneHoldingAnotherTypeIsRefusedBeforeThatTypeIsMade()
        {
            // GetTempFileName creates an empty file, and the finally block deletes it whether or
            // not an assertion fails.
            var file = Path.GetTempFileName();
            try
            {
                var surveyData = new MRXSurveyData();
                surveyData.UnitSurveyData.Add(new UnitSurveyData());
                surveyData.Write(file);
                var readSurveyData = new MRXSurveyData();

                // Read reports success with true and hands the loaded data back through the ref
                // parameter, and the one record written must come back.
                Assert.True(MRXSurveyData.Read(file, ref readSurveyData));
                Assert.Single(readSurveyData.UnitSurveyData);

                using (var stream = File.Create(file))
                {
                    // The same formatter writes a list of a foreign type over the survey file, so
                    // the file is well-formed but holds the wrong type.
                    new BinaryFormatter().Serialize(stream, new List<NotASurveyType> { new NotASurveyType() });
                }
                NotASurveyType.WasMade = false;

                // A false result together with an unset flag shows the type was rejected before
                // its constructor could run.
                Assert.False(MRXSurveyData.Read(file, ref readSurveyData));
                Assert.False(NotASurveyType.WasMade);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// The user's data folder follows the installation's (MRXRegistry.Create); a listing of the installation's
        /// folder that fails and is given up (Cancel) is no empty folder, so nothing of the user's is deleted.
        /// </summary>
        [Fact]
        public void ADataFolderListingGivenUpDeletesNothingInTheUsersFolder()
        {
            var directory = Path.Combine(Path.GetTempPath(), "CommonUtilitiesTests-" + Guid.NewGuid().ToString("N"));
            var userFile = Path.Combine(directory, "user", "Settings.xml");
            var userFolder = Path.Combine(directory, "user", "Maps");
            Directory.CreateDirectory(userFolder);
            File.WriteAllText(userFile, "kept");
            // The method is private and static, so it is reached by reflection; its arguments are
            // source folder, destination folder, three string arrays and the callback deciding
            // what to do on a SystemException.
            var synchronize = typeof(MRXRegistry).GetMethod("SynchronizeDestinationDirectoryToSourceDirectory", BindingFlags.NonPublic | BindingFlags.Static);
            // Every exception gets Cancel, so the failed listing is given up instead of retried.
            Func<SystemException, DialogResult> cancel = exception => DialogResult.Cancel;

            // The installation's folder cannot be listed: here it does not exist.
            synchronize.Invoke(null, new object[] { new DirectoryInfo(Path.Combine(directory, "installation")), new DirectoryInfo(Path.Combine(directory, "user")), new string[0], new string[0], new string[0], cancel });

            // Both the user's file and subfolder must still exist after the source listing failed.
            Assert.True(File.Exists(userFile));
            Assert.True(Directory.Exists(userFolder));
            Directory.Delete(directory, true);
        }

        /// <summary>
        /// A "Temp" key that an earlier installation left with a PreviousUser key but no user name in it is removed,
        /// and the registry keys after it are made.
        /// </summary>
        [Fact]
        public void CreateRemovesATemporaryKeyWhosePreviousUserHoldsNoName()
        {
            // The key name is built from the assembly's product attribute, so it matches what
            // MRXRegistry looks for.
            var tempKeyPath = "Temp " + typeof(MRXRegistry).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
            // PreviousUser is created with no values at all, and Close releases the handle so
            // Create can delete the key.
            Registry.CurrentUser.CreateSubKey(tempKeyPath + @"\PreviousUser").Close();

            MRXRegistry.Instance.Create();

            // OpenSubKey returns null once the whole Temp key, subkey included, has been removed.
            Assert.Null(Registry.CurrentUser.OpenSubKey(tempKeyPath));
        }
    }
}
