/*
 * Defines plain data holders for zone paths, animation frames, ranked list entries, timed display
 * items, catch counts and daily challenges, plus helpers for text resources and interpolation.
 * CALVILIO_File reads a Resources text asset into lines and appends lines to files on disk.
 * CALVILIO_FileReading loads "Info/objDetails" once and reads six consecutive sections from that
 * single reader into static arrays. Each section starts with a count line followed by its data
 * lines, and lines starting with "//" or left blank are skipped. CALVILIO_LagrangeInterPolation
 * stores (x, y) points and evaluates the Lagrange polynomial through them.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

/// <summary>
/// CALVILIO Zone path data
/// </summary>
public class CALVILIO_ZoneData
{
    public int nPathID;                             // Path ID
    public bool bIsReverse;                      // Check Zone Traverse Or Reverse Traverse

    public CALVILIO_ZoneData(int pid, bool travRev)
    {
        nPathID = pid;
        bIsReverse = travRev;
    }
}

public class CALVILIO_JsonAnimData
{
    public Vector3 location;
    public Vector3 rotation;
    public Vector3 scaling;
    public Vector3 dimensions;
    public int framestep;

    public CALVILIO_JsonAnimData(Vector3 loc, Vector3 rot, Vector3 scal, Vector3 dim, int frmstp)
    {
        location = loc;
        rotation = rot;
        scaling = scal;
        dimensions = dim;
        framestep = frmstp;
    }
}

public class CALVILIO_ScrollData
{
    public string Id;
    public string Rank;
    public string Name;
    public string Score;
    public Texture2D pTexture;

    public CALVILIO_ScrollData(string id, string rank, string name, string score, Texture2D tex)
    {
        Id = id;
        Rank = rank;
        Name = name;
        Score = score;
        pTexture = tex;
    }
}

public class CALVILIO_DisplayProperties
{
    public int ID;
    public Rect drawPos;
    public Texture pTexture;
    public float fStrtTime;
    public float fTotTime;
    public float fAnimStrtTime;
    public float fAnimTotTime;

    public CALVILIO_DisplayProperties(int id, Rect pos, Texture tex, float strtTime, float totTime)
    {
        ID = id;
        drawPos = pos;
        pTexture = tex;
        fStrtTime = strtTime;
        fTotTime = totTime;

        // The animation window always starts at 0 with a length of 1, independent of the display
        // start and total times passed in.
        fAnimStrtTime = 0f;
        fAnimTotTime = 1f;
    }
}

public class CALVILIO_CaughtDetails
{
    public int nCaughtCount;
    public int nAttempts;
    public string Name;

    public CALVILIO_CaughtDetails(string name, int caughtcount, int attempts)
    {
        Name = name;
        nCaughtCount = caughtcount;
        nAttempts = attempts;
    }
}

public class CALVILIO_DailyChallengeDatas
{
    public int nDay;
    public string sDescription;
    public int nRewardCount;
    public int nRewardType;
    public bool bFinished;
    public bool bClaimed;

    public CALVILIO_DailyChallengeDatas(int day, string desc, int Rtype, int Rcount)
    {
        nDay = day;
        sDescription = desc;
        nRewardType = Rtype;
        nRewardCount = Rcount;
        // A new challenge always begins neither finished nor claimed.
        bFinished = false;
        bClaimed = false;
    }
}

public class CALVILIO_File
{
    public CALVILIO_File()
    {

    }

    /// <summary>
    /// Loads the named TextAsset through Resources.Load and returns its lines in order, without
    /// line terminators; blank and "//" lines are kept here. The asset must exist, because its text
    /// is read without a null check.
    /// </summary>
    public List<string> readFile(string _filePath)
    {
        List<string> returnFileData = new List<string>();

        TextAsset objData = (TextAsset)Resources.Load(_filePath, typeof(TextAsset));
        StringReader StrRdr = new StringReader(objData.text);

        while (true)
        {
            string text = StrRdr.ReadLine();
            if (text == null)
            {
                break;
            }
            returnFileData.Add(text);
        }

        return returnFileData;
    }

    /// <summary>
    /// Appends the object's string form followed by Environment.NewLine to the file at the given
    /// path; File.AppendText creates the file if it is absent. Each call opens and closes the file.
    /// </summary>
    public void writeFile(string _filePath, object _writeTxt)
    {
        using (StreamWriter sw = File.AppendText(_filePath))
        {
            sw.Write(_writeTxt);
            sw.Write(Environment.NewLine);
            sw.Close();
        }
    }
}

public class CALVILIO_FileReading
{
    public static string[] data;
    public TextAsset objData;
    public StringReader StrRdr;
    public static int nobjLen;

    public static string[] AIPlayerData;
    public static int nAIPlayerCount;

    public static string[] HeroDatas;
    public static int nHeroTotCount;

    public static string[] purchaseItemsDatas_store;
    public static string[] purchaseItemsDatas_Deals;
    public static string[] purchaseItemsDatas_Free;

    public static int nPurchaseItemsCount_store;
    public static int nPurchaseItemsCount_Deals;
    public static int nPurchaseItemsCount_Free;

    /// <summary>
    /// The six sections are read in a fixed order from one reader: general object data, AI players,
    /// heroes, store items, deals, then free items. The file must list them in that order. The
    /// static arrays and counts are replaced each time an instance is built.
    /// </summary>
    public CALVILIO_FileReading()
    {
        data = new string[CALVILIO_Constants.OBJMAXSIZE];
        nobjLen = 0;

        FileRead();
        data = LoadDatafrmFile();

        // The count is the number of non-null slots. For example, a header of 5 with only 3 data
        // lines left gives an array of length 5 and a count of 3.
        for (int i = 0; i < data.Length; i++)
        {
            if (data[i] != null)
            {
                nobjLen += 1;
            }
        }

        AIPlayerData = new string[CALVILIO_Constants.OBJMAXSIZE];
        nAIPlayerCount = 0;

        AIPlayerData = LoadDatafrmFile();

        for (int i = 0; i < AIPlayerData.Length; i++)
        {
            if (AIPlayerData[i] != null)
            {
                nAIPlayerCount += 1;
            }
        }

        HeroDatas = new string[CALVILIO_Constants.OBJMAXSIZE];
        nHeroTotCount = 0;

        HeroDatas = LoadDatafrmFile();

        for (int i = 0; i < HeroDatas.Length; i++)
        {
            if (HeroDatas[i] != null)
            {
                nHeroTotCount += 1;
            }
        }

        purchaseItemsDatas_store = new string[CALVILIO_Constants.OBJMAXSIZE];
        nPurchaseItemsCount_store = 0;

        purchaseItemsDatas_store = LoadDatafrmFile();

        for (int i = 0; i < purchaseItemsDatas_store.Length; i++)
        {
            if (purchaseItemsDatas_store[i] != null)
            {
                nPurchaseItemsCount_store += 1;
            }
        }

        purchaseItemsDatas_Deals = new string[CALVILIO_Constants.OBJMAXSIZE];
        nPurchaseItemsCount_Deals = 0;

        purchaseItemsDatas_Deals = LoadDatafrmFile();

        for (int i = 0; i < purchaseItemsDatas_Deals.Length; i++)
        {
            if (purchaseItemsDatas_Deals[i] != null)
            {
                nPurchaseItemsCount_Deals += 1;
            }
        }

        purchaseItemsDatas_Free = new string[CALVILIO_Constants.OBJMAXSIZE];
        nPurchaseItemsCount_Free = 0;

        purchaseItemsDatas_Free = LoadDatafrmFile();

        for (int i = 0; i < purchaseItemsDatas_Free.Length; i++)
        {
            if (purchaseItemsDatas_Free[i] != null)
            {
                nPurchaseItemsCount_Free += 1;
            }
        }
    }

    /// <summary>
    /// Must run before LoadDatafrmFile or GetLineCnt, since both read from StrRdr.
    /// </summary>
    public void FileRead()
    {
        objData = (TextAsset)Resources.Load("Info/objDetails", typeof(TextAsset));
        StrRdr = new StringReader(objData.text);
    }

    /// <summary>
    /// The first significant line is parsed as the section length; int.Parse throws if it is not a
    /// number. Exactly that many following lines are taken as data, so a section with fewer lines
    /// than its header claims absorbs the next section's header and data.
    /// </summary>
    public string[] LoadDatafrmFile()
    {
        string text;
        int j = 0;
    
        int thpy1Len = int.Parse(this.GetLineCnt());
        string[] thpy1Data = new string[thpy1Len];
        for (int i = 0; i < thpy1Len; i++)
        {
            text = this.GetLineCnt();
            // GetLineCnt never returns an empty string, so in practice this only stops the loop at
            // the end of the text.
            if (text == null || text.Length == 0)
            {
                break;
            }
            thpy1Data[j] = text;
            j++;
        }

        return thpy1Data;
    }

    /// <summary>
    /// Returns the next line that is neither empty nor starts with "//". At the end of the text it
    /// closes the reader and returns null.
    /// </summary>
    public string GetLineCnt()
    {
        string text = null;

        do
        {
            text = StrRdr.ReadLine();
        }
        while (text != null && (text.StartsWith("//") || text.Length == 0));

        if (text == null)
        {
            StrRdr.Close();
        }

        return text;
    }
}

public class CALVILIO_LagrangeInterPolation
{
    private Point[] p;

    public CALVILIO_LagrangeInterPolation()
    {

    }
    /// <summary>
    /// Takes flat x, y pairs: (0, 0, 1, 2, 2, 8) gives the points (0,0), (1,2) and (2,8). An odd
    /// trailing value is dropped by the integer division. Each call replaces any earlier points.
    /// </summary>
    public void addReferenceValues(params float[] values)
    {
        int length = values.Length / 2;
        p = new Point[length];
        for (int i = 0; i < length; i++)
        {
            p[i] = new Point(values[i * 2], values[i * 2 + 1]);
        }
    }

    /// <summary>
    /// Sums y_i times the basis term L_i(x), and needs addReferenceValues to have been called
    /// first. With the points above and input 3, the terms are 0·1, 2·(−3) and 8·3, giving 18,
    /// which matches y = 2x² through those points.
    /// </summary>
    public float getResultValue(float input)
    {
        float result = 0;
        for (int i = 0; i < p.Length; i++)
        {
            result += getProduct(i, input);
        }
        return result;
    }

    /// <summary>
    /// Builds L_index(x) as the product of (x − x_i)/(x_index − x_i) over every other point, then
    /// scales it by y_index. Two points with the same x make the denominator zero, so the float
    /// result becomes infinity or NaN.
    /// </summary>
    private float getProduct(int index, float x)
    {
        float product = 1;
        for (int i = 0; i < p.Length; i++)
        {
            if (i == index)
                continue;
            product = product * (x - p[i].x) / (p[index].x - p[i].x);
        }
        product *= p[index].y;
        return product;
    }

    public class Point
    {
        public float x, y;

        public Point(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
