/*
 * Hashes a string's UTF-8 bytes with MD5 and returns the 16-byte digest as 32 lowercase hex
 * characters.
 */
using System;
using System.Security.Cryptography;
using System.Text;

public class MD5SignAlgorithm
{
    //字符串的MD5值(32位小写)
    public static string GetMD5String(string str)
    {
        MD5 md5 = MD5.Create();
        byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < hash.Length; i++)
        {
            // "x2" pads each byte to two digits, e.g. 10 becomes "0a".
            sb.Append(hash[i].ToString("x2"));
        }
        return sb.ToString();
    }
}
