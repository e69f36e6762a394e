/*
 * Caches the UILabel of the tishiLabel child in Awake and replaces its text through ShowTishi.
 */
using UnityEngine;

public class TishiMenu : MonoBehaviour
{
	UILabel tishiLabel;

	void Awake ()
	{
		tishiLabel = transform.Find ("tishiLabel").GetComponent<UILabel> ();
	}

	void Update ()
	{

	}

	public void ShowTishi (string _label)
	{
		tishiLabel.text = _label;
	}
}
