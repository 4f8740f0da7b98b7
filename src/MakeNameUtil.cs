/*
 * Builds a name from one random entry of each list, using Random.Range's exclusive upper bound; an
 * empty list contributes an empty string.
 */
using UnityEngine;

internal class MakeNameUtil
{
    public static string GetRandomName(string[] xingList, string[] mingList)
    {
        string sharename = string.Empty;
        if (xingList.Length > 0)
        {
            sharename = xingList[Random.Range(0, xingList.Length)];
        }
        string mingzi = string.Empty;
        if (mingList.Length > 0)
        {
            mingzi = mingList[Random.Range(0, mingList.Length)];
        }
        string tempname = sharename + mingzi;
        return tempname;
    }
}
