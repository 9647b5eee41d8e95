/*
 * Encrypts and decrypts whole byte arrays in memory with Rijndael, using the caller's key and IV.
 * Decrypt with the same key and IV reverses Encrypt under the algorithm's default mode and
 * padding.
 */
using System.IO;
using System.Security.Cryptography;

namespace valdatra {
    internal sealed class RijndaelHelper {
        public static byte[] Encrypt(byte[] data,  byte[] key,  byte[] iv) {
            MemoryStream memoryStream = new MemoryStream();
            Rijndael rijndael = Rijndael.Create();
            rijndael.Key = key;
            rijndael.IV = iv;

            CryptoStream cryptoStream = new CryptoStream(memoryStream,  rijndael.CreateEncryptor(),  CryptoStreamMode.Write);
            cryptoStream.Write(data,  0,  data.Length);
            // Closing the CryptoStream writes the final padded block, so the array must be taken
            // after Close or it would come out short.
            cryptoStream.Close();
            byte[] result = memoryStream.ToArray();
            return result;
        }

        public static byte[] Decrypt(byte[] data,  byte[] key,  byte[] iv) {
            MemoryStream memoryStream = new MemoryStream();
            Rijndael rijndael = Rijndael.Create();
            rijndael.Key = key;
            rijndael.IV = iv;

            CryptoStream cryptoStream = new CryptoStream(memoryStream,  rijndael.CreateDecryptor(),  CryptoStreamMode.Write);
            cryptoStream.Write(data,  0,  data.Length);
            cryptoStream.Close();
            byte[] result = memoryStream.ToArray();
            return result;
        }
    }

}
