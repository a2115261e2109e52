/*
 * Drives the main camera after each frame's other updates: outside screen mode 9 it uses
 * CamFollow, and in mode 9 it uses MapLevelCamMove unless a no-more-lives alert or ask-life prompt
 * is showing. _Start must run first to create both helpers.
 */
using UnityEngine;
public class CALVILIO_CamControl : MonoBehaviour
{
	public CamFollow pCamFollow;
	private MapLevelCamMove pMapCamMove;
    bool bSetPos;
    
    public void _Start()
    {
        pCamFollow = new CamFollow ();
        pCamFollow.initCamFollow ();
        pMapCamMove = new MapLevelCamMove();
        bSetPos = false;
    }
    
	void LateUpdate()
	{
        if (CALVILIO_GameView.nScreenMode != 9)
        {
            bSetPos = false;
            if(pCamFollow == null)
                return;
            pCamFollow._LateUpdate();
        }
        else if (!CALVILIO_GameView.bNoMoreLiveAlert && !CALVILIO_GameView.bHS_asklife)
        {
            // bSetPos makes setCameraStartPos run once per entry into mode 9, and any other mode
            // clears it.
            if(bSetPos == false)
            {
                pMapCamMove.setCameraStartPos();
                bSetPos = true;
            }
            pMapCamMove.checkLateUpdate();
        }
    }
}
