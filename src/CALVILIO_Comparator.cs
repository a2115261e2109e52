/*
 * Orders player infos by DistanceTraveled, longest first, for use with sorting.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CALVILIO_Comparator : IComparer<CALVILIO_PlayerInfo>
{
    public int Compare(CALVILIO_PlayerInfo a, CALVILIO_PlayerInfo b)
    {
        CALVILIO_PlayerInfo w1 = a;
        CALVILIO_PlayerInfo w2 = b;
        // A larger distance returns -1 so it sorts earlier; equal distances return 0.
        if (w1.DistanceTraveled < w2.DistanceTraveled)
            return 1;
        else if (w1.DistanceTraveled > w2.DistanceTraveled)
            return -1;
        else
            return 0;
    }
}
