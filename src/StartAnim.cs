/*
 * Drives the opening animation panel and hands control to the start screen. Awake caches the tween
 * on child Sprite6 and the skip label. Start shows the label only when UIValue's jump flag is
 * nonzero, hooks the tween's finish, and makes any click on this object skip. All exits go through
 * TiaoGuoAnim, which shows the start panel and destroys this object.
 */
using UnityEngine;
using System.Collections;

public class StartAnim : MonoBehaviour {
    private TweenPosition tweenPos4;
    private bool isTiaoguo;
    private UILabel tiaoguoLabel;
    private bool bool_isTiaoguo;
	
    void Awake()
    {
        tweenPos4 = transform.Find("Sprite6").GetComponent<TweenPosition>();
        tiaoguoLabel = transform.Find("Label").GetComponent<UILabel>();
    }

	void Start () {
        if (UIValue.GetInstance().GetIsCanJumpAnim() == 0)
        {
            tiaoguoLabel.enabled = false;
        }
        else
        {
            tiaoguoLabel.enabled = true;
        }
        
        tweenPos4.SetOnFinished(TiaoGuo);
        UIEventListener.Get(gameObject).onClick = ClickTiaoGuo;
	}
	
	// Update is called once per frame
	void Update () {
        if (UIManager._instance.NowUIType == UIType.PlayAnim)
        {
            if (Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.JoystickButton0) || Input.GetKeyUp(UIValue.GetInstance().SureKey()))
            {
                // Keys skip only when the stored flag is 1; the click handler skips without
                // checking it.
                if (UIValue.GetInstance().GetIsCanJumpAnim() == 1)
                {
                    isTiaoguo = true;
                    TiaoGuoAnim();
                }
            }
        }
	}

    private void ClickTiaoGuo(GameObject gameObj)
    {
        bool_isTiaoguo = true;
        TiaoGuoAnim();
    }

    private void TiaoGuo()
    {
        StartCoroutine(Tiao());
    }

    /// <summary>
    /// Runs after the Sprite6 tween ends and waits 3 seconds; if a click set bool_isTiaoguo during
    /// the wait, the exit has already happened and this stops.
    /// </summary>
    private IEnumerator Tiao()
    {
        yield return new WaitForSeconds(3.0f);

        if (bool_isTiaoguo == true)
        {
            yield break;
        }
        else
        {
            TiaoGuoAnim();
        }
    }

    private void TiaoGuoAnim()
    {
        UIManager._instance.ShowStart(true);
        UISelect.btn_num = 1;

        // Watching once to the end stores 1, so later launches show the skip label and accept the
        // skip keys.
        if (UIValue.GetInstance().GetIsCanJumpAnim() == 0)
        {
            UIValue.GetInstance().WriteIsCanJumpAnim(1);
        }

        Destroy(gameObject);
        // Drops the prefab reference that Logo stored in UIValue before spawning this panel.
        UIValue.GetInstance().AnimObj = null;
    }
}
