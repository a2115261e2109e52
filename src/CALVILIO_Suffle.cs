using System.Collections.Generic;
using UnityEngine;

public class CALVILIO_Suffle
{
	/// <summary>
	/// Shuffles the list in place (Fisher-Yates), every order equally likely.
	/// </summary>
	public static void Shuffle<T>(List<T> pList)
	{
		for (int i = pList.Count - 1; i > 0; i--)
		{
			int j = Random.Range(0, i + 1);
			T pTmp = pList[i];
			pList[i] = pList[j];
			pList[j] = pTmp;
		}
	}
}
