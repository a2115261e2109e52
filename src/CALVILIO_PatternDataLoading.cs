/*
 * Reads the pattern table once, in the constructor, from the Resources text asset Info/Patterns
 * into jagged integer arrays. The text starts with the pattern count. Each pattern then has a
 * '~'-separated parameter line, whose first value gives how many grid rows follow, and those rows
 * hold tab-separated integers. Every read goes through GetLinesDatas, which skips blank lines and
 * lines starting with //, so comments may sit anywhere.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using System.IO;

public class CALVILIO_PatternDataLoading {
    readonly TextAsset FileInputDatas;
    StringReader StrRdr;
    public int[][] nPatternParams;
    public int[][][] nPatternDatas;
    public int nTotalPatternCount;       // Pattern count
    public CALVILIO_PatternDataLoading()
    {
        FileInputDatas = (TextAsset)Resources.Load("Info/Patterns", typeof(TextAsset));
        
        StrRdr = new StringReader(FileInputDatas.text);
        // Any value that is not an integer makes int.Parse throw, and the constructor fails.
        nTotalPatternCount = int.Parse(GetLinesDatas());
        nPatternParams = new int[nTotalPatternCount][];
        nPatternDatas = new int[nTotalPatternCount][][];

        for (int i = 0; i < nTotalPatternCount; i++)
        {
            string[] temp1 = GetLinesDatas().Split('~');
            nPatternParams[i] = new int[temp1.Length];
            for (int j = 0; j < temp1.Length; j++)
            {
                nPatternParams[i][j] = int.Parse(temp1[j]);
            }
            string[] temp2 = readLinesBasedGivenCount(int.Parse(temp1[0]));
            nPatternDatas[i] = new int[temp2.Length][];
            for (int j = 0; j < temp2.Length; j++)
            {
                string[] temp3 = temp2[j].Split('\t');
                nPatternDatas[i][j] = new int[temp3.Length];
                for(int k = 0; k < temp3.Length; k++)
                {
                    nPatternDatas[i][j][k] = int.Parse(temp3[k]);
                }
            }
        }
    }
    /// <summary>
    /// Returns an array of exactly count slots; if the text ends first, the remaining slots stay
    /// null.
    /// </summary>
    string[] readLinesBasedGivenCount(int count) {
        string str;
        int i = 0;
        string[] temp = new string[count];
        for(int j = 0; j < count; j++)
        {
            str = GetLinesDatas();
            if(str==null || str.Length == 0)
            {
                break;
            }
            temp[i] = str;
            i++;
        }
        return temp;
    }
    /// <summary>
    /// Returns the next line with content, or null at the end of the text, where it also closes the
    /// reader.
    /// </summary>
    string GetLinesDatas() {
        string line = null;
        do
        {
            line = StrRdr.ReadLine();
           
        }
        while (line != null && (line.StartsWith("//") || line.Length == 0));
        if (line == null)
        {
            StrRdr.Close();
        }
        return line;
    }
}
