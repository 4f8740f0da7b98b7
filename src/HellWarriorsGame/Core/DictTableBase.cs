using System;
using System.Collections.Generic;

namespace HellWarriorsBase.Core
{
    // Base of every Dict table row: the db maps the columns id, name and descr here, and each
    // table's xxxStr setters parse their column with the splitters below.
    // Values are separated by "_", rows by "|", groups by ";". A null or empty column gives an empty collection.
    public class DictTableBase
    {
        public int id{get;set;}
        public string name{get;set;}
        public string descr{get;set;}

        private static readonly char[] VALUE_SEPARATOR = { '_' };
        private static readonly char[] ROW_SEPARATOR = { '|' };
        private static readonly char[] GROUP_SEPARATOR = { ';' };

        private static string[] Split(string str, char[] separator)
        {
            if (string.IsNullOrEmpty(str))
                return new string[0];
            return str.Split(separator, StringSplitOptions.RemoveEmptyEntries);
        }

        //"a_b_c" -> [a,b,c]
        protected static int[] Split1DStrToIntArray(string str)
        {
            return Array.ConvertAll(Split(str, VALUE_SEPARATOR), int.Parse);
        }

        //"a;b" with ";" -> ["a","b"]
        protected static string[] Split1DStr(string str, string separator)
        {
            if (string.IsNullOrEmpty(str))
                return new string[0];
            return str.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries);
        }

        //"k_v|k_v" -> {k:v,k:v}
        protected static Dictionary<int,int> Split1DStrToIntDict(string str)
        {
            var dict = new Dictionary<int,int>();
            foreach (var row in Split2DStrToIntArrayList(str))
                dict[row[0]] = row[1];
            return dict;
        }

        //"a_b|c_d_e" -> [[a,b],[c,d,e]]
        protected static List<int[]> Split2DStrToIntArrayList(string str)
        {
            var list = new List<int[]>();
            foreach (var row in Split(str, ROW_SEPARATOR))
                list.Add(Split1DStrToIntArray(row));
            return list;
        }

        //"k_a_b|k_c" -> {k:[a,b],k:[c]}
        protected static Dictionary<int,int[]> Split2DStrToIntArrayDict(string str)
        {
            var dict = new Dictionary<int,int[]>();
            foreach (var row in Split2DStrToIntArrayList(str))
            {
                var values = new int[row.Length - 1];
                Array.Copy(row, 1, values, 0, values.Length);
                dict[row[0]] = values;
            }
            return dict;
        }

        //"a_b|c_d;e_f" -> [[[a,b],[c,d]],[[e,f]]]
        protected static List<List<int[]>> Split3DStrToIntArrayList(string str)
        {
            var list = new List<List<int[]>>();
            foreach (var group in Split(str, GROUP_SEPARATOR))
                list.Add(Split2DStrToIntArrayList(group));
            return list;
        }
    }
}
