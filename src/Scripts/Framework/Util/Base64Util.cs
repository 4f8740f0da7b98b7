/*
 * Converts strings to and from Base64 with a chosen encoding, UTF-8 by default. Only the step
 * inside each try falls back to returning the input; GetBytes and FromBase64String sit outside it,
 * so null input or malformed Base64 throws.
 */
using UnityEngine;
using System;
using System.Text;  

public class Base64Util
{
    /// <summary>
    /// 字符串编码 Base64
    /// </summary>
    /// <param name="encode"></param>
    /// <param name="source"></param>
    /// <returns></returns>
    public static string EncodeBase64(Encoding encode, string source)
    {
        string result = string.Empty;
        byte[] bytes = encode.GetBytes(source);
        try
        {
            result = Convert.ToBase64String(bytes);
        }
        catch
        {
            result = source;
        }
        return result;
    }

    public static string EncodeBase64(string source)
    {
        return EncodeBase64(Encoding.UTF8, source);
    }

    /// <summary>
    /// 字符串解码 Base64
    /// </summary>
    /// <param name="encode"></param>
    /// <param name="result"></param>
    /// <returns></returns>
    public static string DecodeBase64(Encoding encode, string result)
    {
        string decode = string.Empty;
        // Malformed Base64 throws FormatException here, before the try is entered.
        byte[] bytes = Convert.FromBase64String(result);
        try
        {
            decode = encode.GetString(bytes);
        }
        catch
        {
            decode = result;
        }
        return decode;
    }

    public static string DecodeBase64(string result)
    {
        return DecodeBase64(Encoding.UTF8, result);
    }
}
