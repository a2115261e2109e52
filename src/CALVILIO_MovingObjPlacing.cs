/*
 * Spawns the street's moving vehicles. MovingObjInstantiating must run first: it clones the four
 * vehicle prefabs once at (300,-100,300), and MovObjPlaceAtRuntime clones those templates again,
 * one per data entry, into the shared MovObjList. MovObjDestruction destroys every clone and
 * empties the list, so the next placing starts again from index 0.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
public class CALVILIO_MovingObjPlacing : MonoBehaviour {

	public static GameObject prefab =null;
	public static GameObject Car_Taxi=null;
	public static GameObject Car_Cop=null;
	public static GameObject Car_FoodVan=null;
	public static GameObject Car_IceVan=null;
	public static List<GameObject> MovObjList = new List<GameObject>() ;
	
	public static void MovingObjInstantiating()
	{
		Vector3 pos = new Vector3(300,-100,300);
		Car_Taxi = UnityEngine.Object.Instantiate(Resources.Load("Objects/Car_Taxi"), pos, Quaternion.identity) as GameObject;
		Car_Cop = UnityEngine.Object.Instantiate(Resources.Load("Objects/Car_Cop"), pos, Quaternion.identity) as GameObject;
		Car_FoodVan = UnityEngine.Object.Instantiate(Resources.Load("Objects/Car_FoodVan"), pos, Quaternion.identity) as GameObject;
		Car_IceVan = UnityEngine.Object.Instantiate(Resources.Load("Objects/Car_IceVan"), pos, Quaternion.identity) as GameObject;
	}
	/// <summary>
	/// Each entry is placed at its VehicleAnimPoint, turned about the vertical axis by objRot.z,
	/// named by its objID and given the dynamic-object tag and collision layer.
	/// </summary>
	public static void MovObjPlaceAtRuntime(ref List<CALVILIO_ObjInfo> objData)
	{
		
		for(int nMovObjInstantiate = 0; nMovObjInstantiate < objData.Count; nMovObjInstantiate++)
		{
			// prefab is a static field that is not reset for each entry, so an objID other than
			// 400–403 gets the previous entry's vehicle.
			switch (objData[nMovObjInstantiate].objID)
			{
			case 400: //Cop 
				prefab = Car_Cop;
				break;
			case 401: //FoodVan
				prefab = Car_FoodVan;
				break;
			case 402: // Taxi
				prefab = Car_Taxi;
				break;
			case 403: //IceCreamVan
				prefab = Car_IceVan;
				break;
			}
			
			// With MovObjList emptied beforehand, inserting at nMovObjInstantiate appends, so the
			// list index matches the objData index.
			MovObjList.Insert(nMovObjInstantiate,(GameObject)Instantiate(prefab,new Vector3(objData[nMovObjInstantiate].VehicleAnimPoint.x,objData[nMovObjInstantiate].VehicleAnimPoint.y,objData[nMovObjInstantiate].VehicleAnimPoint.z),Quaternion.Euler(0,objData[nMovObjInstantiate].objRot.z,0)));
			// Sound is added only when the hero's nSound is 0: a fully 3D source with linear
			// fall-off between 4 and 6 units that plays its clip once at spawn.
			if(CALVILIO_GameView.pHero.nSound == 0)
			{
				
				
				MovObjList[nMovObjInstantiate].AddComponent<AudioSource>();
				switch (objData[nMovObjInstantiate].objID)
				{
				case 400: //Cop 
					MovObjList[nMovObjInstantiate].GetComponent<AudioSource>().clip=	CALVILIO_GameView.pHero._AudioClips[20];
					break;
				case 401: //FoodVan
				case 402: // Taxi
					MovObjList[nMovObjInstantiate].GetComponent<AudioSource>().clip=	CALVILIO_GameView.pHero._AudioClips[17];
					break;
				case 403: //IceCreamVan
					MovObjList[nMovObjInstantiate].GetComponent<AudioSource>().clip=	CALVILIO_GameView.pHero._AudioClips[19];
					break;
				}
				
				MovObjList[nMovObjInstantiate].GetComponent<AudioSource>().rolloffMode = AudioRolloffMode.Linear;
				MovObjList[nMovObjInstantiate].GetComponent<AudioSource>().spatialBlend = 1f;
				MovObjList[nMovObjInstantiate].GetComponent<AudioSource>().minDistance = 4;
				MovObjList[nMovObjInstantiate].GetComponent<AudioSource>().maxDistance = 6;
				MovObjList[nMovObjInstantiate].GetComponent<AudioSource>().volume = 0.6f;
				MovObjList[nMovObjInstantiate].GetComponent<AudioSource>().loop =false;
				MovObjList[nMovObjInstantiate].GetComponent<AudioSource>().Play();
		
			}
			MovObjList[nMovObjInstantiate].name = objData[nMovObjInstantiate].objID.ToString();
			MovObjList[nMovObjInstantiate].tag =CALVILIO_Constants.Tag_DynamicObj;
			MovObjList[nMovObjInstantiate].layer = LayerMask.NameToLayer(CALVILIO_Constants.layer_CollisionCheck);
			
		}
	}
	
	/// <summary>
	/// Destroy takes effect at the end of the frame, but the list is cleared at once.
	/// </summary>
	public static void MovObjDestruction()
	{
		foreach (GameObject g in MovObjList)
		{
			UnityEngine.Object.Destroy(g);
		}
		MovObjList.Clear();
	}
	
}
