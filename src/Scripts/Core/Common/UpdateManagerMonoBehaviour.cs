/*
 * Declares an empty MonoBehaviour, plus a holder of counts, long sizes and the current WWW request
 * that has no logic of its own.
 */
using UnityEngine;

public class UpdateManagerMonoBehaviour : MonoBehaviour
{
}


public class UpdateData
{
    public int allCount { get; set; }
    public int curNumber { get; set; }
    public WWW curWww { get; set; }
    public long curSize { get; set; }
    public long allSize { get; set; }
    public long completedSize { get; set; }
}
