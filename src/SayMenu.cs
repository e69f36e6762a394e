/*
 * While the UI type is GongNeng, a timer keeps a hint bubble hidden, then shows it, then hides it
 * again with new random text.
 */
using UnityEngine;

public class SayMenu : MonoBehaviour
{
    GameObject sayObj;
    UILabel sayLabel;
    private void Awake()
    {
        sayObj = transform.Find("sayBg").gameObject;
        sayLabel = transform.Find("sayBg/say").GetComponent<UILabel>();
    }


    string[] sayArrays;
    private void Start()
    {
        sayArrays = new string[] { "终极冒险岛可以获得更多奖励哦", "贵族可每天免费两次转盘", "获得贵族特权好处多多", "贵族每天可以补签一次" };
        ShowSay();
    }



    float jishiTime;
    int timeShow = 10;
    int timeHId = 3;
    private void Update()
    {
        if (UIManager._instance.NowUIType == UIType.GongNeng)
        {
            // One cycle lasts 13 seconds: the bubble shows once jishiTime passes 3, stays until
            // 13, and then the timer resets. Outside GongNeng the timer pauses where it is.
            if (jishiTime < (timeShow + timeHId))
            {
                jishiTime += Time.deltaTime;
                if (jishiTime > timeHId)
                {
                    sayObj.SetActive(true);
                }
            }
            else
            {
                jishiTime = 0f;
                sayObj.SetActive(false);
                ShowSay();
            }
        }
    }


    void ShowSay()
    {
        sayLabel.text = sayArrays[Random.Range(0,sayArrays.Length)];
    }
}
