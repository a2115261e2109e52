using UnityEngine;
using System.Collections.Generic;
using System.Linq;

/*
 * Spawns the street's dynamic objects, coins, mission items, letters and special powers from the CALVILIO_Objects tables
 */
public class CALVILIO_ObjPlacing : MonoBehaviour {

	public static GameObject Throw_Bottle, Throw_BottleCrackAnim, EndWall, BB_DestinationArea, Bag, Suitcase, Coin, Diamond, Glow;
	public static GameObject coll_Hat, coll_Cooler, coll_Ring, coll_Chain, coll_Necklace, coll_Necklace1, coll_Necklace2;
	public static GameObject Anim_coin, Anim_coin_2x, Anim_coin_3x;
	public static GameObject[] Letters = new GameObject[26];
	public static int[] Alphabetics = Enumerable.Range('a', 26).ToArray();	//letter codes, indexed by a letter item's objID
	public static int nCoinTextureType = 1;									//1, 2 or 3 times coins
	public static Dictionary<int, GameObject> ObjPrefabs = new Dictionary<int, GameObject>();	//by objID of the data rows

	public static List<GameObject> dynObjList = new List<GameObject>();
	public static List<GameObject> Coin_PlacingList = new List<GameObject>();
	public static List<GameObject> missionObjInstanceList = new List<GameObject>();
	public static List<GameObject> splPowersInstanceList = new List<GameObject>();
	public static List<GameObject> glowObjList = new List<GameObject>();
	static Dictionary<CALVILIO_ObjInfo, GameObject> letterObjs = new Dictionary<CALVILIO_ObjInfo, GameObject>();

	static GameObject load(string name)
	{
		return (GameObject)Resources.Load("Objects/" + name, typeof(GameObject));
	}

	public static void objInstantiating()
	{
		Throw_Bottle = load("Bottle");
		Throw_BottleCrackAnim = load("BottleCrack");
		EndWall = load("EndWall");
		BB_DestinationArea = load("BB_DestinationArea");
		Bag = load("Bag");
		Suitcase = load("Suitcase");
		Coin = load("Coin");
		Diamond = load("Diamond");
		Glow = load("Glow");
		coll_Hat = load("Coll_Hat");
		coll_Cooler = load("Coll_Cooler");
		coll_Ring = load("Coll_Ring");
		coll_Chain = load("Coll_Chain");
		coll_Necklace = load("Coll_Necklace");
		coll_Necklace1 = load("Coll_Necklace1");
		coll_Necklace2 = load("Coll_Necklace2");
		Anim_coin = load("Coin_Anim");
		Anim_coin_2x = load("Coin_Anim_2x");
		Anim_coin_3x = load("Coin_Anim_3x");
		for (int i = 0; i < Letters.Length; i++)
		{
			Letters[i] = (GameObject)Resources.Load(CALVILIO_Constants.Path_Alphabetics + (char)Alphabetics[i], typeof(GameObject));
		}
		// Every non-static data row (dynamic objects, energy items, vehicles, special powers): field 1 id, field 3 prefab name
		for (int i = 0; i < CALVILIO_FileReading.nobjLen; i++)
		{
			if (!CALVILIO_FileReading.data[i].StartsWith("0"))
			{
				string[] d = CALVILIO_FileReading.data[i].Split('~');
				ObjPrefabs[int.Parse(d[1])] = load(d[3]);
			}
		}
	}

	// Instances stand on the entry's street position (raised by fUp), turned to its heading, named for the hero's collision handling
	static GameObject placeObj(GameObject prefab, CALVILIO_ObjInfo p, float fUp, string sName, string sTag, List<GameObject> list)
	{
		GameObject g = (GameObject)Instantiate(prefab, new Vector3(p.ObjPos.x, p.ObjPos.y + fUp, p.ObjPos.z), Quaternion.Euler(0, p.objRot.z, 0));
		g.name = sName;
		if (sTag != null)
		{
			g.tag = sTag;
		}
		g.layer = LayerMask.NameToLayer(CALVILIO_Constants.layer_CollisionCheck);
		// Items get a box to be picked up by (trigger) or to hit the robber with; obstacles one over their height span above the
		// street (what a jump clears), which the hero's collision code meets
		if (g.GetComponent<BoxCollider>() == null)
		{
			BoxCollider pBox = g.AddComponent<BoxCollider>();
			pBox.size = new Vector3(p.fLength, p.fLength, p.fWidth);
			pBox.isTrigger = sTag != null;
			if (sTag == CALVILIO_Constants.Tag_DynamicObj)
			{
				pBox.center = new Vector3(0f, p.fHeight1 + p.fHeight / 2f, 0f);
				pBox.size = new Vector3(p.fLength, p.fHeight, p.fWidth);
			}
		}
		list.Add(g);
		return g;
	}

