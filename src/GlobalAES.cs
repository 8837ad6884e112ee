/*
 * Encrypts and decrypts strings with Rijndael (AES) in CBC mode with PKCS7 padding, returning or
 * taking Base64 text. Both methods use the same fixed IV and take the key as a UTF-8 string, so a
 * value round-trips only when the same key is passed to both.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

public class GlobalAES
{

	/// <summary>
	/// Fixed IV shared by both methods; its UTF-8 bytes must be 16 long to match the 128-bit block
	/// size.
	/// </summary>
	private static string IV{
        get{
            return "L+\\~f4,Ir)b$=pkf";
            }
    }

    public static string AESEncrypt(string plainStr, string key)
    {
        // The key's UTF-8 bytes must be 16, 24 or 32 long, or CreateEncryptor throws.
        byte[] keyArray = UTF8Encoding.UTF8.GetBytes(key);
        byte[] ivArray = UTF8Encoding.UTF8.GetBytes(IV);

        byte[] toEncryptArray = Encoding.UTF8.GetBytes(plainStr);

        string returnStr = null;
        Rijndael rDel = Rijndael.Create();
        using (MemoryStream mStream = new MemoryStream())
        {
            using (CryptoStream cStream = new CryptoStream(mStream, rDel.CreateEncryptor(keyArray, ivArray), CryptoStreamMode.Write))
            {
                cStream.Write(toEncryptArray, 0, toEncryptArray.Length);
                cStream.FlushFinalBlock();
                // Read the buffer after FlushFinalBlock writes the padded last block and before
                // the CryptoStream's disposal closes the MemoryStream.
                returnStr = Convert.ToBase64String(mStream.ToArray());
            }
        }

        rDel.Clear();
        return returnStr;
    }

    public static string AESDecrypt(string encryptStr, string key)
    {
        byte[] keyArray = UTF8Encoding.UTF8.GetBytes(key);
        byte[] ivArray = UTF8Encoding.UTF8.GetBytes(IV);
        
        // Non-Base64 input throws FormatException here.
        byte[] toEncryptArray = Convert.FromBase64String(encryptStr);

        string returnStr = null;
        Rijndael rDel = Rijndael.Create();

        using (MemoryStream mStream = new MemoryStream())
        {
            using (CryptoStream cStream = new CryptoStream(mStream, rDel.CreateDecryptor(keyArray, ivArray), CryptoStreamMode.Write))
            {
                cStream.Write(toEncryptArray, 0, toEncryptArray.Length);
                // A wrong key or corrupted data usually fails the padding check here with
                // CryptographicException.
                cStream.FlushFinalBlock();
                returnStr = UTF8Encoding.UTF8.GetString(mStream.ToArray());
            }

        }
        rDel.Clear();
        return returnStr;
    }
}
