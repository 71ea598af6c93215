using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Encryption;
using Xunit;

namespace MRXManager.Tests.Common
{
    public class EncryptionTests
    {
        [Fact]
        public void DecryptGivesBackWhatEncryptHid()
        {
            string cipher = null, plain = null;

            // Non-ASCII text must survive the round trip. The result comes back through the ref
            // argument and success through the return value.
            Assert.True(Encryption.Encrypt("Jörg Müller, 1 Rue de l'Église", ref cipher));
            Assert.DoesNotContain("Müller", cipher);
            Assert.True(Encryption.Decrypt(cipher, ref plain));
            Assert.Equal("Jörg Müller, 1 Rue de l'Église", plain);
        }

        [Fact]
        public void TextEncryptDidNotMakeIsRefusedAndThePlainTextKept()
        {
            string plain = "unchanged";

            // On failure the ref argument is left as it was passed.
            Assert.False(Encryption.Decrypt("not a cipher text", ref plain));
            Assert.Equal("unchanged", plain);
        }

        [Fact]
        public void APasswordHashIsSixtyFourHexCharactersAndNotThePassword()
        {
            string hash = null, again = null;

            Assert.True(Encryption.EncryptPassword("Secret-123", ref hash));
            Encryption.EncryptPassword("Secret-123", ref again);

            Assert.Matches("^[0-9a-f]{64}$", hash);
            // Hashing the same password twice gives the same hash.
            Assert.Equal(hash, again);
            Assert.DoesNotContain("Secret", hash);
        }
    }
}
