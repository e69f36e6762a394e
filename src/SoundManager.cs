/*
 * Lazily created singleton holding two arrays of audio clips loaded from Resources/sound: UIClip
 * for interface sounds and GameClip for play. Callers index the arrays by position, so the order
 * of the Load calls is the contract. Each array is null until its Load method runs, and again
 * after its Des method.
 */
using UnityEngine;

public class SoundManager 
{
    private static SoundManager _instance;

	public static SoundManager GetInstance()
	{
        if (_instance == null)
        {
            _instance = new SoundManager();
        }
		return _instance;
	}

    private AudioClip[] uiClip;
    public AudioClip[] UIClip
    {
        get { return uiClip; }
        set { uiClip = value; }
    }

    public void LoadUIClip()
    {
        UIClip = new AudioClip[5];
        // Resources.Load with "as AudioClip" leaves an entry null if the asset is missing or is
        // not an audio clip.
        UIClip[0] = Resources.Load("sound/ui_UI") as AudioClip;
        UIClip[1] = Resources.Load("sound/ui_btnMove") as AudioClip;
        UIClip[2] = Resources.Load("sound/ui_btnClick") as AudioClip;
        UIClip[3] = Resources.Load("sound/ui_get") as AudioClip;
        UIClip[4] = Resources.Load("sound/ui_tishi") as AudioClip;
    }
    public void DesUIClip()
    {
        // Only drops this reference, so arrays already handed out keep their clips.
        UIClip = null;
    }

    private AudioClip[] gameClip; 
    public AudioClip[] GameClip
    {
        get { return gameClip; }
        set { gameClip = value; }
    }

    public void LoadGameClip()
    {
        GameClip = new AudioClip[19];
        GameClip[0] = Resources.Load("sound/game_Bg1") as AudioClip;
        GameClip[1] = Resources.Load("sound/game_Bg2") as AudioClip;
        // Entries 2 to 5 load the same four sounds as UIClip[1] to UIClip[4], so GameClip[3] and
        // UIClip[2] are both ui_btnClick.
        GameClip[2] = Resources.Load("sound/ui_btnMove") as AudioClip;
        GameClip[3] = Resources.Load("sound/ui_btnClick") as AudioClip;
        GameClip[4] = Resources.Load("sound/ui_get") as AudioClip;
        GameClip[5] = Resources.Load("sound/ui_tishi") as AudioClip;
        GameClip[6] = Resources.Load("sound/game_倒计时") as AudioClip;
        GameClip[7] = Resources.Load("sound/game_Eat") as AudioClip;
        GameClip[8] = Resources.Load("sound/game_babycry") as AudioClip;
        GameClip[9] = Resources.Load("sound/game_babylaugh") as AudioClip;
        GameClip[10] = Resources.Load("sound/game_nice") as AudioClip;
        GameClip[11] = Resources.Load("sound/game_great") as AudioClip;
        GameClip[12] = Resources.Load("sound/game_prefert") as AudioClip;
        GameClip[13] = Resources.Load("sound/game_over") as AudioClip;

        GameClip[14] = Resources.Load("sound/game_Ice") as AudioClip;
        GameClip[15] = Resources.Load("sound/game_子弹发射") as AudioClip;
        GameClip[16] = Resources.Load("sound/game_整行消除") as AudioClip;
        GameClip[17] = Resources.Load("sound/game_消除冰箱子") as AudioClip;
        GameClip[18] = Resources.Load("sound/game_特殊炸弹爆炸声") as AudioClip;

    }
    public void DesGameClip()
    {
        GameClip = null;
    }
    
}
