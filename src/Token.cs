/*
 * Shows one of two counts from UIValue on the UILabel of the same object, chosen by tokenType, and
 * keeps it current by polling each frame. InIt writes the label and caches the count in startNum,
 * and Change calls InIt again only when the live count differs.
 */
using UnityEngine;

public class Token : MonoBehaviour {
	public enum TokenType
	{
		tangguo,
		ruchangquan,
	}

	public TokenType tokenType;

	private UILabel label;
	private int startNum;

	void Awake()
	{
		// The label must be set here, before Start calls InIt.
		label = this.GetComponent<UILabel>();
	}

	// Use this for initialization
	void Start () {
		InIt();
	}
	
	// Update is called once per frame
	void Update () {
		Change();
	}

	private void InIt()
	{
		switch (tokenType) {
		case TokenType.tangguo:
			label.text = "[b]" + UIValue.GetInstance().GetTangGuoNum();
			startNum = UIValue.GetInstance().GetTangGuoNum();
			break;
		case TokenType.ruchangquan:
			label.text = "[b]" + UIValue.GetInstance().GetRuchangquanNum();
			startNum = UIValue.GetInstance().GetRuchangquanNum();
			break;
		default:
			break;
		}
	}

	private void Change()
	{
		switch (tokenType) {
		case TokenType.tangguo:
		{
			// For example, with 5 cached and 6 read, InIt writes "[b]6" and caches 6.
			if (UIValue.GetInstance().GetTangGuoNum() != startNum) {
				InIt();
			}
		}
			break;
		case TokenType.ruchangquan:
		{
			if (UIValue.GetInstance().GetRuchangquanNum() != startNum) {
				InIt();
			}
		}
			break;
		default:
			break;
		}
	}
}
