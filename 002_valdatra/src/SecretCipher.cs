using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Round-trips strings through TripleDES with a key derived from the passphrase and stores them as
/// Base64 text. Every member reports failure by returning false instead of throwing.
/// </summary>
internal static class SecretCipher
{
    /// <summary>
    /// TryEncrypt and TryDecrypt both derive the key from this value. Changing it makes every
    /// previously written file undecryptable.
    /// </summary>
    static string passphrase = "<passphrase>";

    /// <summary>
    /// Encrypt a string using the passphrase
    /// </summary>
    /// <param name="stringToEncrypt">The string to encrypt</param>
    /// <param name="encryptedString">The encrypted string</param>
    /// <returns>"true" when encryption OK</returns>
    public static bool TryEncrypt(string stringToEncrypt, out string encryptedString)
    {
        // Initialising the return values
        bool success = false;

        // Initialising the out string, to avoid C# nerve racking compiler
        encryptedString = null;

        // Try, catch and raise an exception if problem
        try
        {

            // Transforming the string to byte array for encryption
            byte[] DataToEncrypt = System.Text.Encoding.UTF8.GetBytes(stringToEncrypt);

            // Any exception ends in one of the two catches, including null input rejected by
            // GetBytes above. The method then returns false with a null out string.
            try
            {
                // Initialising for use of the MD5 Service provider for unique hashed string
                // Compute hash value of our plain text with Key
                byte[] results = new MD5CryptoServiceProvider().ComputeHash(System.Text.Encoding.UTF8.GetBytes(passphrase));

                // Initialise hashed passphrase using byte array with 16 bytes
                TripleDESCryptoServiceProvider TDESAlgorythm = new TripleDESCryptoServiceProvider();
                // MD5 yields 16 bytes, which TripleDES accepts as a two-part key.
                TDESAlgorythm.Key = results;
                // ECB uses no IV, so the same input and key always give the same output.
                // TryDecrypt only has to match this key and mode.
                TDESAlgorythm.Mode = CipherMode.ECB;

                TripleDESCryptoServiceProvider des = TDESAlgorythm;

                // Transform the plain string to encrypted text
                encryptedString = System.Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(DataToEncrypt, 0, DataToEncrypt.Length));

                // Output length follows block padding. 5 UTF-8 bytes pad to one 8-byte block,
                // giving 12 Base64 characters. 8 bytes pad to 16, giving 24.
                success = true;
            }
            catch (Exception e)
            {
                // Catching if problem occurs and returning false in all cases
                String exMess = e.Message;
            }

        }
        catch (Exception e)
        {
            // Catching if problem occurs and returning false in all cases
            String exMess = e.Message;
        }