	static void destroyAll(List<GameObject> list)
	{
		foreach (GameObject g in list)
		{
			Destroy(g);
		}
		list.Clear();
	}

	/// <summary>
	/// Must follow objDestruction, so the list index is the dynObjList index; the object still in the hero's hand gets its new index.
	/// </summary>
	public static void objPlaceAtRuntime(ref List<CALVILIO_ObjInfo> objData)
	{
		for (int i = 0; i < objData.Count; i++)
		{
			CALVILIO_ObjInfo p = objData[i];
			string sTag = CALVILIO_Constants.Tag_DynamicObj;
			if (p.objType == 4 || p.objType == 6)
			{
				sTag = null;	//kicked or picked, the hero does not crash on it
			}
			else if (p.objType == 7 || p.objType == 8)
			{
				sTag = p.objType == 7 ? CALVILIO_Constants.Tag_Coin : CALVILIO_Constants.Tag_EnergyItem;
			}
			placeObj(ObjPrefabs[p.objID], p, 0f, p.objID.ToString(), sTag, dynObjList);
			if (p.objType == 6 && CALVILIO_Hero.bThrwObjPicked && p.ObjPos == CALVILIO_Objects.ThrowObj_Placed_Pos)
			{
				CALVILIO_Objects.PickedObj_InstanceID = dynObjList.Count - 1;
			}
		}
	}

	public static void objDestruction()
	{
		// a kicked or thrown object flies on to the robber; destroyUnwantedGameobjects clears it by its tag
		dynObjList.RemoveAll(g => g != null && (g.CompareTag(CALVILIO_Constants.Tag_KickObj) || g.CompareTag(CALVILIO_Constants.Tag_ThrowObj)));
		destroyAll(dynObjList);
		CALVILIO_Objects.kickObj_InstanceID = -1;
		CALVILIO_Objects.PickedObj_InstanceID = -1;
	}

	public static void Coin_Placing(ref List<CALVILIO_ObjInfo> objData)
	{
		for (int i = 0; i < objData.Count; i++)
		{
			setCoinTexture(placeObj(Coin, objData[i], objData[i].fHeight, "Coin", CALVILIO_Constants.Tag_Coin, Coin_PlacingList));
		}
	}

	public static void Coin_Destruction()
	{
		destroyAll(Coin_PlacingList);
	}

	public static void Rotation_Coin()
	{
		addRotation(Coin_PlacingList);
	}

	static void addRotation(List<GameObject> list)
	{
		foreach (GameObject g in list)
		{
			if (g != null && g.GetComponent<CALVILIO_CoinRotation>() == null)
			{
				g.AddComponent<CALVILIO_CoinRotation>();
			}
		}
	}

	/// <summary>
	/// Collection items in CollectionItemTypes order: a single collection (mission type 0) places its mission's item, also where the
	/// coin pattern laid the entries (objID 0); a multiple collection places each entry's objID. They stand at their placing height
	/// (fHeight1; the callers pass the collider height in fHeight). Coins are tagged as coins, the others by their numeric name.
	/// </summary>
	public static void CollectionItemPlacing(ref List<CALVILIO_ObjInfo> objData)
	{
		GameObject[] pItems = { Coin, Diamond, coll_Chain, coll_Ring, coll_Hat, coll_Cooler, coll_Necklace, coll_Necklace1, coll_Necklace2 };
		CALVILIO_Missions pMission = CALVILIO_GameView.pHero.pMissionData;
		for (int i = 0; i < objData.Count; i++)
		{
			CALVILIO_ObjInfo p = objData[i];
			int nItem = pMission.nMissionType == 0 ? pMission.nCollectionInnerItemType : p.objID;
			bool bCoin = nItem == (int)CollectionItemTypes.Coins;
			GameObject g = placeObj(pItems[nItem], p, p.fHeight1, nItem.ToString(), bCoin ? CALVILIO_Constants.Tag_Coin : CALVILIO_Constants.Tag_CollectionObj, missionObjInstanceList);
			if (bCoin)
			{
				setCoinTexture(g);
			}
		}
	}

