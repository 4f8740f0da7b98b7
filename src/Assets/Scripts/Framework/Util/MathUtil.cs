/*
 * Static helpers: null-tolerant access to int-keyed dictionaries, joining int collections into
 * delimited strings, floor-style modulo and division for negative numbers, cutting a repeated
 * stretch out of a list, random colours within bounds, and short formatting of counts, byte sizes,
 * durations and currency codes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class MathUtil
{
    /// <summary>
    /// A null dictionary or a missing key returns default(T) instead of throwing.
    /// </summary>
    public static T GetFromDict<T>(IDictionary<int, T> tDict, int key)
    {
        if (tDict == null)
        {
            return default(T);
        }
        if (tDict.ContainsKey(key))
        {
            return tDict[key];
        }
        return default(T);
    }

    /// <summary>
    /// Inserts or overwrites; a null dictionary is ignored.
    /// </summary>
    public static void AddToDict<T>(IDictionary<int, T> tDict, int key, T value)
    {
        if (tDict == null)
            return;
        if (tDict.ContainsKey(key))
        {
            tDict[key] = value;
        }
        else
        {
            tDict.Add(key, value);
        }
    }

    /// <summary>
    /// Entries become "key_v1_v2" joined by ";", in dictionary enumeration order. For example,
    /// {1:[2,3], 4:[]} gives "1_2_3;4".
    /// </summary>
    public static string IntArrayDictToStr(IDictionary<int, int[]> dict)
    {
        if (dict == null)
        {
            return string.Empty;
        }
        var sb = new StringBuilder();

        foreach (var kv in dict)
        {
            if (sb.Length > 0) sb.Append(";");
            sb.Append(kv.Key);

            for (var i = 0; i < kv.Value.Length; i++)
            {
                sb.Append("_");
                sb.Append(kv.Value[i]);
            }
        }

        return sb.ToString();
    }

    /// <summary>
    /// 将int列表转成str以"_"分割
    /// </summary>
    /// <param name="intList"></param>
    /// <returns></returns>
    public static string IntListToStr(IList<int> intList)
    {
        if (intList == null)
        {
            return string.Empty;
        }
        var sb = new StringBuilder();
        for (var i = 0; i < intList.Count; i++)
        {
            // The separator goes before every item but the first; this works because every
            // appended int adds at least one character.
            if (sb.Length > 0) sb.Append("_");
            sb.Append(intList[i]);
        }
        return sb.ToString();
    }

    /// <summary>
    /// 将int数组转成str以"_"分割
    /// </summary>
    /// <param name="intArray"></param>
    /// <returns></returns>
    public static string IntArrayToStr(int[] intArray)
    {
        if (intArray == null)
        {
            return string.Empty;
        }
        var sb = new StringBuilder();
        for (var i = 0; i < intArray.Length; i++)
        {
            if (sb.Length > 0) sb.Append("_");
            sb.Append(intArray[i]);
        }
        return sb.ToString();
    }

    /// <summary>
    /// 将int数组转成str以interpunct分割
    /// </summary>
    /// <param name="intArray"></param>
    /// <param name="interpunct"></param>
    /// <returns></returns>
    public static string IntArrayToStr(int[] intArray, string interpunct)
    {
        if (intArray == null)
        {
            return string.Empty;
        }
        var sb = new StringBuilder();
        for (var i = 0; i < intArray.Length; i++)
        {
            if (sb.Length > 0) sb.Append(interpunct);
            sb.Append(intArray[i]);
        }
        return sb.ToString();
    }

    public static List<int> GetReverseOrder(List<int> list)
    {
        List<int> newList = new List<int>();
        for (int i = list.Count - 1; i >= 0; i--)
        {
            newList.Add(list[i]);
        }
        return newList;
    }

    /// <summary>
    /// 取模
    /// 可被当作±，计算未知
    /// </summary>
    public static int Mod(int a, int b)
    {
        if (a >= 0)
        {
            return a % b;
        }

        var n = Mathf.Abs(a) % b; // 取一个0~b-1的数
        return n != 0 ? b - n : n;
    }

    /// <summary>
    /// 除
    /// 可被当作向下取整，计算未知
    /// </summary>
    public static int Div(int a, int b)
    {
        if (a >= 0)
        {
            return a / b;
        }

        var n = -a / b + 1;
        return (a + n * b) / b - n;
    }

    /// <summary>
    /// 列表去除相邻重复的部分
    /// </summary>
    /// <param name="list"></param>
    public static void RemoveBetweenRepet(List<int> list)
    {
        var dict = new Dictionary<int, int>();
        for (var i = 0; i < list.Count; i++)
        {
            if (dict.ContainsKey(list[i]))
            {
                break;
            }
            dict.Add(list[i], i);
        }
        for (var i = list.Count - 1; i >= 0; i--)
        {
            if (dict.ContainsKey(list[i]))
            {
                list.RemoveRange(dict[list[i]], i - dict[list[i]]);
                return;
            }
        }
    }

    /// <summary>
    /// 获得随机指定范围R值，G值，B值范围内的颜色
    /// </summary>
    /// <param name="colorList"></param>
    /// <returns></returns>
    public static Color RandomColor(List<int[]> colorList)
    {
        var r = UnityEngine.Random.Range(colorList[0][0], colorList[1][0]) / 255f;
        var g = UnityEngine.Random.Range(colorList[0][1], colorList[1][1]) / 255f;
        var b = UnityEngine.Random.Range(colorList[0][2], colorList[1][2]) / 255f;
        return new Color(r, g, b);
    }

    /// <summary>
    /// 将value按千制转换，并以单位形式返回成字符
    /// </summary>
    /// <param name="number"></param>
    /// <returns></returns>
    public static string Simplify1000ToStr(long number)
    {
        if (number >= 1000000000)
        {
            return string.Format("{0}B", Math.Round(number / (decimal)1000000000, 2));
        }
        else if (number >= 1000000)
        {
            return string.Format("{0}M", Math.Round(number / (decimal)1000000, 2));
        }
        else if (number >= 1000)
        {
            return string.Format("{0}K", Math.Round(number / (decimal)1000, 2));
        }
        else
        {
            return string.Format("{0}", number);
        }
    }

    /// <summary>
    /// Uses binary units with one decimal place: 1572864 gives "1.5M". Anything under 1048576 is
    /// shown in K, so 512 gives "0.5K".
    /// </summary>
    public static string Simplify1024ToStr(long number)
    {
        if (number >= 1073741824)
        {
            return string.Format("{0}G", Math.Round(number / (decimal)1073741824, 1));
        }
        if (number >= 1048576)
        {
            return string.Format("{0}M", Math.Round(number / (decimal)1048576, 1));
        }
        return string.Format("{0}K", Math.Round(number / (decimal)1024, 1));
    }

    /// <summary>
    /// 将秒数转换成"小时:分钟:秒"的格式
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static string DoubleToCountDownStr(double time)
    {
        // TotalHours is truncated rather than wrapped, so 90061 seconds gives "25:1:1"; the fields
        // are not zero-padded.
        var totalSecond = TimeSpan.FromSeconds(time);
        return string.Format("{0}:{1}:{2}", (int)totalSecond.TotalHours, totalSecond.Minutes, totalSecond.Seconds);
    }

    public static string CurrencyToSymbol(string currencyType)
    {
        // Codes other than the three listed return an empty string.
        string result = string.Empty;
        switch (currencyType)
        {
            case "CNY":
                result = "¥";
                break;
            case "USD":
                result = "$";
                break;
            case "EUR":
                result = "€";
                break;
        }
        return result;
    }
}
