/*
 * Checks two shared pieces: a request with no session to a project page is redirected to the site
 * root, and Cryptography.Encrypt gives URL-safe text that Decrypt turns back, while null, empty or
 * foreign input decrypts to something that is not an integer.
 */
using Ralrevio.Security;
using Xunit;

namespace Tests
{
    public class CommonTests
    {
        [Fact]
        public void SessionExpireFilterSendsAVisitorWithNoSessionHome()
        {
            var response = new Site().Get("/Project/AddProject");
            Assert.Equal(302, (int)response.StatusCode);
            Assert.Equal("/", response.Headers.Location.OriginalString);
        }

        [Fact]
        public void CryptographyRoundTripsAndRejectsWhatItDidNotMake()
        {
            string encrypted = Cryptography.Encrypt("42");
            Assert.NotEqual("42", encrypted);
            Assert.Matches("^[A-Za-z0-9_-]+$", encrypted);
            Assert.Equal("42", Cryptography.Decrypt(encrypted));
            Assert.False(int.TryParse(Cryptography.Decrypt(null), out _));
            Assert.False(int.TryParse(Cryptography.Decrypt(""), out _));
            Assert.False(int.TryParse(Cryptography.Decrypt("not-made-here"), out _));
        }
    }
}
