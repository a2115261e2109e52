/*
 * Drives a scrolling level-select map. It reads path points from a text resource, places one
 * button object per point after the first, and keeps per-level star counts in a SQLite table
 * inside a database file that is copied into the persistent data path if it is not already there.
 * The highest unlocked level and the last selected position are kept in preferences. As the camera
 * distance changes, processPlaceObjectsDetails turns it into a lap count and a point index, then
 * shows buttons near that point and hides those left behind, reusing the same objects on every lap
 * and relabeling them with digit prefabs. A press and release on one unlocked button calls back
 * with its level id, and insertLevelStarData records stars and advances the unlock;
 * placeLevelObjects1 must run before any method that indexes the button list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MapAPI {
  public static string sDBName = "scmapleveldata.db";
  /// <summary>
  /// Preference key holding the last selected or completed-next level, read back by
  /// getCurrentClickedBtnPosIdx.
  /// </summary>
  public static string kCurrentCameraPosIndex = "kcurrentcameraposindex";
  public static string kUNLOCKLEVELPOINT = "unlocklevelpointkey";
  private SQLite4Unity3d.SQLiteConnection sqlliteConn;
  public double fCameraTravesDistance;
  /// <summary>
  /// Length of one lap of the path; camera distance is divided by it to count laps and taken modulo
  /// it to find the position within the current lap.
  /// </summary>
  public double fCameraTravesTotalDistance = 284.76171875;
  public int nCurrentClickedBtnPosIdx = 0;

  public bool bButtonClick = false;

  public int nClickedBtnId;
  /// <summary>
  /// Cached highest unlocked level; it decides which buttons get the unlocked look and which taps
  /// are accepted, so it must be refreshed after the preference changes.
  /// </summary>
  public int nBtnUnlockedCnt = 0;
  private List<GameObject> gameobject_Btn;
  public int idx = 1;
  /// <summary>
  /// 1 means the camera moves forward along the path and -1 means backward; any other value makes
  /// processPlaceObjectsDetails do nothing.
  /// </summary>
  public float direction = 1;

  /// <summary>
  /// Raw tokens from the map point file, read four at a time as x, y, z and a rotation angle.
  /// </summary>
  private List<string> vectPos;
  private Vector3 prevPosVect;
  public CALVILIO_File fileObj;
  private Vector3 localScaleVect = Vector3.zero;

  private GameObject clickedGameObj;
  private Material BtnAnimMaterial;
  private Material BtnMaterial;
  private Material BtnLockMaterial;
  private Material BtnLockBaseMaterial;
  private Material GoldStarMaterial;
  private Material currBtnMaterial;
  private Material BringBackMaterial;
  private Material BottleMaterial;
  private Material JumpingSlideMaterial;
  private Material CollectionMaterial;
  private Material ChaseMaterial;
  private Material WordSearchMaterial;
  private Material BallMaterial;
  private Material DefaultMaterial;
  /// <summary>
  /// Scratch material array shared by several methods; each one reloads it from a renderer before
  /// changing it.
  /// </summary>
  private Material[] mats;
  /// <summary>
  /// Materials of the pressed button, saved on touch Began so they can be put back on Ended.
  /// </summary>
  private Material[] tmpMats;
  private Vector3 tmpVectPosObj = Vector3.zero;

  private float fScaleFact = 1;

  /// <summary>
  /// Parallel to rotationAngleForPoints: entry i is point i of the path, and button i-1 sits beside
  /// point i.
  /// </summary>
  public List<UnityEngine.Vector3> listVectorPos;
  public List<float> rotationAngleForPoints;

  public float[] charValues = new[] { 0.045f, 0.030f, 0.040f, 0.04f, 0.040f, 0.04f, 0.045f, 0.035f, 0.045f, 0.045f };
  /// <summary>
  /// Indexed by a digit 0–9: the right-side inset of the first digit of a level label.
  /// </summary>
  public float[] charFrontSpace = new[] { 0.030f, 0.020f, 0.030f, 0.03f, 0.030f, 0.04f, 0.035f, 0.030f, 0.04f, 0.035f };
  /// <summary>
  /// Indexed by a digit 0–9: the width used to space neighbouring digits in a level label.
  /// </summary>
  public float[] charSize = new[] { 0.0812f, 0.0547f, 0.0745f, 0.078f, 0.0773f, 0.0703f, 0.0755f, 0.0615f, 0.0812f, 0.0758f };
  /// <summary>
  /// Grows on each call of animMapButton1 while a button is dropping, so each step falls further
  /// than the last; animMapButtonScale resets it.
  /// </summary>
  private int ntmp = 0;
  /// <summary>
  /// Step counter of the scale pulse; it climbs to 12 while growing and falls back to 0 while
  /// shrinking, and bCheckAnim tells which phase is running.
  /// </summary>
  private int nCnt = 0;
  private bool bCheckAnim = false;
  private bool bStartAnim = false;

  public MapAPI () {
    BtnMaterial = Resources.Load<Material> ("Objects/Map/base_mbtn");
    BtnLockBaseMaterial = Resources.Load<Material> ("Objects/Map/locked_base_mbtn");
    currBtnMaterial = Resources.Load<Material> ("Objects/Map/base_current_mbtn");
    BtnAnimMaterial = Resources.Load<Material> ("Objects/Map/base_mbtn_Glow");
    BringBackMaterial = Resources.Load<Material> ("Objects/Map/bringback_mbtn");
    BottleMaterial = Resources.Load<Material> ("Objects/Map/challenge_bottle_mbtn");
    JumpingSlideMaterial = Resources.Load<Material> ("Objects/Map/challenge_jumpingslide_mbtn");
    CollectionMaterial = Resources.Load<Material> ("Objects/Map/collection_mbtn");
    WordSearchMaterial = Resources.Load<Material> ("Objects/Map/wordsearch_mbtn");
    DefaultMaterial = Resources.Load<Material> ("Objects/Map/default_mbtn");
    BallMaterial = Resources.Load<Material> ("Objects/Map/ball_mbtn");
    BtnLockMaterial = Resources.Load<Material> ("Objects/Map/locked_mbtn");
    ChaseMaterial = Resources.Load<Material> ("Objects/Map/chase_mbtn");
    GoldStarMaterial = Resources.Load<Material> ("Objects/Num/Materials/Star");
    gameobject_Btn = new List<GameObject> ();
    rotationAngleForPoints = new List<float> ();
    fileObj = new CALVILIO_File ();
    vectPos = fileObj.readFile ("Info/MapPoint");
    // y is raised by 0.02 here and in the loop below so buttons sit slightly above the path.
    prevPosVect = new Vector3 (float.Parse (vectPos[0]), float.Parse (vectPos[1]) + 0.02f, float.Parse (vectPos[2]));
    listVectorPos = new List<Vector3> ();
    // Each point uses four tokens, so a token count that is not a multiple of four ends with an
    // index past the list.
    for (int i = 0; i < vectPos.Count; i += 4) {
      listVectorPos.Add (new Vector3 (float.Parse (vectPos[i]), float.Parse (vectPos[i + 1]) + 0.02f, float.Parse (vectPos[i + 2])));
      rotationAngleForPoints.Add (float.Parse (vectPos[i + 3]));
    }
    // The database must be open before CreateTable; CreateTable leaves an existing table and its
    // rows in place.
    DBSettings (sDBName);
    sqlliteConn.CreateTable<SQL_LevelStarCount> ();
    nBtnUnlockedCnt = getUnlockedLevel ();
  }
  void DBSettings (string DatabaseName) {
    string path = string.Format ("{0}/{1}", Application.persistentDataPath, DatabaseName);
    // The file is copied only on the first run; later runs open the copy, which keeps earlier star
    // records.
    if (!System.IO.File.Exists (path)) {
      Debug.Log ("Database not in Persistent path ");
      // Reads the bundled file through a jar:file URL into the package's assets folder.
      WWW loadDB = new WWW ("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
      // Busy-waits until the download finishes so the bytes are complete before they are written.
      while (!loadDB.isDone) { }
      System.IO.File.WriteAllBytes (path, loadDB.bytes);
      Debug.Log ("Database written");
    }
    string Database = path;
    sqlliteConn = new SQLite4Unity3d.SQLiteConnection (Database, SQLite4Unity3d.SQLiteOpenFlags.ReadWrite | SQLite4Unity3d.SQLiteOpenFlags.Create);
  }
  public int getUnlockedLevel () {
    // Defaults to 1, so a fresh install has level 1 unlocked.
    return CALVILIO_Preference.getInstance ()._Get<int> (kUNLOCKLEVELPOINT, 1);
  }
  /// <summary>
  /// Scans the whole table and returns the star count of the first row for the level, or 0 when the
  /// level has no row.
  /// </summary>
  private int getLevelStarDetails (int _levelId) {
    SQLite4Unity3d.TableQuery<SQL_LevelStarCount> tableData = sqlliteConn.Table<SQL_LevelStarCount> ();
    foreach (var row in tableData) {
      if (row.LevelID == _levelId) {
        return row.LevelStarCount;
      }
    }
    return 0;
  }
  public int getCurrentClickedBtnPosIdx () {

    nCurrentClickedBtnPosIdx = CALVILIO_Preference.getInstance ()._Get<int> (kCurrentCameraPosIndex, 0);

    return nCurrentClickedBtnPosIdx;
  }
  private void setClickedPoint (int ClickedBtnId) {
    CALVILIO_Preference.getInstance ()._Set<int> (kCurrentCameraPosIndex, ClickedBtnId);
  }
  /// <summary>
  /// Unlocks the next level only when the finished level is at or beyond the current frontier, so
  /// replaying an old level never lowers it. Example: unlocked 5, finish 5 → unlocked 6 and saved
  /// position 6; finish 3 → unlocked stays 5 and saved position 4.
  /// </summary>
  public void levUnlockPoints (int _cmpltLevelPoint) {
    if (_cmpltLevelPoint >= getUnlockedLevel ()) {
      CALVILIO_Preference.getInstance ()._Set<int> (kUNLOCKLEVELPOINT, _cmpltLevelPoint + 1);
      setClickedPoint (_cmpltLevelPoint + 1);
    } else {
      setClickedPoint (_cmpltLevelPoint + 1);
    }
  }
  public void updateRotationAngle () {
    if (nBtnUnlockedCnt > 0) {
      // Maps the unlocked level to a button slot, clamped to 0. Example with 200 buttons: unlocked
      // 7 → 7 % 199 - 1 = 6.
      int currentStarMapBtnId = (nBtnUnlockedCnt % (gameobject_Btn.Count - 1) - 1);
      if (currentStarMapBtnId < 0) {
        currentStarMapBtnId = 0;
      }
      if (gameobject_Btn != null && gameobject_Btn.Count > 0) {
        Transform tempObjT1 = gameobject_Btn[currentStarMapBtnId].transform.Find ("star1");
        Transform tempObjT2 = gameobject_Btn[currentStarMapBtnId].transform.Find ("star2");
        Transform tempObjT3 = gameobject_Btn[currentStarMapBtnId].transform.Find ("star3");

        if (tempObjT1 != null && tempObjT2 != null && tempObjT3 != null) {
          // The three stars spin at different rates in degrees per second, scaled by frame time so
          // the speed does not depend on frame rate.
          tempObjT1.Rotate (0, Time.deltaTime * 80, 0);
          tempObjT2.Rotate (0, Time.deltaTime * 30, 0);
          tempObjT3.Rotate (0, Time.deltaTime * 50, 0);
        }
      }
    }
  }

  public void processPlaceObjectsDetails () {
    #region	for btn placing

    // Whole laps travelled; the cast drops the fraction, and negative distances are clamped to lap
    // 0.
    int idxCnt = (int) (fCameraTravesDistance / fCameraTravesTotalDistance);
    if (idxCnt < 0) {
      idxCnt = 0;
    }
    double tempTravelDistance = fCameraTravesDistance % fCameraTravesTotalDistance;
    double tempCurrTravelDistance = 0;
    int currIdx = 0;
    // Walks the segments and adds up their lengths until the sum reaches the distance into the
    // current lap; currIdx stays 0 if it never does.
    for (int i = 0; i < listVectorPos.Count - 1; i++) {
      tempCurrTravelDistance += Vector3.Distance (listVectorPos[i], listVectorPos[i + 1]);
      if (tempCurrTravelDistance >= tempTravelDistance) {
        currIdx = i;
        break;
      }
    }

    // Level number shown at that point. Example: with 201 points, lap 1 and currIdx 3 give 3 + 1 +
    // 1 × 200 = 204.
    int tempLevel = (currIdx + 1 + idxCnt * (listVectorPos.Count - 1));
    if (direction == 1) {
      // Moving forward, the button five slots back is hidden; at slot 5 past the first lap, slots
      // 194–199 of the previous lap are hidden too.
      if (currIdx > 4) {
        if (currIdx == 5 && tempLevel > 200) {
          for (int i = 194; i <= 199; i++) {
            btnObjectDeActived (i, idxCnt - 1);
          }
        }
        btnObjectDeActived (currIdx - 5, idxCnt);
      }
      // Near the end of a lap, the first seven slots are filled with the next lap's levels and
      // slots 196–199 keep this lap's levels, so the path wraps without a gap.
      if (currIdx >= 194) {
        for (int i = 0; i < 7; i++) {
          // During the map's opening animation, when the clicked level is this lap's fourth, the
          // wrap uses this lap and the previous one instead.
          if (MapLevelCamMove.bMapScreenStartAnim && nClickedBtnId == (idxCnt * (listVectorPos.Count - 1) + 3)) {
            btnObjectActived (i, idxCnt);
          } else if (currIdx != 199 || MapLevelCamMove.bMapScreenStartAnim) {
            btnObjectActived (i, idxCnt + 1);
          }
        }
        for (int i = 196; i <= 199; i++) {
          if ((MapLevelCamMove.bMapScreenStartAnim && nClickedBtnId == (idxCnt * (listVectorPos.Count - 1) + 3))) {
            btnObjectActived (i, idxCnt - 1);
          } else {
            btnObjectActived (i, idxCnt);
          }
        }
      } else if (currIdx < 194) {
        // Otherwise shows slots from two behind to nine ahead, skipping negative slots and
        // stopping at 199.
        for (int i = currIdx - 2; i < 200 && i < currIdx + 10; i++) {
          if (i >= 0) {
            btnObjectActived (i, idxCnt);
          }
        }
      }
    } else if (direction == -1) {
      // Moving backward, the button ten slots ahead is hidden; at slot 190 the first ten slots of
      // the next lap are hidden.
      if (currIdx < 190) {
        btnObjectDeActived (currIdx + 10, idxCnt);
      } else if (currIdx == 190) {
        for (int i = 0; i < 10; i++) {
          btnObjectDeActived (i, idxCnt + 1);
        }
      }
      // At the start of a lap past level 5, slots 196–199 show the previous lap's levels so the
      // path behind is filled in.
      if (currIdx == 0 && tempLevel >= 5) {
        for (int i = 196; i <= 199; i++) {
          btnObjectActived (i, idxCnt - 1);
        }
      } else if (currIdx < 198) {
        // Otherwise shows the current slot and up to two behind it.
        for (int i = currIdx; i >= 0 && i > currIdx - 3; i--
        ) {
          btnObjectActived (i, idxCnt);
        }
      }
    }
    #endregion
  }

  private void destroyLevelID (int _currentID) {
    // Slot ids below 10 are moved up by the list length so that subtracting 10 wraps to the end of
    // the list. Example with 200 buttons: id 3 → 203 → slot 193.
    if (_currentID < 10) {
      if (_currentID == 9) {
        Transform tempObjT = gameobject_Btn[gameobject_Btn.Count - 1].transform.Find ("LevelID");
        if (tempObjT != null) { UnityEngine.Object.Destroy (tempObjT.gameObject); }
      }
      _currentID = gameobject_Btn.Count + _currentID;
    }
    Transform tempobjT = gameobject_Btn[_currentID - 10].transform.Find ("LevelID");
    if (tempobjT != null) { UnityEngine.Object.Destroy (tempobjT.gameObject); }

  }
  /// <summary>
  /// Hides a slot and its stars and sets the lock material; the star children must exist, as
  /// placeLevelObjects1 creates them.
  /// </summary>
  private void btnObjectDeActived (int currIdx, int indx) {
    int tempLevel = (currIdx + 1 + indx * (listVectorPos.Count - 1));

    Transform tempObjT1 = gameobject_Btn[currIdx].transform.Find ("star1");
    Transform tempObjT2 = gameobject_Btn[currIdx].transform.Find ("star2");
    Transform tempObjT3 = gameobject_Btn[currIdx].transform.Find ("star3");
    tempObjT1.gameObject.SetActive (false);
    tempObjT2.gameObject.SetActive (false);
    tempObjT3.gameObject.SetActive (false);
    gameobject_Btn[currIdx].GetComponent<Renderer> ().material = BtnLockMaterial;
    gameobject_Btn[currIdx].SetActive (false);
  }
  /// <summary>
  /// Shows slot currIdx as level tempLevel and styles it as unlocked or locked; indices past the
  /// last button are ignored.
  /// </summary>
  private void btnObjectActived (int currIdx, int indx) {
    if (currIdx > listVectorPos.Count - 1) {
      return;
    }
    int tempLevel = (currIdx + 1 + indx * (listVectorPos.Count - 1));
    // Skipped when the slot is already showing this level, so calling it every frame does not
    // rebuild labels or materials.
    if (gameobject_Btn[currIdx].activeSelf && (gameobject_Btn[currIdx].name).Equals (tempLevel + "_mbtn")) {
      return;
    }
    gameobject_Btn[currIdx].SetActive (true);
    mats = gameobject_Btn[currIdx].GetComponent<Renderer> ().materials;
    float currYRot = gameobject_Btn[currIdx].transform.eulerAngles.y;
    float currZRot = gameobject_Btn[currIdx].transform.eulerAngles.z;
    // Resets the x tilt to -90 and keeps the y and z rotation set at placement.
    gameobject_Btn[currIdx].transform.rotation = Quaternion.Euler (new Vector3 (-90f, currYRot, currZRot));
    if (tempLevel <= nBtnUnlockedCnt) {
      Transform tempObjT = gameobject_Btn[currIdx].transform.Find ("LevelID");
      // The label is rebuilt only when the slot moved to a new level or lost its label object.
      if (!(gameobject_Btn[currIdx].name).Equals (tempLevel + "_mbtn") || tempObjT == null) {
        placeLevelNum (currIdx + 1, tempLevel);
      }
      (gameobject_Btn[currIdx]).name = tempLevel + "_mbtn";
      // Material slot 1 is the base: levels already passed get the plain base, and the frontier
      // level gets the current-level base.
      if (tempLevel < nBtnUnlockedCnt) {
        mats[1] = BtnMaterial;
      } else {
        mats[1] = currBtnMaterial;
      }
      // Material slot 0 shows the mission type of the level; values not listed here, including 1,
      // use the default material.
      switch (CALVILIO_Hero.pGetMissionInfo (tempLevel - 1)) {
        case 0:
          mats[0] = CollectionMaterial;
          break;
        case 2:
          mats[0] = BringBackMaterial;
          break;
        case 3:
          mats[0] = WordSearchMaterial;
          break;
        case 4:
          mats[0] = ChaseMaterial;
          break;
        case 5:
          mats[0] = BallMaterial;
          break;
        case 6:
          mats[0] = BottleMaterial;
          break;
        case 7:
          mats[0] = JumpingSlideMaterial;
          break;
        default:
          mats[0] = DefaultMaterial;
          break;
      }
      gameobject_Btn[currIdx].GetComponent<Renderer> ().materials = mats;

      Transform tempObjT1 = gameobject_Btn[currIdx].transform.Find ("star1");
      Transform tempObjT2 = gameobject_Btn[currIdx].transform.Find ("star2");
      Transform tempObjT3 = gameobject_Btn[currIdx].transform.Find ("star3");
      int currTempLevelStarCount = getLevelStarDetails (tempLevel);
      // The stars are gold and laid out by count: three in a spread arc, two side by side, one
      // centred; with no stars all three are hidden.
      if (currTempLevelStarCount == 3) {
        tempObjT1.GetComponent<Renderer> ().material = GoldStarMaterial;
        tempObjT2.GetComponent<Renderer> ().material = GoldStarMaterial;
        tempObjT3.GetComponent<Renderer> ().material = GoldStarMaterial;
        tempObjT1.transform.localPosition = new Vector3 (0f, 0f, 0.0047f);
        tempObjT2.transform.localPosition = new Vector3 (-0.00091f, 0f, 0.004388f);
        tempObjT3.transform.localPosition = new Vector3 (0.00091f, 0f, 0.004388f);
        tempObjT1.transform.localRotation = Quaternion.Euler (90f, 0, 0f);
        tempObjT2.transform.localRotation = Quaternion.Euler (90f, 0, 0f);
        tempObjT3.transform.localRotation = Quaternion.Euler (90f, 0, 0f);
        tempObjT1.gameObject.SetActive (true);
        tempObjT2.gameObject.SetActive (true);
        tempObjT3.gameObject.SetActive (true);

      } else if (currTempLevelStarCount == 2) {
        tempObjT1.GetComponent<Renderer> ().material = GoldStarMaterial;
        tempObjT2.GetComponent<Renderer> ().material = GoldStarMaterial;
        tempObjT1.transform.localPosition = new Vector3 (0.00052f, 0, 0.00471f);
        tempObjT2.transform.localPosition = new Vector3 (-0.00052f, 0, 0.00471f);
        tempObjT1.transform.localRotation = Quaternion.Euler (90f, 0, 0f);
        tempObjT2.transform.localRotation = Quaternion.Euler (90f, 0, 0f);
        tempObjT1.gameObject.SetActive (true);
        tempObjT2.gameObject.SetActive (true);
        tempObjT3.gameObject.SetActive (false);

      } else if (currTempLevelStarCount == 1) {
        tempObjT1.GetComponent<Renderer> ().material = GoldStarMaterial;
        tempObjT1.transform.localPosition = new Vector3 (0f, 0, 0.0047f);
        tempObjT1.transform.localRotation = Quaternion.Euler (90f, 0, 0f);
        tempObjT1.gameObject.SetActive (true);
        tempObjT2.gameObject.SetActive (false);
        tempObjT3.gameObject.SetActive (false);
      } else {
        tempObjT1.gameObject.SetActive (false);
        tempObjT2.gameObject.SetActive (false);
        tempObjT3.gameObject.SetActive (false);
      }
    } else {
      // Locked buttons get the lock materials and a name without the "_mbtn" suffix, so taps on
      // them are ignored.
      mats[0] = BtnLockMaterial;
      mats[1] = BtnLockBaseMaterial;
      gameobject_Btn[currIdx].GetComponent<Renderer> ().materials = mats;
      (gameobject_Btn[currIdx]).name = "map_level_btn";
      Transform tempObjT = gameobject_Btn[currIdx].transform.Find ("LevelID");
      if (tempObjT != null) { tempObjT.gameObject.SetActive (false); }
    }
  }
  /// <summary>
  /// Builds the digit label for level _currentLevel on the 1-based slot _index, wrapping to slot 1
  /// past the last one and replacing any old label.
  /// </summary>
  private void placeLevelNum (int _index, int _currentLevel) {
    int tempindx = _index - 1;
    if (tempindx <= 0) {
      tempindx = listVectorPos.Count - 1;
    }
    if (_index > listVectorPos.Count - 1) {
      _index = 1;
    }
    Transform tempObjT = gameobject_Btn[_index - 1].transform.Find ("LevelID");
    if (tempObjT != null) { UnityEngine.Object.Destroy (tempObjT.gameObject); }
    Vector3 tempVectObject = gameobject_Btn[_index - 1].transform.position;
    if (_currentLevel > 0) {
      char[] tempCharChar = mapPointGen (_currentLevel);
      GameObject parentObject = new GameObject ();
      parentObject.name = "LevelID";
      parentObject.transform.parent = gameobject_Btn[_index - 1].transform;
      parentObject.transform.localRotation = Quaternion.Euler (new Vector3 (90f, 0f, 0f));
      parentObject.transform.localPosition = new Vector3 (0f, 0f, 0f);
      for (int i = 0; i < tempCharChar.Length; i++) {
        // Each character loads the digit prefab with the same name from Objects/Num; the
        // "<level>_<i>" name lets the next digit find this one.
        GameObject GO = UnityEngine.Object.Instantiate (Resources.Load ("Objects/Num/" + tempCharChar[i]), parentObject.transform.position, Quaternion.identity) as GameObject;
        GO.name = _currentLevel + "_" + i;
        GO.transform.parent = parentObject.transform;
        GO.transform.localRotation = Quaternion.Euler (new Vector3 (0f, 0f, 0f));
        if (tempCharChar.Length == 1) {
          GO.transform.localPosition = new Vector3 (0f, -0.038f, -0.04f);
        }
        if (tempCharChar.Length == 2) {
          if (i == 0) {
            // The first digit is inset from the right edge by its front space, and each next digit
            // sits left of the one before by a gap plus half of each width. Example for 12: first
            // x = 0.082 - 0.020 = 0.062, second x = 0.062 - 0.020 - 0.02735 - 0.03725 = -0.0226.
            GO.transform.localPosition = new Vector3 (0.082f - charFrontSpace[int.Parse (tempCharChar[i].ToString ())], -0.038f, -0.04f);
          } else {
            Transform tempObjTt = parentObject.transform.Find (_currentLevel + "_" + (i - 1));
            GO.transform.localPosition = new Vector3 (tempObjTt.transform.localPosition.x - 0.020f - charSize[int.Parse (tempCharChar[i - 1].ToString ())] / 2 - charSize[int.Parse (tempCharChar[i].ToString ())] / 2, -0.038f, -0.04f);
          }
        } else if (tempCharChar.Length == 3) {
          if (i == 0) {
            GO.transform.localPosition = new Vector3 (0.125f - charFrontSpace[int.Parse (tempCharChar[i].ToString ())], -0.038f, -0.04f);
          } else {
            Transform tempObjTt = parentObject.transform.Find (_currentLevel + "_" + (i - 1));
            GO.transform.localPosition =
              new Vector3 (tempObjTt.transform.localPosition.x - 0.020f - charSize[int.Parse (tempCharChar[i - 1].ToString ())] / 2f - charSize[int.Parse (tempCharChar[i].ToString ())] / 2f, -0.038f, -0.04f);
          }
        } else if (tempCharChar.Length == 4) {
          // Four-digit labels use a set scale, a smaller gap and a reduced first width so they fit
          // on the button.
          GO.transform.localScale = new Vector3 (62f, 62f, 62f);
          if (i == 0) {
            GO.transform.localPosition = new Vector3 (0.14f - charFrontSpace[int.Parse (tempCharChar[i].ToString ())] / 1.235f, -0.030f, -0.04f);
          } else {
            Transform tempObjTt = parentObject.transform.Find (_currentLevel + "_" + (i - 1));
            GO.transform.localPosition =
              new Vector3 (tempObjTt.transform.localPosition.x - 0.005f - charSize[int.Parse (tempCharChar[i - 1].ToString ())] / 2.47f - charSize[int.Parse (tempCharChar[i].ToString ())] / 2f, -0.030f, -0.04f);
          }
        }
      }
      // The parent is moved once all digits are placed; the digit offsets are local to it, so they
      // move with it.
      parentObject.transform.localPosition = new Vector3 (0f, -0.00127f, 0.000704f);
    }
  }
  /// <summary>
  /// Returns the text before the first underscore, or the whole string when there is none.
  /// </summary>
  private string splitLevelNum (string txt) {
    string[] data = txt.Split ('_');
    return data[0];
  }
  /// <summary>
  /// Same lap and segment walk as processPlaceObjectsDetails, returning only the level number at
  /// the camera's distance.
  /// </summary>
  private int currentLevelId () {
    int idxCnt = (int) (fCameraTravesDistance / fCameraTravesTotalDistance);
    if (idxCnt < 0) {
      idxCnt = 0;
    }
    double tempTravelDistance = fCameraTravesDistance % fCameraTravesTotalDistance;
    double tempCurrTravelDistance = 0;
    int currIdx = 0;
    for (int i = 0; i < listVectorPos.Count - 1; i++) {
      tempCurrTravelDistance += Vector3.Distance (listVectorPos[i], listVectorPos[i + 1]);
      if (tempCurrTravelDistance >= tempTravelDistance) {
        currIdx = i;
        break;
      }
    }
    return (currIdx + 1 + idxCnt * (listVectorPos.Count - 1));
  }
  /// <summary>
  /// Creates one hidden button per point after the first, so button i-1 belongs to point i; they
  /// stay hidden until btnObjectActived shows them.
  /// </summary>
  public void placeLevelObjects1 () {
    nBtnUnlockedCnt = getUnlockedLevel ();
    for (int i = 1; i < listVectorPos.Count; i++) {
      if (i == 1) {
        prevPosVect = listVectorPos[0];
      }
      // The offset direction is perpendicular to the line from the previous button's placed
      // position, not from the previous raw point.
      Vector3 tempVecPos = crossVector (listVectorPos[i], prevPosVect);
      // Even and odd buttons are pushed 0.4 to opposite sides of the path, giving a zigzag.
      if (i % 2 == 0) {
        tempVecPos = listVectorPos[i] + tempVecPos * -0.4f;
      } else {
        tempVecPos = listVectorPos[i] + tempVecPos * 0.4f;
      }
      GameObject GO = UnityEngine.Object.Instantiate (Resources.Load ("Objects/Map/map_level_btn"), tempVecPos, Quaternion.Euler (0, rotationAngleForPoints[i], 0)) as GameObject;
      GO.SetActive (false);
      gameobject_Btn.Add (GO);
      // Every button gets three inactive star children named star1–star3, which the star code
      // finds by name.
      GameObject StarMat1 = UnityEngine.Object.Instantiate (Resources.Load ("Objects/Num/Star"), Vector3.zero, Quaternion.identity) as GameObject;
      StarMat1.name = "star1";
      StarMat1.SetActive (false);
      StarMat1.transform.parent = gameobject_Btn[i - 1].transform;
      GameObject StarMat2 = UnityEngine.Object.Instantiate (Resources.Load ("Objects/Num/Star"), Vector3.zero, Quaternion.identity) as GameObject;
      StarMat2.name = "star2";
      StarMat2.SetActive (false);
      StarMat2.transform.parent = gameobject_Btn[i - 1].transform;
      GameObject StarMat3 = UnityEngine.Object.Instantiate (Resources.Load ("Objects/Num/Star"), Vector3.zero, Quaternion.identity) as GameObject;
      StarMat3.name = "star3";
      StarMat3.SetActive (false);
      StarMat3.transform.parent = gameobject_Btn[i - 1].transform;
      prevPosVect = tempVecPos;
    }
  }
  /// <summary>
  /// Returns the horizontal vector perpendicular to the direction from _prev to _curr. Example: a
  /// direction of +z gives +x; equal points give zero, so no offset.
  /// </summary>
  public Vector3 crossVector (Vector3 _curr, Vector3 _prev) {
    Vector3 tempCurr = new Vector3 (_curr.x - _prev.x, _curr.y - _prev.y, _curr.z - _prev.z);
    tempCurr.Normalize ();
    return Vector3.Cross (Vector3.up, tempCurr);
  }
  /// <summary>
  /// Returns the yaw in degrees from forward to the direction of travel, signed by its x component.
  /// Example: a direction of +x gives -90, and -x gives 90.
  /// </summary>
  public float findRotation (Vector3 pos, Vector3 prevpos) {
    Vector3 tempVect = new Vector3 (pos.x - prevpos.x, pos.y - prevpos.y, pos.z - prevpos.z);
    tempVect.Normalize ();
    var rotation = Vector3.Angle (tempVect, Vector3.forward);
    Vector3 cross = Vector3.Cross (tempVect, Vector3.up);
    if (cross.z < 0) {
      rotation = -rotation;
    }

    return -rotation;
  }

  public int getButtonClickedId () {
    return nClickedBtnId;
  }

  public void setGlowAnim (int _buttonIndex) {
    // Level indices are folded into button slots by modulo 200; C# keeps the sign, so negative
    // indices are skipped.
    _buttonIndex %= 200;
    if (_buttonIndex >= 0) {
      mats = gameobject_Btn[_buttonIndex].GetComponent<Renderer> ().materials;
      mats[1] = BtnAnimMaterial;
      gameobject_Btn[_buttonIndex].GetComponent<Renderer> ().materials = mats;
    }
  }

  /// <summary>
  /// Saves the button's resting position for animMapButton1 and lifts the frontier button by one
  /// unit so it can drop back into place.
  /// </summary>
  public void setObject (int _buttonIndex) {
    int tempButtonIndex = _buttonIndex;
    _buttonIndex %= 200;
    if (_buttonIndex >= 0) {
      tmpVectPosObj = gameobject_Btn[_buttonIndex].transform.position;
      if (getUnlockedLevel () == (tempButtonIndex + 1)) {
        gameobject_Btn[_buttonIndex].transform.position = gameobject_Btn[_buttonIndex].transform.position + Vector3.up;
      }
    }
    bStartAnim = false;
  }

  public void animMapButton1 (int _buttonIndex) {
    int tempButtonIndex = _buttonIndex;
    _buttonIndex %= 200;
    // Drops the frontier button while it is above rest, faster on each call through ntmp.
    if (gameobject_Btn[_buttonIndex].transform.position.y > tmpVectPosObj.y) {
      if (getUnlockedLevel () == (tempButtonIndex + 1)) {
        gameobject_Btn[_buttonIndex].transform.position = gameobject_Btn[_buttonIndex].transform.position + Vector3.down * (Time.deltaTime * 0.1f * ntmp++);
      }
    } else {
      // The base scale is captured only once per animation so the pulse does not build on an
      // already scaled size.
      if (!bStartAnim) {
        localScaleVect = gameobject_Btn[_buttonIndex].transform.localScale;
        fScaleFact = 1;
        bStartAnim = true;
      }
      // Snaps the button to its saved rest position before scaling, which removes any overshoot
      // from the drop.
      gameobject_Btn[_buttonIndex].transform.position = tmpVectPosObj;
      // Pulses the scale: 12 steps up, then 12 down, repeating. Example: with a fixed step of
      // 0.02, each step adds 0.017 and the peak is about 1.2.
      if (!bCheckAnim) {
        fScaleFact += (Time.fixedDeltaTime * 0.85f);
        nCnt++;
        if (nCnt == 12) {
          bCheckAnim = true;
        }
      } else {
        fScaleFact -= (Time.fixedDeltaTime * 0.85f);
        nCnt--;
        if (nCnt == 0) {
          bCheckAnim = false;
        }
      }
      gameobject_Btn[_buttonIndex].transform.localScale = localScaleVect * fScaleFact;
    }
  }

  public void animMapButtonScale (int _buttonIndex) {
    _buttonIndex %= 200;
    if (_buttonIndex >= 0) {
      // Shrinks by 12% and resets the drop speed for the next setObject and animMapButton1
      // sequence.
      gameobject_Btn[_buttonIndex].transform.localScale = gameobject_Btn[_buttonIndex].transform.localScale * 0.88f;
    }
    ntmp = 0;
  }
  public void getStartAchivements () {
    // Returns at once when all four achievement flags are already 1.
    if (CALVILIO_Preference.getInstance ()._Get<int> ("ACHIEVEMENT_ID_1", 0) == 1 &&
      CALVILIO_Preference.getInstance ()._Get<int> ("ACHIEVEMENT_ID_2", 0) == 1 &&
      CALVILIO_Preference.getInstance ()._Get<int> ("ACHIEVEMENT_ID_3", 0) == 1 &&
      CALVILIO_Preference.getInstance ()._Get<int> ("ACHIEVEMENT_ID_4", 0) == 1
    ) {
      return;
    }
    int totalStarCnt = 0;
    int totalLevCnt = 0;
    SQLite4Unity3d.TableQuery<SQL_LevelStarCount> tableData = sqlliteConn.Table<SQL_LevelStarCount> ();
    // Adds up the stars of levels below 10 and counts levels with three stars.
    foreach (var row in tableData) {
      if (row.LevelID < 10) {
        totalStarCnt = totalStarCnt + row.LevelStarCount;
      }
      if (row.LevelStarCount == 3) {
        totalLevCnt++;
      }
    }

  }

  /// <summary>
  /// Stores the best star count for a level, then advances the unlock. Example: stored 2 and new 1
  /// → unchanged; new 3 → updated to 3.
  /// </summary>
  public void insertLevelStarData (int _levelId, int _starCnt) {
    bool isInserted = false;
    int insertedId = 0;
    SQLite4Unity3d.TableQuery<SQL_LevelStarCount> tableData = sqlliteConn.Table<SQL_LevelStarCount> ();
    foreach (var row in tableData) {
      if (row.LevelID == _levelId) {
        isInserted = true;
        insertedId = row.LevelStarCount;
      }
    }
    // A new level is inserted; an SQLite error here is only logged, and the unlock still runs.
    if (!isInserted) {
      try {
        sqlliteConn.Insert (new SQL_LevelStarCount () { LevelID = _levelId, LevelStarCount = _starCnt });
      } catch (SQLite4Unity3d.SQLiteException e) {
        Debug.Log ("Excep:" + e.Message);
      }
    } else {
      if (insertedId < _starCnt) {
        string updt = "update SQL_LevelStarCount set LevelStarCount = ? where LevelID = ?";
        sqlliteConn.Execute (updt, _starCnt, _levelId);
      }
    }

    // Runs whether or not the stars changed, so replaying a level still updates the saved
    // position.
    levUnlockPoints (_levelId);
  }
  private void getInsertedValues () {
    SQLite4Unity3d.TableQuery<SQL_LevelStarCount> tableData = sqlliteConn.Table<SQL_LevelStarCount> ();
    foreach (var row in tableData) {
      Debug.Log (row.ToString ());
    }

  }

  /// <summary>
  /// Returns the decimal digits of the number. Example: 123 → '1', '2', '3'.
  /// </summary>
  public char[] mapPointGen (int _mapCurrPoint) {
    return (_mapCurrPoint.ToString ()).ToCharArray ();
  }

  private string sepName (string _btnName) {
    string[] namesplist = _btnName.Split ('_');
    return namesplist[0];
  }

  /// <summary>
  /// A tap counts only when it begins and ends on the same unlocked button; Began gives press
  /// feedback and Ended restores the button and fires the callback.
  /// </summary>
  public void mapButtonEventChecking (Vector3 _pos, TouchPhase _phase, System.Action<int> buttonClickPoint) {
    RaycastHit hit;
    // The screen-area checks use Input.mousePosition, while the raycasts use _pos.
    Vector2 mousePos = Input.mousePosition;
    try {
      if (_phase == TouchPhase.Began) {
        if (Physics.Raycast (Camera.main.ScreenPointToRay (_pos), out hit)) {
          // Presses are ignored when both x ≤ ScaleX(50) and y ≤ ScaleX(55).
          if (mousePos.x > (CALVILIO_UIcommonFunc.ScaleX (50f)) || mousePos.y > (CALVILIO_UIcommonFunc.ScaleX (55f))) {
            if ((hit.transform.name).EndsWith ("_mbtn")) {
              // The level comes from the button name; a name whose prefix is not a number throws
              // FormatException, which is caught below.
              int tempLevelId = int.Parse (sepName (hit.transform.name));
              if (tempLevelId <= nBtnUnlockedCnt) {
                clickedGameObj = hit.transform.gameObject;
                // The original materials are kept so Ended can put them back after the glow and
                // the 80% shrink.
                tmpMats = clickedGameObj.GetComponent<Renderer> ().materials;
                mats = clickedGameObj.GetComponent<Renderer> ().materials;
                mats[1] = BtnAnimMaterial;
                clickedGameObj.GetComponent<Renderer> ().materials = mats;
                localScaleVect = hit.transform.localScale;
                hit.transform.localScale = localScaleVect * 0.8f;
                bButtonClick = true;
              }
            }
          }
        }
      } else if (_phase == TouchPhase.Moved) {
        if (Physics.Raycast (Camera.main.ScreenPointToRay (_pos), out hit)) {

        }
      } else if (_phase == TouchPhase.Ended) {
        // Only a press accepted on Began is handled; other releases change nothing.
        if (bButtonClick) {
          if (clickedGameObj != null) {
            clickedGameObj.transform.localScale = localScaleVect;
            clickedGameObj.GetComponent<Renderer> ().materials = tmpMats;
          }
          if (Physics.Raycast (Camera.main.ScreenPointToRay (_pos), out hit)) {
            // Releases are ignored when both x ≥ ScaleX(260) and y ≤ ScaleX(55).
            if (mousePos.x < (CALVILIO_UIcommonFunc.ScaleX (260f)) || mousePos.y > (CALVILIO_UIcommonFunc.ScaleX (55f))) {
              // Comparing with clickedGameObj rejects a drag that ends on a different button.
              if ((hit.transform.name).EndsWith ("_mbtn") && clickedGameObj == hit.transform.gameObject) {
                nClickedBtnId = int.Parse (sepName (hit.transform.name));
                if (nClickedBtnId <= nBtnUnlockedCnt) {
                  // The id is saved as the position to return to before the caller is told.
                  setClickedPoint (nClickedBtnId);
                  buttonClickPoint (nClickedBtnId);
                }

              }
            }
          }
          // Reset even when the release misses, so the next press starts fresh.
          bButtonClick = false;
        }
      }
    } catch (FormatException e) {
      Debug.Log ("FormatException : " + e.Message);
    }
  }

  /// <summary>
  /// Destroys all buttons and refreshes the unlocked count; placeLevelObjects1 must run again
  /// before the map is used.
  /// </summary>
  public void destroyandReInitGameObj () {
    foreach (GameObject go in gameobject_Btn) {
      UnityEngine.Object.Destroy (go);
    }
    gameobject_Btn.Clear ();
    gameobject_Btn = new List<GameObject> ();
    nBtnUnlockedCnt = getUnlockedLevel ();
  }

  /// <summary>
  /// Destroys the buttons but keeps the cached unlocked count as it is.
  /// </summary>
  public void destroyMapBtnObjs () {
    if (gameobject_Btn.Count > 0) {
      foreach (GameObject item in gameobject_Btn) {
        UnityEngine.Object.Destroy (item);
      }
      gameobject_Btn.Clear ();
    }
  }
  /// <summary>
  /// Removes every star record and the table itself; the table is gone until CreateTable runs
  /// again, as it does in the constructor.
  /// </summary>
  public void deleteMapData () {
    sqlliteConn.DeleteAll<SQL_LevelStarCount> ();
    sqlliteConn.DropTable<SQL_LevelStarCount> ();
  }

}
