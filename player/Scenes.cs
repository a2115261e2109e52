using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
	// The two scenes, built as the objects the scripts look up by tag or name, with the game's components where the scene had them.
	public class Scenes
	{
		readonly System.Reflection.Assembly pGame;
		public Scenes(System.Reflection.Assembly pGameScripts) { pGame = pGameScripts; }
		Component Add(GameObject g, string strType) => g.AddComponent(pGame.GetType(strType));

		// scene 0: the loading screen
		public void Loading()
		{
			GameObject pCam = new GameObject("Loading Camera", typeof(Camera));
			Add(pCam, "LoadingScreen");
		}

		// street paths: corner points (x z) in waypoint order, path NN in row NN (street layout of scene 1); path 25 starts with a short step, the robbing scene's runners join it at its second waypoint;
		// path 29 starts at its joint with 3 and 14 and ends heading straight into path 13; the two are long enough for level 4's tiring robber to be caught on them
		// (CALVILIO_Hero.LevelUpAndMissionChecks.cs, mission 3); path 2 loops south of 29 between the same joints
		static readonly string[] Streets = {
			"2 76 36 76", "39 76 74.5 76 74.5 40.5", "37.5 111.5 37.5 80 74.5 80 74.5 111.5", "76 113 78.5 113 78.5 39 76 39",
			"-38 39 -42 39 -42 -35 -38 -35", "39 -35 44.5 -35 44.5 2 39 2", "-35 76 -1 76", "37.5 74.5 37.5 70.5 0.5 70.5 0.5 74.5",
			"36 -35 2 -35", "-1 -35 -35 -35", "0.5 37.5 0.5 3.5", "2 2 7.5 2 7.5 39 2 39",
			"-1 2 -35 2", "2 113 36 113", "74.5 114.5 74.5 120 0.5 120 0.5 114.5", "-36.5 114.5 -36.5 117 37.5 117 37.5 114.5",
			"-36.5 111.5 -36.5 77.5", "0.5 40.5 0.5 46 -36.5 46 -36.5 40.5", "37.5 0.5 37.5 -2 -36.5 -2 -36.5 0.5", "-35 39 -31 39 -31 113 -35 113",
			"73 39 37.5 39 37.5 3.5", "37.5 -33.5 37.5 -31 -36.5 -31 -36.5 -33.5", "0.5 77.5 0.5 111.5", "0.5 -33.5 0.5 0.5",
			"-38 76 -40.5 76 -40.5 2 -38 2", "0.5 -70.5 0.5 -69.5 0.5 -36.5", "37.5 -36.5 37.5 -72 2 -72", "-36.5 -36.5 -36.5 -72 -1 -72",
			"0.5 -52 0.5 -70.146", "73 113 70 113 70 90 42 90 42 113 39 113" };
		static readonly string[] Joints = {
			"00_06_07_22 0.5 76", "00_01_07 37.5 76", "01_03_20 74.5 39", "02_13_15_29 37.5 113", "02_03_14_29 74.5 113", "04_17_19 -36.5 39",
			"04_09_21_27 -36.5 -35", "05_08_21_26 37.5 -35", "05_18_20 37.5 2", "06_16_24 -36.5 76", "08_09_23_25 0.5 -35", "10_11_17 0.5 39",
			"10_11_12 0.5 2", "12_18_24 -36.5 2", "13_14_22 0.5 113", "15_16_19 -36.5 113", "25_26_27 0.5 -72" };

		static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

		// scene 1: the game
		public void Street()
		{
			GameObject pCam = new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" };
			Add(pCam, "CALVILIO_CamControl");
			GameObject pLucky = new GameObject("Luckywheel");
			new GameObject("Luckywheel_Cam", typeof(Camera)).transform.SetParent(pLucky.transform);
			GameObject pWheel = new GameObject("Wheel");
			pWheel.transform.SetParent(pLucky.transform);
			Add(pWheel, "CALVILIO_LuckyWheel");

			// the street: Terrian with its street_NN and Joint_* objects, and the SWS paths in index order
			Transform pTerrian = new GameObject("Terrian").transform;
			// the street's ground, which kicked and thrown objects land and slide on; on the Ignore Raycast layer, as the map's taps pass it
			BoxCollider pGround = pTerrian.gameObject.AddComponent<BoxCollider>();
			pGround.center = new Vector3(18, -0.5f, 24);
			pGround.size = new Vector3(130, 1, 200);
			pTerrian.gameObject.layer = 2;
			foreach (string sJoint in Joints)
			{
				string[] p = sJoint.Split(' ');
				Child(pTerrian, "Joint_" + p[0], new Vector3(F(p[1]), 0, F(p[2])));
			}
			SWS.WaypointManager.Paths.Clear();
			for (int i = 0; i < Streets.Length; i++)
			{
				string[] p = Streets[i].Split(' ');
				string sName = "Path_" + i.ToString("00") + "_2_2_" + (p.Length == 4 ? 1 : 0);
				GameObject pPath = new GameObject(sName);
				SWS.PathManager pManager = pPath.AddComponent<SWS.PathManager>();
				var pPoints = new System.Collections.Generic.List<Transform>();
				Vector3 vPrev = new Vector3(F(p[0]), 0, F(p[1]));
				pPoints.Add(Child(pPath.transform, "Waypoint 0", vPrev));
				for (int k = 2; k < p.Length; k += 2)
				{
					Vector3 vNext = new Vector3(F(p[k]), 0, F(p[k + 1]));
					int nSteps = Mathf.CeilToInt(Vector3.Distance(vPrev, vNext) / 4f - 1e-4f);
					for (int s = 1; s <= nSteps; s++)
						pPoints.Add(Child(pPath.transform, "Waypoint " + pPoints.Count, Vector3.Lerp(vPrev, vNext, (float)s / nSteps)));
					vPrev = vNext;
				}
				pManager.waypoints = pPoints.ToArray();
				SWS.WaypointManager.Paths.Add(sName, pManager);
				if (i != 28)
					Child(pTerrian, "street_" + i.ToString("00"), (pPoints[0].position + vPrev) / 2);
			}

			// the pause button canvas: its button calls ButtonEventsCanvas.PauseButtonEvent, as wired in the prefab
			EngineHost.PrefabBuilders["CanvasPrefabs/PauseButtonCanvas"] = g =>
			{
				Component pEvents = Add(g, "ButtonEventsCanvas");
				g.transform.Find("PauseBtn").GetComponent<Button>().onClick.AddListener((UnityEngine.Events.UnityAction)Delegate.CreateDelegate(typeof(UnityEngine.Events.UnityAction), pEvents, "PauseButtonEvent"));
			};

			// a map level button: a standing mesh (local z up once the map turns it upright) with two materials (mission icon, base) and a collider the map's taps are cast at
			EngineHost.PrefabBuilders["Objects/Map/map_level_btn"] = g =>
			{
				g.AddComponent<MeshRenderer>().materials = new Material[2];
				BoxCollider pBox = g.AddComponent<BoxCollider>();
				pBox.center = new Vector3(0, 0, 0.3f);
				pBox.size = new Vector3(0.6f, 0.6f, 0.6f);
			};

			// the resume countdown's canvas runs its 3-2-1 (CountDownAnimation), as in the prefab
			EngineHost.PrefabBuilders["CanvasPrefabs/CountDownCanvas"] = g => Add(g, "CountDownAnimation");

			// the robbers' prefabs carry their tags (AIPlayerN), which CALVILIO_AIPlayer looks them up by
			for (int i = 0; i < 10; i++)
			{
				string strTag = "AIPlayer" + i;
				EngineHost.PrefabBuilders["AIPlayer/low/" + strTag] = g =>
				{
					g.tag = strTag;
					// the rig's hands (the bag's wrist anchor hangs on the left, a surprise thrower's bottle in the right) and head, looked
					// up by name, each under its own character
					g.transform.Find("Body/hip/spine/chest/shoulder.L/upper_arm.L/forearm.L/hand.L");
					g.transform.Find("Body/hip/spine/chest/shoulder.R/upper_arm.R/forearm.R/hand.R");
					g.transform.Find("Body/hip/spine/chest/neck/head/head_end");
					// the box kicked and thrown objects hit the robber by (CALVILIO_AIPlayer.OnCollisionEnter)
					BoxCollider pBox = g.AddComponent<BoxCollider>();
					pBox.center = new Vector3(0, 0.25f, 0);
					pBox.size = new Vector3(0.3f, 0.5f, 0.3f);
				};
			}
			// the heroes' models: the rig's hip, chest and right thigh at their heights (the scripts hang the pickup triggers on chest and
			// thigh), and its wrists and head, looked up by name, each under its own hero
			for (int i = 0; i < 10; i++)
				EngineHost.PrefabBuilders["HeroMaterials/low/Hero_" + i] = g =>
				{
					foreach (string strBone in new[] { "shoulder.R/upper_arm.R/forearm.R/hand.R/hand.R_end", "shoulder.L/upper_arm.L/forearm.L/hand.L/hand.L_end", "neck/head/head_end" })
						g.transform.Find("Body/hip/spine/chest/" + strBone);
					Transform pHip = g.transform.Find("Body/hip");
					pHip.localPosition = new Vector3(0, 0.22f, 0);
					pHip.Find("spine").localPosition = pHip.Find("spine/chest").localPosition = new Vector3(0, 0.04f, 0);
					pHip.Find("thigh.R").localPosition = new Vector3(0.05f, 0, 0);
				};
			// the vehicles' models: a solid box the hero runs into (0.8 wide, 1 high, 2 long, as objDetails gives them)
			foreach (string strCar in new[] { "Car_Cop", "Car_FoodVan", "Car_Taxi", "Car_IceVan" })
				EngineHost.PrefabBuilders["Objects/" + strCar] = g =>
				{
					BoxCollider pBox = g.AddComponent<BoxCollider>();
					pBox.center = new Vector3(0, 0.5f, 0);
					pBox.size = new Vector3(0.8f, 1, 2);
				};
			// the heroine's models carry the right wrist that the bag is held by (looked up by name when a heroine replaces the last one)
			foreach (string strHeroine in new[] { "HeroMaterials/Girl", "HeroMaterials/Hero_0" })
				EngineHost.PrefabBuilders[strHeroine] = g => g.transform.Find("Body/hip/spine/chest/shoulder.R/upper_arm.R/forearm.R/hand.R/hand.R_end");
			// the animator controllers' states (AnimState values as the scripts set them) and the clips' events (EndOfAnimCheck values as its readers take them); the hero's jump and slide clips last 2 s;
			// the jump lifts the hip (and the triggers on the rig) by up to 0.5 over its first 0.45, so a jump taken 1.2 ahead of a hurdle (as the game's autopilot does) clears it
			RuntimeAnimatorController.Described["Controller/Hero"] = "Idle AnimState=0 loop; Running AnimState=1 0.7 loop; Jump AnimState=2 2 EndOfAnimCheck(2)@0.45 Body/hip:0.5@0.45; Sliding AnimState=3 2 EndOfAnimCheck(2)@0.55;"
				+ " Pick AnimState=4 EndOfAnimCheck(2)@1; Dying AnimState=5 1.5 EndOfAnimCheck(1)@1; RunToStop AnimState=7 EndOfAnimCheck(1)@1; PitFall AnimState=8 EndOfAnimCheck(1)@1;"
				+ " Kick AnimState=9 0.9 EndOfAnimCheck(2)@1; LeftLaneShift AnimState=10 0.3; RightLaneShift AnimState=11 0.3; Leftkick AnimState=12 0.9 EndOfAnimCheck(2)@1;"
				+ " Throw AnimState=13 0.8 EndOfAnimCheck(3)@0.6; Catching AnimState=16 loop; GameOverHit 1.2 EndOfAnimCheck(5)@0.5 EndOfAnimCheck(1)@1; LevelUp AnimState=18 loop; MissionSuccess AnimState=24 2 EndOfAnimCheck(1)@1;"
				+ " looser AnimState=31 2 EndOfAnimCheck(1)@1; FallBack 1.2 EndOfAnimCheck(1)@1; 360SpinDeath 1.2 EndOfAnimCheck(1)@1; IdleToRun 0.5; RunBlend 0.7 loop";
			RuntimeAnimatorController.Described["Controller/AIPlayerCtrlr"] = "Idle AnimState=0 loop; Running AnimState=1 0.7 loop; Jump AnimState=2 EndOfAnimCheck(2)@0.45; Sliding AnimState=3 EndOfAnimCheck(2)@0.55;"
				+ " Pick AnimState=4 EndOfAnimCheck(2)@1; Running AnimState=5 0.7 loop; Attacked AnimState=14 EndOfAnimCheck(2)@1; UTurn AnimState=15 0.6 EndOfAnimCheck(5)@1; Caught AnimState=16 loop; Throw AnimState=17 EndOfAnimCheck(6)@0.5;"
				+ " Running AnimState=18 0.7 loop; Snatch AnimState=29 1.5 EndOfAnimCheck(3)@0.4 EndOfAnimCheck(4)@1; Idle AnimState=30 loop";
			RuntimeAnimatorController.Described["Controller/Surprise_playerController"] = "Idle SurpriseAIstate=0 loop; Running SurpriseAIstate=1 0.7 loop; Jump SurpriseAIstate=2 EndOfAnimCheck(2)@0.45;"
				+ " Sliding SurpriseAIstate=3 EndOfAnimCheck(2)@0.55; Kick SurpriseAIstate=9 EndOfAnimCheck(2)@1; Throw SurpriseAIstate=13 EndOfAnimCheck(3)@0.5 EndOfAnimCheck(2)@1;"
				+ " IdleThrow SurpriseAIstate=23 loop; IdleAction SurpriseAIstate=25 loop; BareKick SurpriseAIstate=26 EndOfAnimCheck(2)@1; Punch SurpriseAIstate=27 EndOfAnimCheck(2)@1; BarePunch SurpriseAIstate=28 EndOfAnimCheck(2)@1";
			GameObject pHero = new GameObject("Player") { tag = "Player" };
			Add(pHero, "CALVILIO_Hero");
		}

		static Transform Child(Transform pParent, string sName, Vector3 vPos)
		{
			Transform t = new GameObject(sName).transform;
			t.SetParent(pParent);
			t.position = vPos;
			return t;
		}
	}
}