	public static void Rotate_CollectionItems_Coins()
	{
		addRotation(missionObjInstanceList);
	}

	public static void collectionItemsDestruction()
	{
		destroyAll(missionObjInstanceList);
		letterObjs.Clear();
	}

	/// <summary>
	/// Letters are placed once per entry: a collected letter keeps its entry, so it must not come back; letters whose entry is gone are removed.
	/// </summary>
	public static void wordPlacing(ref List<CALVILIO_ObjInfo> objData)
	{
		foreach (CALVILIO_ObjInfo p in letterObjs.Keys.ToList())
		{
			if (!objData.Contains(p))
			{
				Destroy(letterObjs[p]);
				letterObjs.Remove(p);
			}
		}
		foreach (CALVILIO_ObjInfo p in objData)
		{
			if (!letterObjs.ContainsKey(p) && p.objID >= 0 && p.objID < Alphabetics.Length)
			{
				letterObjs.Add(p, placeObj(Letters[p.objID], p, p.fHeight, ((char)Alphabetics[p.objID]).ToString(), CALVILIO_Constants.Tag_Letter, missionObjInstanceList));
			}
		}
	}

	/// <summary>
	/// Replaces every power on the street with the given list; the traps (bomb 905, failing gate 906) get a glow under them.
	/// </summary>
	public static void splPowersPlacing(ref List<CALVILIO_ObjInfo> objData)
	{
		splPowersobjDestruction();
		glowObjDestruction();
		for (int i = 0; i < objData.Count; i++)
		{
			CALVILIO_ObjInfo p = objData[i];
			GameObject g = placeObj(ObjPrefabs[p.objID], p, p.fHeight, p.objID.ToString(), CALVILIO_Constants.Tag_SplPowers, splPowersInstanceList);
			if (g.GetComponent<CALVILIO_ObjBouncing>() == null)
			{
				g.AddComponent<CALVILIO_ObjBouncing>();
			}
			if (p.objID == 905 || p.objID == 906)
			{
				placeObj(Glow, p, 0f, "Glow", CALVILIO_Constants.Tag_Glow, glowObjList);
			}
		}
	}

	public static void splPowersobjDestruction()
	{
		destroyAll(splPowersInstanceList);
	}

	public static void glowObjDestruction()
	{
		destroyAll(glowObjList);
	}

	public static void destroy_GlowObjBased_GivenPos(Vector3 pos)
	{
		for (int i = glowObjList.Count - 1; i >= 0; i--)
		{
			if (glowObjList[i].transform.position.x == pos.x && glowObjList[i].transform.position.z == pos.z)
			{
				Destroy(glowObjList[i]);
				glowObjList.RemoveAt(i);
			}
		}
	}

	/// <summary>
	/// Gives the coins on the street the 1x, 2x or 3x texture the hero loaded.
	/// </summary>
	public static void Change_CoinTexture(int nType)
	{
		nCoinTextureType = nType;
		foreach (GameObject g in Coin_PlacingList)
		{
			setCoinTexture(g);
		}
		foreach (GameObject g in missionObjInstanceList)
		{
			if (g != null && g.CompareTag(CALVILIO_Constants.Tag_Coin))
			{
				setCoinTexture(g);
			}
		}
	}

	static void setCoinTexture(GameObject g)
	{
		MeshRenderer r = g.GetComponentInChildren<MeshRenderer>();
		if (r != null)
		{
			r.material.mainTexture = nCoinTextureType == 3 ? CALVILIO_Hero.CoinBlue_3X : (nCoinTextureType == 2 ? CALVILIO_Hero.CoinOrange_2X : CALVILIO_Hero.CoinYellow);
		}
	}
}
