/*
 * Keeps the close overlay on the music button in step with UIValue.UseSound, shown when sound is
 * off; ChangeMusic flips the overlay, the stored setting and UIManager's sound together.
 */
using UnityEngine;

public class StartItemUI : MonoBehaviour {
    UISprite musicSprite;
	void Start () {
        musicSprite = transform.Find("btnAll/btn_Music/close").GetComponent<UISprite>();
        musicSprite.enabled = !UIValue.GetInstance().UseSound;
	}
    public void ChangeMusic()
    {
        if (musicSprite.enabled)
        {
            musicSprite.enabled = false;
            UIValue.GetInstance().UseSound = true;
            UIManager._instance.SetSound(true);
        }
        else if (!musicSprite.enabled)
        {
            musicSprite.enabled = true;
            UIValue.GetInstance().UseSound = false;
            UIManager._instance.SetSound(false);
        }
    }
	void Update () {
	
	}
}
