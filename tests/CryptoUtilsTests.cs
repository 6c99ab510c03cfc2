using System;
using System.Security.Cryptography;
using System.Text;

namespace Tests
{
    public class CryptoUtilsTests
    {
        // A public key in X.509 form, as KeyUtils holds it, is read by DecodeX509PublicKey and encrypts
        // what only the key pair's private half opens (the MD5 sign is checked by the PHP stand-in in LoginTests).
        [Fact]
        public void X509PublicKeyIsReadAndEncryptsForItsPrivateKey()
        {
            using (RSA pair = RSA.Create(1024))
            {
                RSACryptoServiceProvider encrypter = CryptoUtils.DecodeX509PublicKey(pair.ExportSubjectPublicKeyInfo());
                byte[] secret = encrypter.Encrypt(Encoding.ASCII.GetBytes("uid=100001"), false);
                Assert.Equal("uid=100001", Encoding.ASCII.GetString(pair.Decrypt(secret, RSAEncryptionPadding.Pkcs1)));
            }
        }
    }
}
