/*
 * Encrypts and decrypts strings with AES, using a key derived by PBKDF2 (Rfc2898DeriveBytes) from
 * a transaction ID that is the Base64 form of a GUID's bytes. Encrypt writes an IV length prefix,
 * then the random IV, then the ciphertext, and Base64-encodes the whole. Decrypt reverses this,
 * with GetMode reading the header back. Both methods must use the same transaction ID and the same
 * static salt to derive the same key.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Text;

namespace SecurityContracts
{
  public class AESCrypto
  {
    /// <summary>
    /// Used as the PBKDF2 salt in both methods, so it must hold the same bytes when encrypting and
    /// decrypting.
    /// </summary>
    private static byte[] initVectorBytes;
    public static string sharedKey;    

    internal static string Encrypt(string plainText, string transactionID)
    {
      if (String.IsNullOrEmpty(plainText))
        throw new ArgumentNullException(Label.Instance[3506]);
      if (String.IsNullOrEmpty(transactionID))
        throw new ArgumentNullException(Label.Instance[3527]);

      // The ID is decoded to a GUID and then rendered in its standard text form, and that text is
      // the password, so both methods must convert the ID in exactly this way.
      Guid id = ToGuid(transactionID);
      String gid = id.ToString();

      string strEncrypted = "";

      Rfc2898DeriveBytes derivedPassword = new Rfc2898DeriveBytes(gid, initVectorBytes);

      RijndaelManaged rijndael = new RijndaelManaged();
      try
      {
        // The key length is KeySize divided by a configured value, which must equal the divisor
        // Decrypt uses or the derived keys will differ.
        rijndael.Key = derivedPassword.GetBytes(rijndael.KeySize / Convert.ToInt32(Label.Instance[856]));

        ICryptoTransform encryptor = rijndael.CreateEncryptor(rijndael.Key, rijndael.IV);

        using (MemoryStream msEncrypt = new MemoryStream())
        {
          // The header is a BitConverter length in machine byte order followed by the IV, which
          // RijndaelManaged generates at random for each call.
          msEncrypt.Write(BitConverter.GetBytes(rijndael.IV.Length), Convert.ToInt32(Label.Instance[860]), Convert.ToInt32(Label.Instance[864]));
          msEncrypt.Write(rijndael.IV, Convert.ToInt32(Label.Instance[868]), Convert.ToInt32(rijndael.IV.Length));

          using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, (CryptoStreamMode)Convert.ToInt32(Label.Instance[872])))
          {
            using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
            {
              //Write all data to the stream.
              swEncrypt.Write(plainText);
            }
          }
          // Read only after the CryptoStream is disposed, because disposing writes the final
          // padded block.
          strEncrypted = Convert.ToBase64String(msEncrypt.ToArray());
        }
      }
      finally
      {
        // Clear wipes the key material even when encryption throws.
        if (rijndael != null)
          rijndael.Clear();
      }
      return strEncrypted;
    }

    internal static string Decrypt(string cipherText, string transactionID)
    {

      if (String.IsNullOrEmpty(cipherText))
        throw new ArgumentNullException(Label.Instance[3506]);
      if (String.IsNullOrEmpty(transactionID))
        throw new ArgumentNullException(Label.Instance[3527]);

      Guid id = ToGuid(transactionID);
      String sid = id.ToString();

      RijndaelManaged rijndael = null;
      string strDecrypted = "";

      Rfc2898DeriveBytes derivedPassword = new Rfc2898DeriveBytes(sid, initVectorBytes);
      try
      {
        using (MemoryStream msDecrypt = new MemoryStream(Convert.FromBase64String(cipherText)))
        {
          rijndael = new RijndaelManaged();
          rijndael.Key = derivedPassword.GetBytes(rijndael.KeySize / Convert.ToInt32(Label.Instance[876]));
          // GetMode consumes the header, leaving the stream at the first ciphertext byte before
          // the CryptoStream wraps it.
          rijndael.IV = GetMode(msDecrypt);
          ICryptoTransform decryptor = rijndael.CreateDecryptor(rijndael.Key, rijndael.IV);
          using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, (CryptoStreamMode)Convert.ToInt32(Label.Instance[880])))
          {
            using (StreamReader srDecrypt = new StreamReader(csDecrypt))
            {
              //Read the decrypted bytes from the decrypting stream and place them in a string.
              strDecrypted = srDecrypt.ReadToEnd();
            }
          }
        }
      }
      finally
      {
        if (rijndael != null)
          rijndael.Clear();
      }

      return strDecrypted;
    }

    /// <summary>
    /// A short read of either part throws; a prefix decoding to 16 reads a 16-byte IV.
    /// </summary>
    private static byte[] GetMode(Stream stream)
    {
      // The first bytes give the length of the IV, the bytes after them are the IV itself
      byte[] testMode = new byte[Convert.ToInt32(Label.Instance[884])];
      if (stream.Read(testMode, Convert.ToInt32(Label.Instance[888]), Convert.ToInt32(testMode.Length)) != testMode.Length)
        throw new CryptographicException(Label.Instance[3546]);

      byte[] testIVLength = new byte[BitConverter.ToInt32(testMode, Convert.ToInt32(Label.Instance[892]))];
      if (stream.Read(testIVLength, Convert.ToInt32(Label.Instance[896]), Convert.ToInt32(testIVLength.Length)) != testIVLength.Length)
        throw new CryptographicException(Label.Instance[3651]);

      return testIVLength;
    }

    private static String ToString(Guid guid)
    {
      // Round-trips with ToGuid: 16 GUID bytes in, Base64 text out.
      return Convert.ToBase64String(guid.ToByteArray());
    }

    private static Guid ToGuid(string guid)
    {
      // Invalid Base64 throws FormatException, and any decoded length other than 16 bytes makes
      // the Guid constructor throw.
      return new Guid(Convert.FromBase64String(guid));
    }
  }
}
