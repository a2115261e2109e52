using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

public partial class CALVILIO_Hero : MonoBehaviour, CALVILIO_PurchaseFlowListner
{
	public CALVILIO_PathInfo PlayerObj;
	public GameObject player;						//Player Object			
	public GameObject Heroine;						//New Girl Object			

	public static bool bStrtButton;					//Start Button Pressed	
	public static bool bPauseButton;				//Pause Butoon Presses	
	public static bool bRobbingSceneFinished;		//Flag to signal robbing intro cutscene has finished playing
	public static bool bAIplayerStart;				//Flag to signal AI Player can start moving
	public static bool bBagInHeroinHand;			//Flag to signal if collectable Object reached Player's wrist point
	public static bool bCamStartFollow;				//Flag to signal if camera can start following the player
	public static bool bThrwObjPicked;				//Flag to signal if Throwable Object has been picked again for throwing

	public GameObject Hero_HandWristPos;			//Hands wrist point in player rotation(Right hand - thing_r)
	public GameObject Hero_HandWristPos_Left;		//Hands wrist point in player rotation(Left hand - thing_l)
	public GameObject Heroine_Wrist;				//Heroine Hands wrist point in player rotation(Left hand - thing_l)
	public GameObject Hero_HeadPos;					//Hands wrist point in player rotation

	private SkinnedMeshRenderer pHero_MeshRenderer;	//Mesh renderer of player player model selected
	private Material[] pHeroMaterials;				//Storing hero materials to switch skins

	public int nAIPlayerIndex;						//Random Object selection
	public GameObject Endless_Bag;					//Endless_Mode Bag Object Instantiation
	public int nHeroIndex;							//current Player selection(0-3)
	public int nGameMode;							//Current game mode selection
	public int nMissionID;							//Current Mission Selction
	public GameObject missionEndWall;				//mission complete TrainWall
	private GameObject BB_CollectionItem;			//BB Bag
	private GameObject BB_CollectionItemGlow;		//BB Item Glow
	public AudioSource _AudioSource5;				//Hit Sound 
	public CALVILIO_CamControl pCalvilioCamControl;			//Cam Controller

