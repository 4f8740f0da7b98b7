/*
 * Pairs a settable IEnumerator coroutine with a settable Unity AsyncOperation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LoadingAsyncObject
{
	public IEnumerator coroutine {get; set;}

	public AsyncOperation operation {get; set;}
}
