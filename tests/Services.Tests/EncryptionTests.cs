using OBMERA.Core.NORSAVAN.Encryption;
using Xunit;

namespace Services.Tests
{
    public class EncryptionTests
    {
        [Fact]
        public void EncryptedTextDecryptsToTheOriginal()
        {
            var cipher = "OBMERA_LastTheme=Dark".am_Encrypt(AB_EncryptionType.TripleDES);

            Assert.NotEqual("OBMERA_LastTheme=Dark", cipher);
            Assert.Equal("OBMERA_LastTheme=Dark", cipher.am_Decrypt());
        }

        [Fact]
        public void TextThatIsNotCipherTextIsReturnedUnchanged()
        {
            Assert.Equal("plain text", "plain text".am_Decrypt(AB_EncryptionType.TripleDES));
        }
    }
}
