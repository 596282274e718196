/*
 * Encrypts a string to Base64 and back with any SymmetricAlgorithm type, deriving the key and IV
 * from a password and salt via Rfc2898DeriveBytes. Decrypt succeeds only with the same algorithm
 * type, password and salt that Encrypt used. Encrypting the same value twice gives the same
 * output.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
public class CipherUtility
{
    public static string Encrypt<T>(string value, string password, string salt)
        where T : SymmetricAlgorithm, new()
    {

        DeriveBytes rgb = new Rfc2898DeriveBytes(password, Encoding.Unicode.GetBytes(salt));

        SymmetricAlgorithm algorithm = new T();

        // KeySize and BlockSize are in bits, and >> 3 turns them into bytes: a 256-bit key takes
        // 32 bytes and a 128-bit block gives a 16-byte IV. The key is drawn first and the IV next,
        // and Decrypt keeps this order.
        byte[] rgbKey = rgb.GetBytes(algorithm.KeySize >> 3);
        byte[] rgbIV = rgb.GetBytes(algorithm.BlockSize >> 3);

        ICryptoTransform transform = algorithm.CreateEncryptor(rgbKey, rgbIV);
        using (MemoryStream buffer = new MemoryStream())
        {
            using (CryptoStream stream = new CryptoStream(buffer, transform, CryptoStreamMode.Write))
            {
                using (StreamWriter writer = new StreamWriter(stream, Encoding.Unicode))
                {
                    writer.Write(value);
                }
            }
            // The array is read only after the CryptoStream is disposed, because disposing it
            // writes the final padded block.
            return Convert.ToBase64String(buffer.ToArray());
        }
    }

    public static string Decrypt<T>(string text, string password, string salt)
        where T : SymmetricAlgorithm, new()
    {
        DeriveBytes rgb = new Rfc2898DeriveBytes(password, Encoding.Unicode.GetBytes(salt));

        SymmetricAlgorithm algorithm = new T();

        byte[] rgbKey = rgb.GetBytes(algorithm.KeySize >> 3);
        byte[] rgbIV = rgb.GetBytes(algorithm.BlockSize >> 3);

        ICryptoTransform transform = algorithm.CreateDecryptor(rgbKey, rgbIV);

        using (MemoryStream buffer = new MemoryStream(Convert.FromBase64String(text)))
        using (CryptoStream stream = new CryptoStream(buffer, transform, CryptoStreamMode.Read))
        using (StreamReader reader = new StreamReader(stream, Encoding.Unicode))
        {
            return reader.ReadToEnd();
        }
    }
}
