using UnityEngine;


public class BackGround : MonoBehaviour
{
	

	private SpriteRenderer bgRender;

	void Awake ()
	{
		// Needs a child "gameBg" with a SpriteRenderer; found before Start reads it.
		bgRender = transform.Find("gameBg").GetComponent<SpriteRenderer>();
	}

	// Use this for initialization
	void Start ()
	{
		bgRender.sprite = GameManager.GetInstance().GameBgObj.GetComponent<SpriteRenderer>().sprite;
	}
	
	// Update is called once per frame
	void Update () {
		
	}


}
