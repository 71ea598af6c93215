using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.DataValidation;
using Xunit;

namespace MRXManager.Tests.Common
{
    public class DataValidationTests
    {
        [Fact]
        public void UserNamesMustBeEmailAddressesAndPasswordsFreeOfSpacesAndMarkup()
        {
            Assert.True(DataValidation.IsUsernameValid("first.last@example.co.uk"));
            // An empty user name fails, as does one without a domain or with a space in it.
            Assert.False(DataValidation.IsUsernameValid(""));
            Assert.False(DataValidation.IsUsernameValid("first.last"));
            Assert.False(DataValidation.IsUsernameValid("first last@example.com"));

            Assert.True(DataValidation.IsPasswordValid("Secret-123!"));
            Assert.False(DataValidation.IsPasswordValid("two words"));
            Assert.False(DataValidation.IsPasswordValid("a<b"));
            // A null password gives false rather than an exception.
            Assert.False(DataValidation.IsPasswordValid(null));
        }

        [Fact]
        public void OnlyWholeNumbersFromZeroUpAndFromTheAllowedListPass()
        {
            Assert.True(DataValidation.IsIntValid("0"));
            // Negative and fractional values fail. Given a list, the value must also be one of its
            // strings.
            Assert.False(DataValidation.IsIntValid("-1"));
            Assert.False(DataValidation.IsIntValid("4.2"));
            Assert.True(DataValidation.IsIntValid("64", new[] { "32", "64" }));
            Assert.False(DataValidation.IsIntValid("16", new[] { "32", "64" }));
        }
    }
}
