/*
 * A splash-screen timer. Start caches the PanelAnim prefab in UIValue and loads the UI sound
 * clips. Update adds frame time, and after 3 seconds it spawns that panel under this object's
 * parent, switches UIManager to PlayAnim, starts music and destroys this object.
 */
using UnityEngine;

public class Logo : MonoBehaviour {
    // 是否切换
    private float jishiTime;
    private bool isChange;
    
    void Start () {
        UIValue.GetInstance().AnimObj = (GameObject)Resources.Load("UI/PanelAnim");
        SoundManager.GetInstance().LoadUIClip();
	}
	
	// Update is called once per frame
	void Update () {
        jishiTime += Time.deltaTime;

        if (jishiTime >= 3 && isChange == false)
        {
            // The flag is set first because Destroy takes effect only at the end of the frame; it
            // keeps the spawn from repeating before then.
            isChange = true;

            GameObject _animObj = Instantiate(UIValue.GetInstance().AnimObj, new Vector3(0, 0, 0), Quaternion.identity);
            _animObj.transform.parent = gameObject.transform.parent;
            _animObj.transform.localScale = new Vector3(1, 1, 1);
            _animObj.name = "PanelAnim";

            UIManager._instance.NowUIType = UIType.PlayAnim;
            UIValue.GetInstance().UseSound = true;
            UIManager._instance.PlayBgSound();

            Destroy(gameObject);
        }
	}
}
