/*
 * Shows a floating bold "+" score label using the game manager's OneScore. It drifts up one local
 * unit per frame, begins fading after 1.5 seconds and destroys itself 2 seconds after that.
 */
using System.Collections;
using UnityEngine;

public class AddScore : MonoBehaviour
{
	

	private UILabel score;
	private Transform mTra;

	private bool isStartTouming = false;
	// Use this for initialization
	void Awake()
	{
		score = GetComponent<UILabel>();
		mTra = this.transform;
	}

	void Start()
	{
		score.text = "[b]+" + GameManager.GetInstance().OneScore;
		StartCoroutine(Des());
	}

	// Update is called once per frame
	void Update()
	{
		mTra.localPosition += new Vector3(0, 1f, 0);
		if (isStartTouming)
		{
			// Alpha drops 0.2 per frame, so a fully opaque label is gone about five frames after
			// fading starts.
			score.alpha -= 0.2f;
		}
	}

	IEnumerator Des()
	{
		yield return new WaitForSeconds(1.5f);
		isStartTouming = true;
		yield return new WaitForSeconds(2f);
		score = null;
		Destroy(this.gameObject);
	}

	public void SetColoer(Color _outColor)
	{
		score.effectColor = _outColor;
	}
}
