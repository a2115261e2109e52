/*
 * Hosts a coroutine started through Coroutiner, survives scene loads, and destroys its own
 * GameObject once the wrapped coroutine finishes.
 */
using UnityEngine;
using System.Collections;

public class CoroutinerInstance : MonoBehaviour
{
	void Awake()
	{
		DontDestroyOnLoad(this);
	}
	public Coroutine ProcessWork(IEnumerator iterationResult)
	{
		return StartCoroutine(DestroyWhenComplete(iterationResult));
	}
	
	public IEnumerator DestroyWhenComplete(IEnumerator iterationResult)
	{
		yield return StartCoroutine(iterationResult);
		Destroy(gameObject);
	}
}
