/*
 * Runs the loading screen. Start shows a random tip and starts a coroutine that loads the scene
 * named in LoadingBase with activation held back. Update moves the bar, swaps resources halfway,
 * then finishes and lets the scene activate.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour {
    AsyncOperation async = null;

    UISlider slider;
    UILabel labels;


    float timer = 0;
    string[] tipsArrays;
    bool isHaveLoad;

    private void Start() 
    {
        tipsArrays = new string[] { "贵族特权积分会有加成哦", "特殊糖果会产生意想不到的效果，快去吃掉它吧", "贵族每天可以补签一次，别忘了哦", "终极冒险岛连击会增加挑战时间哦" };

        labels = transform.Find("tipsLabel").GetComponent<UILabel>();
        slider = transform.Find("slider").GetComponent<UISlider>();
        ShowTitle();

        StartCoroutine(loadScene());

       
    }
	
	void Update () 
    {
        timer += Time.deltaTime;
        // Shows a new random tip every 2 seconds; the pick may repeat the current tip.
        if (timer > 2)
        {
            timer = 0f;
            ShowTitle();
        }




        // async stays null until the coroutine has waited for one end of frame, so this block does
        // nothing on the first frame.
        if (async != null && !async.isDone)
        {
            // Slow phase: the bar climbs 0.2 per second, only while it is not ahead of
            // async.progress, so reaching 0.9 takes at least 4.5 seconds. Unity holds progress at
            // 0.9 while activation is disallowed.
            if (slider.value <= 0.9f)//进度不超过0.9 时正常显示
            {
                if (slider.value <= async.progress)
                {
                    slider.value += Time.deltaTime*0.2f;
                }

                //加载到一半时预加载可以卸载的资源
                if (slider.value >= 0.5f && !isHaveLoad)
                {
                    isHaveLoad = true;
                    // Runs once, when the bar reaches 0.5. Going to Game loads game prefabs and
                    // game sounds and drops UI sounds; any other target does the reverse.
                    if (LoadingBase.GetInstance().loadName == "Game")
                    {
                        GameManager.GetInstance().loadAllPrefabs();
                        SoundManager.GetInstance().DesUIClip();
                        SoundManager.GetInstance().LoadGameClip();
                    }
                    else
                    {
                        GameManager.GetInstance().disLoad();
                        SoundManager.GetInstance().DesGameClip();
                        SoundManager.GetInstance().LoadUIClip();

                    }

                }
            }
            else
            {
                // Past 0.9 the bar fills at 1 per second; at 1, unused assets are unloaded and
                // only then is the scene allowed to activate.
                if (slider.value < 1)
                {
                    slider.value += Time.deltaTime;
                }
                else
                {
                    Resources.UnloadUnusedAssets();

                    async.allowSceneActivation = true;
                }
                
            }

        }
    }

    /// <summary>
    /// 协程执行，异步加载场景
    /// </summary>
    /// <returns></returns>
    IEnumerator loadScene()
    {
        yield return new WaitForEndOfFrame();

        async = SceneManager.LoadSceneAsync(LoadingBase.GetInstance().loadName);//开始加载场景
        async.allowSceneActivation = false;
        yield return async;
    }

    void ShowTitle()
    {
        int a = Random.Range(0, tipsArrays.Length);
        labels.text = "提示:" + tipsArrays[a];
    }
}

public class LoadingBase
{
    public string loadName;

    /// <summary>
    /// Lazily created shared instance; Loading reads loadName both to pick the scene and to choose
    /// which resources to swap.
    /// </summary>
    private static LoadingBase instance;
    public static LoadingBase GetInstance()
    {
        if (instance == null)
        {
            instance = new LoadingBase();
        }
        return instance;
    }
}
