using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

public class CryptoUtils
{
    /// <summary>
    /// Returns 32 uppercase hex chars; GuestLogin lowercases them before sending. Encoding.Default
    /// varies by platform, so non-ASCII input can hash differently per device.
    /// </summary>
    public static string getMD5(string input)
    {
        MD5 md5 = new MD5CryptoServiceProvider();
        byte[] data = md5.ComputeHash(Encoding.Default.GetBytes(input)); //将字符串转换成字节数组.
        StringBuilder sBuilder = new StringBuilder(); //创建Stringbulider(可变字符串)对象,以便拼接字符串
        for (int i = 0; i < data.Length; i++)
        {
            sBuilder.Append(data[i].ToString("X2")); //x2:指示使用十六进制格式的此实例的值,将每个字节转换成它的等效十六进制字符串.
        }
        return sBuilder.ToString(); //返回加密的字符串
    }

    #region RSA
    /// <summary>
    /// PKCS#1 v1.5 padding (false), so input is limited to modulus bytes minus 11, e.g. 245 bytes
    /// for a 256-byte modulus. Non-ASCII chars become '?' before encryption.
    /// </summary>
    public static string RSA(string input)
    {
        var key = KeyUtils.RSAPublicKey;
        // Returns null for any key layout DecodeX509PublicKey does not accept, so the key must
        // match that layout.
        RSACryptoServiceProvider encrypter = DecodeX509PublicKey(Convert.FromBase64String(key));
        byte[] data = Encoding.ASCII.GetBytes(input);
        byte[] encryptedData = encrypter.Encrypt(data, false);
        return Convert.ToBase64String(encryptedData);
    }

    /// <summary>
    /// Both arrays must be non-null. The length check also rejects a short read, since ReadBytes
    /// returns fewer bytes at end of stream.
    /// </summary>
    private static bool CompareBytearrays(byte[] a, byte[] b) //比较两个数组是否相等
    {
        if (a.Length != b.Length)
            return false;
        int i = 0;
        foreach (byte c in a)
        {
            if (c != b[i])
                return false;
            i++;
        }
        return true;
    }

    /// <summary>
    /// Parses a DER SubjectPublicKeyInfo into modulus and exponent. Only long-form lengths (0x81 or
    /// 0x82) are accepted for the outer sequences, the bit string and the modulus. Any other
    /// layout, a truncated buffer or an import error returns null.
    /// </summary>
    public static RSACryptoServiceProvider DecodeX509PublicKey(byte[] x509key)//x509格式的密钥
    {
        // 将ASN.1编码的公钥解码，并“导入”为RSACryptoServiceProvider
        byte[] SeqOID = { 0x30, 0x0D, 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01, 0x05, 0x00 };
        byte[] seq = new byte[15];
        MemoryStream mem = new MemoryStream(x509key);
        BinaryReader binr = new BinaryReader(mem);
        byte bt = 0;
        ushort twobytes = 0;
        try
        {
            twobytes = binr.ReadUInt16();
            if (twobytes == 0x8130) //data read as little endian order (actual data order for Sequence is 30 81)
                binr.ReadByte();    //advance 1 byte
            else if (twobytes == 0x8230)
                binr.ReadInt16();   //advance 2 bytes
            else
                return null;

            seq = binr.ReadBytes(15);       //read the Sequence OID

            // Must match the fixed 15-byte algorithm identifier exactly, including its trailing
            // NULL parameters.
            if (!CompareBytearrays(seq, SeqOID))    //make sure Sequence for OID is correct
                return null;

            twobytes = binr.ReadUInt16();
            if (twobytes == 0x8103) //data read as little endian order (actual data order for Bit String is 03 81)
                binr.ReadByte();    //advance 1 byte
            else if (twobytes == 0x8203)
                binr.ReadInt16();   //advance 2 bytes
            else
                return null;

            bt = binr.ReadByte();
            if (bt != 0x00)     //expect null byte next
                return null;

            twobytes = binr.ReadUInt16();
            if (twobytes == 0x8130) //data read as little endian order (actual data order for Sequence is 30 81)
                binr.ReadByte();    //advance 1 byte
            else if (twobytes == 0x8230)
                binr.ReadInt16();   //advance 2 bytes
            else
                return null;

            twobytes = binr.ReadUInt16();
            byte lowbyte = 0x00;
            byte highbyte = 0x00;

            if (twobytes == 0x8102) //data read as little endian order (actual data order for Integer is 02 81)
                lowbyte = binr.ReadByte();  // read next bytes which is bytes in modulus
            else if (twobytes == 0x8202)
            {
                highbyte = binr.ReadByte(); //advance 2 bytes
                lowbyte = binr.ReadByte();
            }
            else
                return null;
            // E.g. 02 82 01 01 gives highbyte 0x01 and lowbyte 0x01, so modsize is 257. 02 81 81
            // gives 129.
            byte[] modint = { lowbyte, highbyte, 0x00, 0x00 };   //reverse byte order since asn.1 key uses big endian order
            int modsize = BitConverter.ToInt32(modint, 0);

            // Peeks at the first modulus byte, and the Seek puts it back.
            byte firstbyte = binr.ReadByte();
            binr.BaseStream.Seek(-1, SeekOrigin.Current);

            if (firstbyte == 0x00)
            {   //if first byte (highest order) of modulus is zero, don't include it
                binr.ReadByte();    //skip this null byte
                // DER adds a 0x00 sign byte when the top bit is set, so 257 becomes 256 bytes for
                // a 2048-bit key. ImportParameters wants the unsigned value.
                modsize -= 1;   //reduce modulus buffer size by 1
            }

            byte[] modulus = binr.ReadBytes(modsize);   //read the modulus bytes

            if (binr.ReadByte() != 0x02)            //expect an Integer for the exponent data
                return null;
            // The exponent length is read as a single short-form byte, e.g. 02 03 01 00 01 gives 3
            // bytes.
            int expbytes = (int)binr.ReadByte();        // should only need one byte for actual exponent data (for all useful values)
            byte[] exponent = binr.ReadBytes(expbytes);

            // ------- create RSACryptoServiceProvider instance and initialize with public key -----
            RSACryptoServiceProvider RSA = new RSACryptoServiceProvider();
            RSAParameters RSAKeyInfo = new RSAParameters();
            RSAKeyInfo.Modulus = modulus;
            RSAKeyInfo.Exponent = exponent;
            RSA.ImportParameters(RSAKeyInfo);
            return RSA;
        }
        catch (Exception)
        {
            return null;
        }
        finally
        {
            // Closing the reader also closes the MemoryStream, on every return path.
            binr.Close();
        }
    }
    #endregion
}