	private GameObject[] HeroCharacters_Low;		//Low quality models of hero Characters to be deleted and made false on scene start
	public int nTargetFrameRate;					//current target framerate to Game start, can change framerate for performance test
	private GameObject[] SurpriseCharacters;		//Surprise AI Player model Array
	private void HeroComponentsSel() 		
	{
		//make hero script availble from the start & hero mesh deselection
		for (int i = 0; i < HeroCharacters_Low.Length; i++)
		{
			// Every low model is activated first so its components can be found and destroyed,
			// then parked far off-screen at -1000 on each axis before the unused ones are hidden.
			HeroCharacters_Low[i].SetActive (true);
			HeroCharacters_Low[i].transform.position = Vector3.one * -1000.0f;
			if (i != nHeroIndex) //deselecting unwanted models
			{
				if (HeroCharacters_Low [i].GetComponent<CALVILIO_AnimStatesCntrler> () != null) {
					Destroy (HeroCharacters_Low [i].GetComponent<CALVILIO_AnimStatesCntrler> ());
				}
				if (HeroCharacters_Low [i].GetComponent<AudioSource> () != null) {
					Destroy (HeroCharacters_Low [i].GetComponent<AudioSource> ());
				}
				// GetComponent<Animator> is called without a null check, so every low model must
				// carry an Animator.
				HeroCharacters_Low [i].GetComponent<Animator> ().enabled = false;
				HeroCharacters_Low [i].SetActive (false);
			}
		}
		// Tag lookup relies on each hero model carrying a tag of Tag_Hero plus its index; only the
		// selected model is still active here, and FindGameObjectWithTag skips inactive objects,
		// so this returns the chosen hero.
		player = GameObject.FindGameObjectWithTag(CALVILIO_Constants.Tag_Hero + nHeroIndex.ToString());
		//assign hero as cam target
		pCalvilioCamControl.pCamFollow.camTarget = player.transform;
		// The AI wrist bone is created once per hero model; on later calls the existing child is
		// found and reused instead of stacking duplicates.
		if(GameObject.Find(CALVILIO_Constants.Hero_String + nHeroIndex.ToString() + CALVILIO_Constants.Path_Hero_Wrist + "/" + CALVILIO_Constants.String_AIWrist) == null)
		{
			GameObject income_bone = new GameObject (CALVILIO_Constants.String_AIWrist);
			income_bone.transform.SetParent (GameObject.Find (CALVILIO_Constants.Hero_String + nHeroIndex.ToString () + CALVILIO_Constants.Path_Hero_Wrist).transform);
			// Offsets are tiny because they are local to the wrist bone, whose scale is very
			// small; the -75 degree tilt orients held items in the hand.
			income_bone.transform.localPosition = new Vector3 (-0.00052f, 0.00027f, 0.00054f);
			income_bone.transform.localScale = Vector3.one;
			income_bone.transform.localRotation = Quaternion.Euler (new Vector3 (-75, 0, 0));
		}
		Hero_HandWristPos = GameObject.Find (CALVILIO_Constants.Hero_String + nHeroIndex.ToString () + CALVILIO_Constants.Path_Hero_Wrist + "/" + CALVILIO_Constants.String_AIWrist);
		Hero_HandWristPos_Left = GameObject.Find(CALVILIO_Constants.Hero_String + nHeroIndex.ToString() + CALVILIO_Constants.Path_Hero_Wrist_Left);
		Hero_HeadPos = GameObject.Find(CALVILIO_Constants.Hero_String + nHeroIndex.ToString() + CALVILIO_Constants.Path_Hero_Head);
		//Material Assignment for hero model
		pHero_MeshRenderer = player.GetComponentInChildren<SkinnedMeshRenderer>();
		// pHeroMaterials must hold at least nHeroIndex + 1 entries.
		pHero_MeshRenderer.material = pHeroMaterials [nHeroIndex];
		//Animation controller assignment and enabling
		Animator var_Animator = player.GetComponent<Animator>();
		var_Animator.runtimeAnimatorController = (Resources.Load (CALVILIO_Constants.Path_Controller_Hero) as RuntimeAnimatorController);
		var_Animator.applyRootMotion = false;
		var_Animator.enabled = true;
		//Script Initialization
		if (player.GetComponent<CALVILIO_AnimStatesCntrler> () == null) 
		{
			player.AddComponent <CALVILIO_AnimStatesCntrler> ();
		}
		GameObject energyItem_R = GameObject.Find(CALVILIO_Constants.Hero_String + nHeroIndex.ToString() + CALVILIO_Constants.Path_Hero_thingR);
		// The Rigidbody check guards the whole block, so the collider and collision script are
		// added only once per model even when this method runs again.
		if(energyItem_R.GetComponent<Rigidbody> () == null)
		{
			Rigidbody energyRight_RigidBody = energyItem_R.AddComponent<Rigidbody> ();
			// Kinematic, gravity-free body lets the trigger follow the animated bone while still
			// raising trigger events.
			energyRight_RigidBody.isKinematic = true;
			energyRight_RigidBody.useGravity = false;
			BoxCollider energyRight_Collider = energyItem_R.AddComponent<BoxCollider>();
			energyRight_Collider.isTrigger = true;
			energyRight_Collider.center = new Vector3(-0.0005f, 0.005f, 0);
			energyRight_Collider.size = new Vector3(0.004f, 0.01f, 0.002f);
			energyItem_R.AddComponent<CALVILIO_EnergyItemCollision> ();
		}
		GameObject energyItem_Chest = GameObject.Find(CALVILIO_Constants.Hero_String + nHeroIndex.ToString() + CALVILIO_Constants.Path_Hero_Chest);
		if(energyItem_Chest.GetComponent<Rigidbody> () == null)
		{
			Rigidbody energyChest_RigidBody = energyItem_Chest.AddComponent<Rigidbody> ();
			energyChest_RigidBody.isKinematic = true;
			energyChest_RigidBody.useGravity = false;
			BoxCollider energyChest_Collider = energyItem_Chest.AddComponent<BoxCollider>();
			energyChest_Collider.isTrigger = true;
			energyChest_Collider.center = Vector3.zero;
			energyChest_Collider.size = new Vector3(0.004f, 0.008f, 0.002f);
			energyItem_Chest.AddComponent<CALVILIO_EnergyItemCollision> ();
		}

		// Chase_RobbScene_DataSel calls DestroyAllAIPlayersUsingTags, which sets nAIPlayerIndex to
		// -1; the value is saved here and put back after, so the AI selection survives the intro
		// reset.
		int temp = nAIPlayerIndex;
		if (nGameMode == 0 || (nGameMode == 1 && nMissionID <= 2) || CALVILIO_GameView.nScreenMode == 0) //chase and early intro scenece
		{
			Chase_RobbScene_DataSel ();
		}
		nAIPlayerIndex = temp;
		HeroParametersSel (); //Player Running and Jumping parameter selection


		// Shadow projector is created only when the quality mode has not just switched between 0
		// and 1 in either direction; with both values equal it is always created.
		if (!(n3dModelUsageMode == 0 && n3dModelUsageMode_Prev == 1) && !(n3dModelUsageMode == 1 && n3dModelUsageMode_Prev == 0)) {
			shadowprojectorCreation (true);
		}
		// Hero index 1 gets a higher hit-sound pitch (1.35) than the others (1.0).
		if (nHeroIndex == 1) {
			_AudioSource5.pitch = 1.35f;
		} else {
			_AudioSource5.pitch = 1f;
		}
	}

