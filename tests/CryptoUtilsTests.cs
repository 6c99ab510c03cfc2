using System.Text;

namespace Tests
{
    public class CryptoUtilsTests
    {
        [Fact]
        public void Md5SignIsUpperHexOfTheUtf8Bytes()
        {
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", CryptoUtils.getMD5("abc"));
        }
    }
}