        // Function process stopped, return suceess
        return success;
    }


    /// <summary>
    /// Decrypt a string
    /// </summary>
    /// <param name="stringToDecrypt">The string to decrypt</param>
    /// <param name="decryptedString">The decrypted string</param>
    /// <returns>"true" when decryption OK</returns>
    public static bool TryDecrypt(string stringToDecrypt, out string decryptedString)
    {
        // Initialising the return values
        bool success = false;
        // Null or non-Base64 input throws in the outer try and returns false.
        byte[] DataToDecrypt = null;

        // Initialising the out string, to avoid C# nerve racking compiler
        decryptedString = null;

        // Try, catch and raise an exception if problem
        try
        {

            // Transforming the Base64 text to byte array
            DataToDecrypt = System.Convert.FromBase64String(stringToDecrypt);

            try
            {
                // Initialising for use of the MD5 Service provider for unique hashed string
                // Compute hash value of our plain text with Key
                byte[] results = new MD5CryptoServiceProvider().ComputeHash(System.Text.Encoding.UTF8.GetBytes(passphrase));

                // Initialise hashed passphrase using byte array with 16 bytes
                TripleDESCryptoServiceProvider TDESAlgorythm = new TripleDESCryptoServiceProvider();
                // Key derivation and mode must stay identical to TryEncrypt, because they are
                // written out twice rather than shared.
                TDESAlgorythm.Key = results;
                TDESAlgorythm.Mode = CipherMode.ECB;

                TripleDESCryptoServiceProvider des = TDESAlgorythm;

                // Transform the encrypted bytes to the plain string
                decryptedString = System.Text.Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(DataToDecrypt, 0, DataToDecrypt.Length));

                // A padding mismatch from a different key or altered data throws
                // CryptographicException and returns false.
                success = true;
            }
            catch (Exception e)
            {
                // Catching if problem occurs and returning false in all cases
                string exMess = e.Message;
            }

        }
        catch (Exception e)
        {
            // Catching if problem occurs and returning false in all cases
            String exMess = e.Message;
        }

        // Function process stopped, return suceess
        return success;
    }

    /// <summary>
    /// Encrypts a string and writes it to a file
    /// </summary>
    /// <param name="cestaOutput">The path of the file to write</param>
    /// <param name="cestaInput">The string to encrypt</param>
    /// <returns>"true" when encryption OK</returns>
    public static bool SaveEncryptedFile(string cestaOutput, string cestaInput)
    {
        // Initialsing local variables
        var success = false;
        System.Text.Encoding objEncoding = System.Text.Encoding.UTF8;
        // Declared outside the try so the catch can close the stream when a later step throws.
        FileStream fs = null;

        // Try, Catch to rescue crypting problem
        try
        {

            // Creating new Stream object
            fs = new FileStream(cestaOutput, FileMode.Create);

            // Creating a StreamWriter
            System.IO.TextWriter swStreamWriter = new StreamWriter(fs, objEncoding);

            // Local string to hold the encrypted content
            string hashedMainCallString;

            // Encrypting the string
            if (TryEncrypt(cestaInput, out hashedMainCallString))
            {
                // WriteLine adds a line break. FromBase64String skips whitespace, so the reader
                // does not need to trim it.
                swStreamWriter.WriteLine(hashedMainCallString);
                // FileMode.Create creates or truncates the file before encrypting. A failed
                // encryption therefore leaves it empty while returning false.
                success = true;
            }

            // Closing StreamWriter
            swStreamWriter.Close();

            // Closing FileStream fs
            fs.Close();

        }
        catch
        {
            // If Error, return false
            success = false;

            // and close FileStream
            if (fs != null)
            {
                fs.Close();
            }
        }

        // Function process stopped, return suceess
        return success;

    }

    /// <summary>
    /// Reads an encrypted file and decrypts its content
    /// </summary>
    /// <param name="cestaInput">The path of the file to read</param>
    /// <param name="decryptedString">The decrypted string</param>
    /// <returns>"true" when decryption OK</returns>
    public static bool TryReadDecrypted(string cestaInput, out string decryptedString)
    {
        bool success = false;
        // Stays empty only when the file cannot be opened or read. Once TryDecrypt runs, a failure
        // leaves it null.
        decryptedString = string.Empty;

        Stream fs = null;
        // Reading with the same encoding that wrote the file consumes its UTF-8 byte-order mark,
        // so the mark never reaches the Base64 decoder.
        System.Text.Encoding objEncoding = System.Text.Encoding.UTF8;

        // Try, Catch to rescue decrypting problem
        try
        {

            // Creating new Stream object
            fs = new FileStream(cestaInput, FileMode.Open, FileAccess.Read);

            //Creating a StreamReader object
            System.IO.TextReader sr = new StreamReader(fs, objEncoding);

            // Reading hashed string
            string hashedFileOfMainCallString = sr.ReadToEnd();

            // Closing FileStream
            fs.Close();

            // The file is closed before decrypting, so it is not held open during decryption.
            success = TryDecrypt(hashedFileOfMainCallString, out decryptedString);

        }
        catch
        {

            // If Error, return false
            if (fs != null)
            {
                fs.Close();
            }
        }

        // Function process stopped, return suceess
        return success;

    }

}
