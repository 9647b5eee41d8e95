/*
 * Converts strings to and from Base64 text with TripleDES in ECB mode. The key is the MD5 hash of
 * a passphrase read from StringResources. Encrypt goes UTF-8 bytes, then encryptor, then Base64,
 * and Decrypt reverses those steps. Both build the key the same way on every call, so each can
 * read the other's output. ToCharCodeString is separate: it joins the decimal codes of a string's
 * characters.
 */
using System;

internal sealed class StringCipher
{
    #region CryptHelper

    /// <summary>
    /// Read once when the class is first used; MD5 turns it into the 16-byte key that both methods
    /// assign to TripleDES.
    /// </summary>
    private static readonly string CryptPassPhrase = StringResources.hic(-1775997629);

    /// <summary>Decrypts the specified STR.</summary>
    /// <param name="str">The string that will get decrypted.</param>
    /// <returns>Decrypted new string.</returns>
    public static string Decrypt(string str)
    {
        string functionReturnValue = null;
        byte[] xBuff = null;
        try
        {
            // Null, non-Base64 or undecryptable input all end in the catch, so callers get an
            // empty string instead of an exception.
            xBuff = Convert.FromBase64String(str);
            byte[] bKey = new System.Security.Cryptography.MD5CryptoServiceProvider().ComputeHash(System.Text.Encoding.UTF8.GetBytes(CryptPassPhrase));
            System.Security.Cryptography.TripleDESCryptoServiceProvider des = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
            des.Key = bKey;
            des.Mode = System.Security.Cryptography.CipherMode.ECB;
            functionReturnValue = System.Text.Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(xBuff, 0, xBuff.Length));
        }
        catch (Exception)
        {
            functionReturnValue = string.Empty;
        }
        return functionReturnValue;
    }

    /// <summary>Encrypts the specified STR.</summary>
    /// <param name="str">The string that will get encrypted.</param>
    /// <returns>Encrypted new string.</returns>
    public static string Encrypt(string str)
    {
        byte[] xBuff = null;
        string sTxt = null;

        try
        {
            // A null argument makes GetBytes throw, and that exception, like any other here,
            // reaches the caller.
            xBuff = System.Text.Encoding.UTF8.GetBytes(str);
            byte[] bKey = new System.Security.Cryptography.MD5CryptoServiceProvider().ComputeHash(System.Text.Encoding.UTF8.GetBytes(CryptPassPhrase));
            System.Security.Cryptography.TripleDESCryptoServiceProvider des = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
            des.Key = bKey;
            des.Mode = System.Security.Cryptography.CipherMode.ECB;
            // The default PKCS7 padding rounds up to 8-byte blocks, so a 5-byte input gives 8
            // cipher bytes and 12 Base64 characters.
            sTxt = Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(xBuff, 0, xBuff.Length));
        }
        catch (Exception)
        {
            throw;
        }

        return sTxt;
    }

    public static string ToCharCodeString(string model)
    {
        string instance = string.Empty;
        // Null and empty input both give an empty string.
        if (string.IsNullOrEmpty(model))
        {
            return instance;
        }

        foreach (var chr in model)
        {
            // Codes are appended with no separator, so "AB" becomes "6566" and the output length
            // varies per character.
            instance += Convert.ToInt32(chr);
        }

        return instance;
    }

    #endregion
}