	/// <summary>
	/// Places hero and heroine at fixed intro positions facing each other (-30 and 150 degrees, 180
	/// apart) and clears all AI players and level objects before the robbery scene.
	/// </summary>
	public void Chase_RobbScene_DataSel()
	{
		//player position reseting
		player.transform.position = new Vector3(1.1f, 0.042f, -69.751f);
		player.transform.rotation = Quaternion.Euler(new Vector3 (0, -30, 0));
		player.transform.localScale = new Vector3(1, 1, 1);
		if (CALVILIO_AnimStatesCntrler.HeroAnimator != null) {
			CALVILIO_AnimStatesCntrler.HeroAnimator.StopPlayback ();
			CALVILIO_AnimStatesCntrler.HeroAnimator.Play("Idle", 0);
			CALVILIO_AnimStatesCntrler.nHeroAnimState = 0;
		}
		DestroyAllAIPlayersUsingTags ();		
		PlayerObj.DestroyAllTypesofObjects (false);
		heroine_DataSel (new Vector3(0.887f, 0.042f, -69.669f), Quaternion.Euler(new Vector3 (0, 150, 0)));
		// The old bag is destroyed before a new one is made on the heroine's wrist; this needs
		// Heroine_Wrist, which heroine_DataSel has just set.
		Destroy (Endless_Bag); EndlessBag_Creation (Heroine_Wrist.transform);
		//resetting cutscene and all bools.
		bStrtButton = false;
		bPauseButton = false;
		bRobbingSceneFinished = false;
		bAIplayerStart = false;
		bBagInHeroinHand = false;
		bCamStartFollow = false;
		pCalvilioCamControl.pCamFollow._Go_CamIntro.GetComponent<GameIntro> ().resetAll ();
	}

	private void heroine_DataSel(Vector3 pos, Quaternion rot)
	{
		if (Heroine != null) {
			Heroine.SetActive (false);
		}
		Destroy(Heroine);
		//Heroine Model assignment & animator assignment
		if (nHeroIndex != 1) {
			Heroine = Instantiate (Resources.Load ("HeroMaterials/Girl"), pos, rot) as GameObject;
			SkinnedMeshRenderer[] heroineMesh = Heroine.GetComponentsInChildren<SkinnedMeshRenderer> ();
			for (int i = 0; i < System.Linq.Enumerable.Count (heroineMesh); i++) {
				heroineMesh [i].material = (Material)Resources.Load ("HeroMaterials/Materials/Girl", typeof(Material));
			}
		} else {
			Heroine = Instantiate (Resources.Load ("HeroMaterials/Hero_0"), pos, rot) as GameObject;
			SkinnedMeshRenderer heroineMesh = Heroine.GetComponentInChildren<SkinnedMeshRenderer> ();
			heroineMesh.material = pHeroMaterials [0];
		}
		Heroine.name = CALVILIO_Constants.Heroine_String;
		Animator var_Herione_Animator = Heroine.GetComponent<Animator>();
		var_Herione_Animator.runtimeAnimatorController = (Resources.Load(CALVILIO_Constants.Path_Controller_Heroine) as RuntimeAnimatorController);
		var_Herione_Animator.applyRootMotion = false;
		// Found by name, so the new instance must already be named Heroine_String; any earlier
		// Heroine destroyed above was deactivated first, so Find cannot match it.
		Heroine_Wrist = GameObject.Find(CALVILIO_Constants.Heroine_String + CALVILIO_Constants.Path_Hero_Wrist);
		setLayerToAllChildrens (Heroine, CALVILIO_Constants.layer_Characters);
	}

	private void Surprise_CharInstantiation()
	{
		// Ten surprise characters are made, one per AIPlayer model index 0 to 9, parked at -2000
		// and disabled until needed.
		SurpriseCharacters = new GameObject[10];
		for (int i = 0; i < 10; i++) 
		{
			SurpriseCharacters [i] = Instantiate (Resources.Load (CALVILIO_Constants.Path_AIPlayerModels_Low + CALVILIO_Constants.AIPlayerString + i.ToString ()), Vector3.one * -2000, Quaternion.Euler (0, 180, 0)) as GameObject;
			SkinnedMeshRenderer surpriceChar_SkinnedRenderer = SurpriseCharacters [i].GetComponentInChildren<SkinnedMeshRenderer> ();
			surpriceChar_SkinnedRenderer.material = (Material)Resources.Load (CALVILIO_Constants.Path_AIPlayerMaterials + CALVILIO_Constants.AIPlayerString + i.ToString (), typeof(Material));
			SurpriseCharacters [i].name = CALVILIO_Constants.SurpriseAIplayer;
			SurpriseCharacters [i].tag = CALVILIO_Constants.SurpriseAIplayer;
			SurpriseCharacters [i].layer = LayerMask.NameToLayer (CALVILIO_Constants.layer_Characters);
			// AI control scripts are removed so these models only play the surprise animator
			// controller.
			Destroy (SurpriseCharacters [i].GetComponent<CALVILIO_AIPlayerAnimStateCtrl> ());
			Destroy (SurpriseCharacters [i].GetComponent<CALVILIO_AIPlayer> ());
			SurpriseCharacters [i].GetComponent<Animator> ().runtimeAnimatorController = (Resources.Load (CALVILIO_Constants.Path_Controller_SurpriseAIPlayer) as RuntimeAnimatorController);

			SurpriseCharacters[i].SetActive(false);
		}
	}

