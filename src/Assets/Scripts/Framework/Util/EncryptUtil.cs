/*
 * Each overload XORs its value with ENCRYPT_KEY, so applying the same call twice returns the
 * input; one method both encodes and decodes. Because the key is a single byte, the short and int
 * overloads change only the low eight bits.
 */
using UnityEngine;

public class EncryptUtil {

    public static byte ENCRYPT_KEY = 0x33;

    /// <summary>
    /// 字节加解密
    /// </summary>
    public static byte EncryptDecrypt(byte number)
    {
        number = (byte)(number^ENCRYPT_KEY);
        return number;
    }

    /// <summary>
    /// 短整形加解密
    /// </summary>
    /// <param name="number"></param>
    /// <returns></returns>
    public static short EncryptDecrypt(short number)
    {
        number = (short)(number ^ ENCRYPT_KEY);
        return number;
    }

    /// <summary>
    /// 整形加解密
    /// </summary>
    public static int EncryptDecrypt(int number)
    {
        number = (int)(number ^ ENCRYPT_KEY);
        return number;
    }
}
