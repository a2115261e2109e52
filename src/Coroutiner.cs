/*
 * Runs a coroutine without a MonoBehaviour by creating a new host GameObject for each call, which
 * removes itself when the coroutine ends.
 */
using UnityEngine;
using System.Collections;

public class Coroutiner
{

	public static Coroutine StartCoroutine(IEnumerator iterationResult)
	{
		GameObject coroutinerHolder = new GameObject("Coroutiner");
		var coroutiner = coroutinerHolder.AddComponent(typeof(CoroutinerInstance)) as CoroutinerInstance;
		return coroutiner.ProcessWork(iterationResult);
	}
}
