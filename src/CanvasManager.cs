/*
 * Keeps a static registry of canvas GameObjects, indexed by the order they were added, for lookup,
 * activation and state checks. An index out of range logs an error and gives null or false instead
 * of throwing.
 */
using System;

using UnityEngine;
using System.Collections.Generic;

public static class CanvasManager 
{
	private static bool isDebugEnabled = true;
	private static List<GameObject> canvasList;
	
	public static void addCanvas(GameObject canvasObj)
	{
		if(canvasList == null)
		{
			// The list is created only here, so the other methods need addCanvas to have run
			// first, since they read canvasList.Count.
			canvasList =  new List<GameObject>();
		}
		if(canvasObj != null)
		{
			canvasList.Add(canvasObj);
		}
		else
		{
			if(isDebugEnabled)
			{
				Debug.LogError("#### Canvas Object Empty Error ####");
			}
		}
	}
	
	public static GameObject getCanvas(int canvasObjEnum)
	{
		if(canvasObjEnum < canvasList.Count && canvasObjEnum >= 0)
		{
			return canvasList[canvasObjEnum];
		}
		else
		{
			if(isDebugEnabled)
			{
				Debug.LogError("#### Canvas Invalid Enum ####");
			}
		}
		return null;
	}
	
	public static void enableCanvas(int canvasObjEnum,bool val)
	{
		if(canvasObjEnum < canvasList.Count && canvasObjEnum >= 0)
		{
			if(val)
			{
				canvasList[canvasObjEnum].SetActive(true);
			}
			else
			{
				canvasList[canvasObjEnum].SetActive(false);
			}
		}
		else
		{
			if(isDebugEnabled)
			{
				Debug.LogError("#### Canvas Object Empty Error ####");
			}
		}
	}
	
	public static bool isCanvasEnabled(int canvasObjEnum)
	{
		if(canvasObjEnum < canvasList.Count && canvasObjEnum >= 0)
		{
			// activeInHierarchy is false while any parent is inactive, even if this canvas itself
			// is set active.
			return canvasList[canvasObjEnum].activeInHierarchy;
		}
		else
		{
			if(isDebugEnabled)
			{
				Debug.LogError("#### Canvas Invalid Enum ####");
			}
		}
		return false;
	}
}
