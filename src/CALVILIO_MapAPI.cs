/*
 * Draws a vertically scrolling level map with immediate-mode GUI, turns touches inside it into a
 * scroll offset and level taps, and keeps unlock progress in preferences and per-level star counts
 * in an SQLite table. The constructor loads textures, opens the database and calls
 * updateNoOFLevels, which sizes every per-level position array. updateMap then runs per touch to
 * move imgY and recompute positions through processMapPointsPos, while drawMap draws from those
 * arrays. The draw pass also sets nEnable, which calculateClickPoint reads, so no tap is accepted
 * before the first draw.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SQLite4Unity3d;

public class CALVILIO_MapAPI
{
	#region ObjectsInCALVILIO_MapAPI
	private GUIStyle lblStyle;
	private SQLiteConnection sqlliteConn;
	#endregion

	#region VariablesInCALVILIO_MapAPI

	public string sDBName = "StreetChaserMap.db"; 
	/// <summary>
	/// Preference keys: the first holds the highest unlocked point, the second the point the
	/// character stands on.
	/// </summary>
	private string kUnlockedLevelPointPrefs = "keyunlockedlevelpoint";
	private string kCharAnimCurrentPointPrefs = "kCharAnimCurrentPointPrefs";

	private Vector2 pTouchPos;
	private TouchPhase pTouchPhase;

	private Vector2 vectCharAnimPos; // to move One map to another map - char animating
	private int nCharAnimIndex = -1; // to move One map to another map - char animating

	/// <summary>
	/// Design-space point positions for one map screen; entry j is reused for slot j of every
	/// screen, so it needs at least nNoOfLevelsPerScrn entries.
	/// </summary>
	private Vector2[] vectPoints;

	private int nNOOFLVLOBJ;
	private int nNoOfLevelsPerScrn;
	private int nNoOfLevels;

	private Rect mapView;
	private Texture2D[] bgImgMaps;
	private Texture2D btnPointImgEnable;
	private Texture2D btnPointImgDisable;
	private Texture2D pStar;
	private Texture2D pStarBg;
	private int nBtnEnableCount;

	private Vector2 touchBeganPos;
	private Vector2 prevPos;
	private Vector2 currPos;
	private Vector2 diffPos;

	private float imgY;
	private int nWidth;
	private int nHeight;
	private int nBtnCnt;
	private int[] ntxt;

	private bool bAnimChar;
	/// <summary>
	/// Count of points drawn as unlocked in the last drawMapItemsOnScrollView pass; it stays 0
	/// until the first draw.
	/// </summary>
	private int nEnable;
	private float fPointWidth;
	private float fPointHeight;
	private float fMapBgWidth;
	private float fMapBgHeight;
	private float fStarWidth;
	private float fStarHeight;
	private float[] fPointX;
	private float[] fPointY;
	private float[] fMapBgY;
	private float[] fPointLvlX;
	private float[,] fPointStarX;
	private float[] fPointStarY;

	/// <summary>
	/// Star counts in table enumeration order, read by position: entry i is used for point i
	/// whatever its LevelID.
	/// </summary>
	private List<int> lstStarCount;

	#endregion

	#region MethodsInCALVILIO_MapAPI

	/// <summary>
	/// Initializes a new instance of the <see cref="CALVILIO_MapAPI"/> class.
	/// </summary>
	/// <param name="_mapViewRect">Mapview rect.</param>
	/// <param name="_points">Points.</param>
	/// <param name="_mapBGImages">Map BG images.</param>
	/// <param name="_btnPointDActTxt">Button point D act text.</param>
	/// <param name="_btnPointActTxt">Button point act text.</param>
	/// <param name="_noOfLevels">No of levels.</param>
	/// <param name="_noOfBtnsPerScrn">No of btns per scrn.</param>
	public CALVILIO_MapAPI(Rect _mapViewRect, Vector2[] _points, Texture2D[] _mapBGImages, string _btnPointDActTxt,
		string _btnPointActTxt, int _noOfLevels, int _noOfBtnsPerScrn)
	{
		setButtonSize(35, 35);
		imgY = 0.0f;
		setButtonAnimCharInfo(false);

		pStar = Resources.Load("mapImages/star") as Texture2D;
		pStarBg = Resources.Load("mapImages/bg_star") as Texture2D;
		nBtnEnableCount = getUnlockedLevelPoint();
		vectPoints = _points;
		mapView = _mapViewRect;
		bgImgMaps = new Texture2D[_mapBGImages.Length];
		bgImgMaps = _mapBGImages;
		btnPointImgDisable = Resources.Load("mapImages/" + _btnPointDActTxt) as Texture2D;
		btnPointImgEnable = Resources.Load("mapImages/" + _btnPointActTxt) as Texture2D;
		prevPos = new Vector2();
		currPos = new Vector2();

		// The connection must be open before updateNoOFLevels, whose getLevelStarCount queries
		// this table; bgImgMaps must also be set first, since its length bounds the random picks.
		DBSettings(sDBName);
		sqlliteConn.CreateTable<SQL_LevelStarCount>(CreateFlags.None);
		updateNoOFLevels(_noOfBtnsPerScrn, _noOfLevels);
	}

	public void updateNoOFLevels(int _noOfBtnsPerScrn, int _totNoofLevels)
	{
		nNoOfLevelsPerScrn = _noOfBtnsPerScrn;
		nNoOfLevels = _totNoofLevels;
		// Example: 25 levels with 10 per screen gives CeilToInt(2.5) = 3 screens, the last holding
		// 5 points.
		nNOOFLVLOBJ = Mathf.CeilToInt((float)nNoOfLevels / (float)nNoOfLevelsPerScrn);
		ntxt = new int[nNOOFLVLOBJ];

		for (int i = 0; i < nNOOFLVLOBJ; i++)
			ntxt[i] = Random.Range(0, bgImgMaps.Length);

		fMapBgWidth = CALVILIO_UIcommonFunc.ScaleX(mapView.width);
		fMapBgHeight = CALVILIO_UIcommonFunc.ScaleY(mapView.height);
		fStarWidth = CALVILIO_UIcommonFunc.ScaleX(18);
		fStarHeight = CALVILIO_UIcommonFunc.ScaleY(18);
		fPointX = new float[nNoOfLevels];
		fMapBgY = new float[nNOOFLVLOBJ];
		fPointY = new float[nNoOfLevels];
		fPointLvlX = new float[nNoOfLevels];
		fPointStarX = new float[nNoOfLevels, 3]; // 3-star
		fPointStarY = new float[nNoOfLevels];
		lstStarCount = new List<int>();
		getLevelStarCount();
		processMapPointsPos();
	}

	/// <summary>
	/// Sets the size of the button.
	/// </summary>
	/// <param name="_width">Width.</param>
	/// <param name="_height">Height.</param>
	public void setButtonSize(int _width, int _height)
	{
		nWidth = _width;
		nHeight = _height;
		// Both sizes use ScaleX, so equal width and height keep a point square in pixels; they
		// also bound how far a touch may drift and still count as a tap.
		fPointWidth = CALVILIO_UIcommonFunc.ScaleX(nWidth);
		fPointHeight = CALVILIO_UIcommonFunc.ScaleX(nHeight);
	}

	public void setButtonAnimCharInfo(bool _isAnimChar, int _nNoofFrameInX = 1, int _nNoofFrameInY = 1, int _spriteWidth = 40)
	{
		bAnimChar = _isAnimChar;
	}

	private void DBSettings(string DatabaseName)
	{
		var path = string.Format(@"{0}/{1}", Application.persistentDataPath, DatabaseName);

		// Is database on disk in our persistent data path?
		if (!File.Exists(path))
		{
			Debug.Log("Database not in Persistent path ");
			WWW loadDb = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName); // this is the path to your StreamingAssets in android
			while (!loadDb.isDone)
			{
			}
			// then save to Application.persistentDataPath
			File.WriteAllBytes(path, loadDb.bytes);

			Debug.Log("Database written");
		}

		var dbPath = path;

		sqlliteConn = new SQLiteConnection(dbPath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create, false);
	}

	public int getUnlockedLevelPoint()
	{
		return CALVILIO_Preference.getInstance()._Get(kUnlockedLevelPointPrefs, 0);
	}

    public void setUnlockedLevelPoint(int _unlockedLevel)
    {
        // The character point is stored on every call, but the unlock level only rises: with 5
        // stored, a call with 3 returns early and a call with 7 saves 7.
        CALVILIO_Preference.getInstance()._Set(kCharAnimCurrentPointPrefs, _unlockedLevel);
        if (nBtnEnableCount > _unlockedLevel)
        {
            return;
        }

        nBtnEnableCount = _unlockedLevel;
        CALVILIO_Preference.getInstance()._Set(kUnlockedLevelPointPrefs, nBtnEnableCount);
    }

	public void setDefaultUnlockedLevelPoint()
	{
		// Recreating the table clears every star count, and getLevelStarCount then empties
		// lstStarCount before the unlock level goes back to 0.
		sqlliteConn.DropTable<SQL_LevelStarCount>();
		sqlliteConn.CreateTable<SQL_LevelStarCount>(CreateFlags.None);
		getLevelStarCount();

		nBtnEnableCount = 0;
		CALVILIO_Preference.getInstance()._Set(kUnlockedLevelPointPrefs, nBtnEnableCount);
	}

	public void updateMap(Vector2 _touchPos, TouchPhase _touchPhase, System.Action<int> buttonClickPoint)
	{
		pTouchPos = _touchPos;
		pTouchPhase = _touchPhase;

		Rect mapArea;
		mapArea = new Rect();
		mapArea.x = CALVILIO_UIcommonFunc.ScaleX(mapView.x);
		mapArea.y = CALVILIO_UIcommonFunc.ScaleY(mapView.y);
		mapArea.width = CALVILIO_UIcommonFunc.ScaleX(mapView.width);
		mapArea.height = CALVILIO_UIcommonFunc.ScaleY(mapView.height);

		// Touch positions have a bottom-left origin, so y is flipped to GUI space before the test;
		// touches outside the map are ignored.
		if (mapArea.Contains(new Vector2(pTouchPos.x, Screen.height - pTouchPos.y)))
		{
            // Stationary returns before any scroll or position update; Began only records the
            // start and zeroes diffPos, so imgY does not move.
            if (pTouchPhase == TouchPhase.Stationary)
            {
				return;

            } else if (pTouchPhase == TouchPhase.Began)
            {
                prevPos = pTouchPos;
                touchBeganPos = pTouchPos;
                diffPos = Vector2.zero;

            } else if (pTouchPhase == TouchPhase.Moved)
            {
                currPos = pTouchPos;
                diffPos.x = (currPos.x - prevPos.x);
                // Vertical drag in GUI space, passed through reScaleY and halved while moving;
                // Ended uses the full delta. Only y scrolls the map.
                diffPos.y = 0.5f*CALVILIO_UIcommonFunc.reScaleY((Screen.height - currPos.y) - (Screen.height - prevPos.y));
                prevPos = currPos;

            } else if (pTouchPhase == TouchPhase.Ended)
            {
                currPos = pTouchPos;
                diffPos.x = (currPos.x - prevPos.x);
                diffPos.y = 1.0f*CALVILIO_UIcommonFunc.reScaleY((Screen.height - currPos.y) - (Screen.height - prevPos.y));
            }

            imgY += diffPos.y; // update the y value

			// Example: with 3 screens and a map height of 480, imgY stays in 0 to 960.
			if (imgY < 0)
				imgY = 0;
			if (imgY > (nNOOFLVLOBJ - 1) * mapView.height)
				imgY = (nNOOFLVLOBJ - 1) * mapView.height;

			// Hit testing recomputes positions from the already updated imgY, so it does not
			// depend on the arrays refreshed below.
			if (pTouchPhase == TouchPhase.Ended)
			{
				calculateClickPoint(buttonClickPoint);
			}

            processMapPointsPos();

		}
	}

	private void processMapPointsPos()
	{
		for (int i = 0; i < nNOOFLVLOBJ; i++)
		{
			// Screen i sits one map height above screen i - 1; raising imgY shifts every screen
			// down and brings higher screens into view.
			fMapBgY[i] = CALVILIO_UIcommonFunc.ScaleY(calculateScrolDistance()) - fMapBgHeight * i;

			for (int j = 0; j < nNoOfLevelsPerScrn; j++)
			{
				// Flat level index: with 10 per screen, screen 1 slot 3 is level 13; slots past
				// nNoOfLevels on the last screen are skipped.
				int aIdx = nNoOfLevelsPerScrn * i + j;
				if (aIdx < nNoOfLevels)
				{
					fPointX[aIdx] = processPosX(j);
					fPointY[aIdx] = processPosY(i, j);
					// The label sits 10 design units right of the point; the three stars sit at 0,
					// 12 and 24, and 18 units above it.
					fPointLvlX[aIdx] = processStarPosX(j,10);
					int nXAdj = 12;
					for (int j1 = 0; j1 < 3; j1++)
					{
						fPointStarX[aIdx, j1] = processStarPosX(j,nXAdj*j1);
					}
					fPointStarY[aIdx] = processStarPosY(i, j, -18);
				}
			}
		}
	}

	private void calculateClickPoint(System.Action<int> buttonClickPoint)
	{
		// A release counts as a tap only when it ends within one point's width and height of where
		// it began, so a drag selects no level.
		if (Mathf.Abs(pTouchPos.x - touchBeganPos.x) <= fPointWidth &&
			Mathf.Abs(pTouchPos.y - touchBeganPos.y) <= fPointHeight)
		{
			for (int i = 0; i < nNOOFLVLOBJ; i++)
			{
				for (int j = 0; j < nNoOfLevelsPerScrn; j++)
				{
					if (pTouchPos.x >= processPosX(j) && pTouchPos.x <= processPosX(j) + fPointWidth)
					{
						float fYpos = Screen.height - pTouchPos.y;
						if (fYpos >= processPosY(i, j) && fYpos <= processPosY(i, j) + fPointHeight)
						{
							int nIndex = nNoOfLevelsPerScrn * i + j; // update character point to current point index
							// With nBtnEnableCount 2 the last draw set nEnable to 3, so points 0
							// to 2 respond; this also rejects slots past the last level.
							if (nIndex < nEnable)
							{
								if (bAnimChar)
								{
									CALVILIO_Preference.getInstance()._Set(kCharAnimCurrentPointPrefs, nIndex);
								}
								buttonClickPoint(nIndex);
							}
						}
					}
				}
			}
		}
	}

	private float calculateScrolDistance()
	{
		// The two height terms cancel, so this evaluates to imgY.
		float yImgPos = mapView.height - mapView.height + imgY;
		return yImgPos;
	}

	private float processPosX(int idx)
	{
		return CALVILIO_UIcommonFunc.ScaleX(vectPoints[idx].x);
	}

	private float processPosY(int idxI, int idxJ)
	{
		// Flips the design y, lifts the point by its height, adds the scroll, then moves up one
		// scaled map height per screen and adds the slot index j in pixels.
		return CALVILIO_UIcommonFunc.ScaleY(mapView.height - vectPoints[idxJ].y - nHeight + calculateScrolDistance()) -
			CALVILIO_UIcommonFunc.ScaleY(mapView.height) * idxI + idxJ;
	}


	public void drawMap()
	{
		GUI.BeginScrollView(new Rect(CALVILIO_UIcommonFunc.ScaleX(mapView.x), CALVILIO_UIcommonFunc.ScaleY(mapView.y),
			CALVILIO_UIcommonFunc.ScaleX(mapView.width), CALVILIO_UIcommonFunc.ScaleY(mapView.height)), mapView.position, new Rect());
		drawMapItemsOnScrollView();
		GUI.EndScrollView();
	}

	public void drawMapItemsOnScrollView()
	{
		// Both counters restart every frame: nEnable counts unlocked points drawn, nBtnCnt numbers
		// their labels from 1.
		nEnable = 0;
		nBtnCnt = 1;

		for (int i = 0; i < nNoOfLevels; i++)
		{
			if (i < nNOOFLVLOBJ) // draw map bg 
			{
				// Each screen gets one background while i is below the screen count, always
				// bgImgMaps[0].
				GUI.DrawTexture(new Rect(0, fMapBgY[i], fMapBgWidth, fMapBgHeight), bgImgMaps[0]);
			}
			// A saved value N unlocks points 0 to N, N + 1 points in all.
			if (nBtnEnableCount >= nEnable)         // draw unlocked points
			{
				GUI.DrawTexture(new Rect(fPointX[i], fPointY[i], fPointWidth, fPointHeight), btnPointImgEnable);
				drawLabelLevelInfo(i);
				drawStarCalculations(i);
				nEnable++;
			}
			else                                    // draw locked points
			{
				GUI.DrawTexture(new Rect(fPointX[i], fPointY[i], fPointWidth, fPointHeight), btnPointImgDisable);
			}
			// This first holds at i = nBtnEnableCount, the last unlocked point; on that first
			// frame the index is saved as the character point, and afterwards the saved value is
			// only read.
			if (bAnimChar && nBtnEnableCount < nEnable) // draw char at current locked point after unlocked points
			{
				if (nCharAnimIndex == -1)
				{
					CALVILIO_Preference.getInstance()._Set(kCharAnimCurrentPointPrefs, i);
				}
				nCharAnimIndex = CALVILIO_Preference.getInstance()._Get(kCharAnimCurrentPointPrefs, 0);
				vectCharAnimPos.x = fPointX[nCharAnimIndex];
				vectCharAnimPos.y = fPointY[nCharAnimIndex];
			}
		}
	}

	private void drawLabelLevelInfo(int _idxI)
	{
		if (lblStyle == null)
		{
			lblStyle = new GUIStyle();
		}
		lblStyle.fontSize = (int)CALVILIO_UIcommonFunc.ScaleX(16);
		lblStyle.fontStyle = FontStyle.BoldAndItalic;
		lblStyle.normal.textColor = Color.black;
		// Post-increment numbers labels 1, 2, 3 in drawing order, which is index + 1 since
		// unlocked points come first.
		GUI.Label(new Rect(fPointLvlX[_idxI], fPointY[_idxI], fPointWidth, fPointHeight),
			"" + nBtnCnt++, lblStyle);
	}

	private void touchTestDraw()
	{
		if (pTouchPhase == TouchPhase.Ended)
		{
			if (lblStyle == null)
			{
				lblStyle = new GUIStyle();
			}
			lblStyle.fontSize = (int)CALVILIO_UIcommonFunc.ScaleX(34);
			lblStyle.fontStyle = FontStyle.BoldAndItalic;
			lblStyle.normal.textColor = Color.red;
			GUI.Label(new Rect(pTouchPos.x, Screen.height - pTouchPos.y, fPointWidth, fPointHeight), "X", lblStyle);
		}
	}

	public void dropLevelStarTable()
	{
		sqlliteConn.DropTable<SQL_LevelStarCount>();
	}

	public void insertLevelStarData(int _LevelNo, int _LevelStar)
	{
		// The update only raises a count: a row changes just when its stored stars are below
		// _LevelStar.
		var _UpdateQuery = "update SQL_LevelStarCount set LevelStarCount =" + _LevelStar + " where LevelID =" + _LevelNo + " and LevelStarCount < " + _LevelStar;
		// Zero affected rows means no row or an equal or higher count; an insert is tried either
		// way and any SQLiteException it raises is logged.
		if (sqlliteConn.SQLitePassByQuery(_UpdateQuery) <= 0)			// with update affected rows == 0 : insert new row
		{
			try
			{
				sqlliteConn.Insert(new SQL_LevelStarCount { LevelID = _LevelNo, LevelStarCount = _LevelStar });

			}
			catch (SQLiteException e)
			{
				Debug.Log("Excep:" + e.Message);
			}
		}
		getLevelStarCount();
	}

	private void getLevelStarCount()
	{
		var query = sqlliteConn.Table<SQL_LevelStarCount>();

		lstStarCount.Clear();
		foreach (var aStarCount in query)
		{
			lstStarCount.Add(aStarCount.LevelStarCount);
		}
	}

	private void drawStarCalculations(int _idx)
	{
		for (int k = 0; k < 3; k++)
		{
			// Example: a count of 2 fills stars 0 and 1 and leaves star 2 as background; a missing
			// entry leaves all three as background.
			if (lstStarCount.Count > _idx && lstStarCount[_idx] >= k + 1 && lstStarCount[_idx] > 0)
			{
				GUI.DrawTexture(new Rect(fPointStarX[_idx, k], fPointStarY[_idx], fStarWidth, fStarHeight), pStar);
			}
			else
			{
				GUI.DrawTexture(new Rect(fPointStarX[_idx, k], fPointStarY[_idx], fStarWidth, fStarHeight), pStarBg);
			}
		}
	}
	
	private float processStarPosX(int idx, int _starPos)
	{
		return CALVILIO_UIcommonFunc.ScaleX(vectPoints[idx].x + _starPos);
	}
	
	private float processStarPosY(int idxI, int idxJ,int _starPosAdj)
	{
		// Same as processPosY plus a scaled offset; -18 places the stars above the point.
		return CALVILIO_UIcommonFunc.ScaleY(mapView.height - vectPoints[idxJ].y - nHeight + calculateScrolDistance()) -
			CALVILIO_UIcommonFunc.ScaleY(mapView.height) * idxI + idxJ + CALVILIO_UIcommonFunc.ScaleY(_starPosAdj);
	}


	private void drawCharPointMoveAnim()
	{

	}

	#endregion

}
