/*
 * Declares an empty public class with no fields, methods or behavior.
 */
using System.Net.NetworkInformation;
using UnityEngine;

public class AccountUtil
{
}