	/****** Fog Setting Function start ********/
	private void fogSelection(bool enable)
	{
		if (enable) 
		{
			RenderSettings.fog = true;
			// RGB components are divided by 255 because Color expects 0 to 1 values.
			RenderSettings.fogColor = new Color (107F / 255F, 168F / 255F, 229F / 255F, 1F);
			RenderSettings.fogMode = FogMode.Linear;
			RenderSettings.fogStartDistance = 12f;
			RenderSettings.fogEndDistance = 20f;
			// Density has no effect in Linear mode; only the 12 to 20 start and end distances
			// apply.
			RenderSettings.fogDensity = 0.05f;
		} 
		else
		{
			RenderSettings.fog = false;
		}
	}
	/****** Fog Setting Function end ********/
	void Awake()
	{
		// Assigns the field and the engine target in one step so both read 60.
		Application.targetFrameRate = (nTargetFrameRate = 60);
		n3dModelUsageMode = n3dModelUsageMode_Prev = 0;		//0 - high quality, 1 - low quality(Main default)
	}

	public bool isConnectedInternet()
	{
		// Platform 2 always reports no connection, whatever the network state.
		if (CALVILIO_GameView.nGetCurrentPlatform () == 2) {
			return false;
		}
		// Any reachability other than carrier data or local network counts as offline.
		if ((Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork) || (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)) {
			return true;
		}
		return false;
	}

	void DestroyAllObjectsUsingTAG (string tagName)
	{
		GameObject[] amrObjs = GameObject.FindGameObjectsWithTag (tagName);
		for (int i = 0; i < amrObjs.Length; i++) {
			Destroy (amrObjs [i]);
		}
	}

	public void DestroyAllAIPlayersUsingTags()
	{
		// Tags are AIPlayerString plus 0 to nAIPlayerCount - 1; one object per tag is destroyed,
		// and a missing tag yields Destroy(null).
		for (int i = 0; i < CALVILIO_FileReading.nAIPlayerCount; i++) 
		{
			Destroy (GameObject.FindGameObjectWithTag (CALVILIO_Constants.AIPlayerString + i.ToString ()));
		}
		// -1 marks that no AI player is currently selected.
		nAIPlayerIndex = -1;
	}

	public void destroyUnwantedGameobjects()
	{
		destroy_SurprisePlayer ();
		//destroy throw objects
		DestroyAllObjectsUsingTAG (CALVILIO_Constants.Tag_ThrowObj);
		Destroy(GameObject.Find ("700"));
		//destroy kick objects
		DestroyAllObjectsUsingTAG (CALVILIO_Constants.Tag_KickObj);
		//destroy finishes
		DestroyAllObjectsUsingTAG (CALVILIO_Constants.Tag_Finish);
		//destroy BB item
		CALVILIO_Objects.PickedObj_InstanceID = -1;
		bThrwObjPicked = false;
		// Destroy takes effect at frame end, so Find returns the same object each pass; this loop
		// removes at most one such object per call.
		for (int i = 0; i < 10; i++) 
		{
			Destroy (GameObject.Find (CALVILIO_Constants.SurpriseAIplayer + CALVILIO_Constants.Tag_ThrowObj));
		}
		if (BB_CollectionItem != null) 
		{
			Destroy (BB_CollectionItem);
		}
		if (BB_CollectionItemGlow != null) 
		{
			Destroy (BB_CollectionItemGlow);
		}
		if (missionEndWall != null) 
		{
			Destroy (missionEndWall);
		}
		//destroy Endless_Bag
		if(Endless_Bag != null)
		{
			Destroy (Endless_Bag);
		}
		// Fields are nulled right away because destroyed objects still compare non-null until
		// frame end.
		BB_CollectionItem = null;
		BB_CollectionItemGlow = null;
		missionEndWall = null;
		Endless_Bag = null;
	}
}
