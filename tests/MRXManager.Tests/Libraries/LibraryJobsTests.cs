/*
 * One fact per library helper: each test calls the helper directly with small literal inputs and
 * checks its output, and the tests share no state. Only the serializer test touches the disk, in a
 * folder with a fresh GUID name that its finally block deletes.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Rentadex.Bellelor.Data.Security.Ciphering;
using Rentadex.Bellelor.DateTime;
using Rentadex.Bellelor.InputOutput;
using Rentadex.Bellelor.Linq;
using Rentadex.Bellelor.Managers.Desktop.Encoding;
using Rentadex.Bellelor.Recursion;
using Rentadex.Bellelor.Regional;
using Rentadex.Bellelor.Serialization;
using Rentadex.Bellelor.Text;
using Xunit;

namespace MRXManager.Tests.Libraries
{
    /// <summary>
    /// One test for each job of the small libraries (Managers.Desktop.Encoding, Rentadex.Bellelor.DateTime, Regional, Data.Security.Ciphering, Linq, Recursion, Serialization, InputOutput, Text).
    /// </summary>
    public class LibraryJobsTests
    {
        [Fact]
        public void CommonFlashInterfaceNumberEncodingRoundTrips()
        {
            // The input ends in a non-ASCII character, so the round trip covers more than plain
            // ASCII.
            var encoded = "CFI-0042-é".Encode();

            // The encoded text is pinned exactly, so any change in the encoding shows up here.
            Assert.Equal("Q0ZJLTAwNDItw6k=", encoded);
            Assert.Equal("CFI-0042-é", encoded.Decode());
        }

        [Fact]
        public void TryParseDateTimeComponentsRejectsAnImpossibleDate()
        {
            // 2024 is a leap year, so 29 February parses and all six components come back intact.
            Assert.True(DateTimeCreator.TryParseDateTimeComponents(2024, 2, 29, 13, 5, 7, out var leapDay));
            Assert.Equal(new System.DateTime(2024, 2, 29, 13, 5, 7), leapDay);

            // 2023 has no 29 February; the method returns false and leaves the out value at
            // default(DateTime) instead of throwing.
            Assert.False(DateTimeCreator.TryParseDateTimeComponents(2023, 2, 29, 0, 0, 0, out var invalid));
            Assert.Equal(default(System.DateTime), invalid);
        }

        [Fact]
        public void FormatStringsKeepTheTimePartsInOrderWithMilliseconds()
        {
            // Milliseconds go right after the seconds and before the AM/PM designator.
            Assert.Equal("dd/MM/yyyy h:mm:ss.fff tt",
                DateTimeFormatStringCreator.CreateSystemDerivedDateTimeFormatStringWithMilliseconds("dd/MM/yyyy", ":", "h:mm:ss tt"));
            // The separator argument replaces ":" in the time pattern; with no seconds, the
            // milliseconds follow the minutes.
            Assert.Equal("yyyy-MM-dd HH.mm.fff",
                DateTimeFormatStringCreator.CreateSystemDerivedDateTimeFormatStringWithMilliseconds("yyyy-MM-dd", ".", "HH:mm"));
            Assert.Equal("yyyy-MM-dd HH:mm:ss.fff", DateTimeFormatStringCreator.CreateUniversalDateTimeFormatStringWithMilliseconds());
            Assert.Equal("MM/dd/yyyy HH:mm:ss", DateTimeFormatStringCreator.CreateShortDateLongTimeDateTimeFormatString(CultureInfo.InvariantCulture.DateTimeFormat));
        }

        [Fact]
        public void GroupAdjacentByComparesEachItemWithItsPredecessor()
        {
            // Each item is compared with the one before it: the steps from 3 to 7 and from 8 to 20
            // break the run, which gives three groups.
            var groups = new[] { 1, 2, 3, 7, 8, 20 }.GroupAdjacentBy((previous, next) => next - previous == 1).Select(group => group.ToArray()).ToArray();

            Assert.Equal(new[] { new[] { 1, 2, 3 }, new[] { 7, 8 }, new[] { 20 } }, groups);
            Assert.Empty(new int[0].GroupAdjacentBy((previous, next) => true));
        }

        [Fact]
        public void BatchifySplitsInOrderAndRefusesAnEmptyBatch()
        {
            // Seven items in batches of three give two full batches and a remainder of one, all in
            // source order.
            var batches = Enumerable.Range(1, 7).Batchify(3).Select(batch => batch.ToArray()).ToArray();

            Assert.Equal(new[] { new[] { 1, 2, 3 }, new[] { 4, 5, 6 }, new[] { 7 } }, batches);
            // ToArray inside the lambda makes the exception surface within Assert.Throws, whether
            // the size check runs at the call or during enumeration.
            Assert.Throws<ArgumentOutOfRangeException>(() => Enumerable.Range(1, 2).Batchify(0u).ToArray());
        }

        [Fact]
        public void VigenereCiphererRoundTripsAndLeavesOtherCharacters()
        {
            // Characters outside this alphabet, such as lower case, hyphens, spaces and brackets,
            // are not enciphered.
            var cipherer = new VigenereCipherer("KEY", "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789");

            var enciphered = cipherer.Encipher("82MRX-1234 (2024-5-1)");

            Assert.NotEqual("82MRX-1234 (2024-5-1)", enciphered);
            // The hyphen at index 5 is not in the alphabet, so it comes out unchanged at the same
            // position.
            Assert.Equal("-", enciphered.Substring(5, 1));
            Assert.Equal("82MRX-1234 (2024-5-1)", cipherer.Decipher(enciphered));
        }

        [Fact]
        public void TailCallEliminatorRunsDeepRecursionAsALoop()
        {
            // Halve until odd: 40, 20, 10, 5.
            Assert.Equal(5, TailCallEliminator.Recurse(40, n => n % 2 == 1, n => n, n => n / 2));

            // A million steps would overflow the stack as real recursion.
            long sum = TailCallEliminator.Recurse(1000000L, 0L, (n, total) => n == 0, (n, total) => total, (n, total) => n - 1, (n, total) => total + n);
            // The second state value accumulates n while n counts down: 1000000 × 1000001 / 2 =
            // 500000500000.
            Assert.Equal(500000500000L, sum);
        }

        [Fact]
        public void IoSerializerWritesMergesAndReads()
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var filePath = Path.Combine(folder, "logs.json");
            try
            {
                // A new file (and its folder) takes the records as they come; a merge keeps the
                // stored ones, adds the new ones and orders them.
                new[] { 3, 1 }.MergeToDisk(filePath, n => n, false);
                // The first merge into a new file keeps the records in the order given, 3 then 1.
                Assert.Equal(new[] { 3, 1 }, IoSerializer.ReadFromDisk<int>(filePath));

                new[] { 2, 3 }.MergeToDisk(filePath, n => n, false);
                // The stored 3 and 1 merged with the new 2 and 3 keep a single 3 and come out
                // ordered by key as 1, 2, 3.
                Assert.Equal(new[] { 1, 2, 3 }, IoSerializer.ReadFromDisk<int>(filePath));

                // WriteToDisk replaces the stored records instead of merging with them.
                new[] { 9 }.WriteToDisk(filePath);
                Assert.Equal(new[] { 9 }, IoSerializer.ReadFromDisk<int>(filePath));

                // Updating a file that does not exist throws ArgumentException instead of creating
                // the file.
                Assert.Throws<ArgumentException>(() => IoSerializer.UpdateOnDisk<int>(Path.Combine(folder, "none.json"), items => { }));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void FileAssociatedObjectsWithoutAPathAreEqualOnlyWithEqualObjects()
        {
            // With a null path, equality falls to the objects, and "a" differs from "b".
            Assert.NotEqual(new FileAssociatedObject<string>(null, "a"), new FileAssociatedObject<string>(null, "b"));
            // Two separate arrays with the same elements count as equal, so the comparison is by
            // content, not by reference.
            Assert.Equal(new FileAssociatedObject<int[]>(null, new[] { 1, 2 }), new FileAssociatedObject<int[]>(null, new[] { 1, 2 }));
        }

        [Fact]
        public void CasingAndRegexAnchoring()
        {
            Assert.Equal("filePath", "FilePath".ToCamelCase());
            Assert.Equal("LocalizedName", "localizedName".ToPascalCase());
            // The listed words stay lower case except as the first word, and in "well-known" only
            // the first letter is raised.
            Assert.Equal("The Well-known Way of the Locator", "the well-known way of the locator".ToTitleCase(new[] { "of", "the" }));
            // Without a word list, a Pascal-case name is split at each capital.
            Assert.Equal("Directory Date Time", "DirectoryDateTime".ToTitleCase());

            // The pattern is anchored to the whole input, so "12a34" fails although it contains
            // runs of digits.
            var anchored = new Regex("[0-9]+".ChangeToCompleteMatchString());
            Assert.Matches(anchored, "1234");
            Assert.DoesNotMatch(anchored, "12a34");
        }
    }
}
