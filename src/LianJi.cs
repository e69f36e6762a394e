/*
 * Popup whose InIt hides the time label and restarts a one-second timer that deactivates the
 * object. ShowAddTime, called after InIt, shows or hides the label with its text, and calling InIt
 * again resets the timer.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 连击提示: 显示一秒后隐藏, 冒险模式下显示增加的时间
/// </summary>
public class LianJi : MonoBehaviour
{
    private UILabel addTimeLabel;

    void Awake()
    {
        addTimeLabel = transform.Find("addTime").GetComponent<UILabel>();
    }

    public void InIt()
    {
        addTimeLabel.enabled = false;
        StopAllCoroutines();
        StartCoroutine(Close());
    }

    public void ShowAddTime(bool _isAdd, float _addNum)
    {
        addTimeLabel.enabled = _isAdd;
        addTimeLabel.text = "[b]+" + _addNum + "秒";
    }

    IEnumerator Close()
    {
        yield return new WaitForSeconds(1f);
        gameObject.SetActive(false);
    }
}
