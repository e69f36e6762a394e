/*
 * Shows a countdown of sprites 3, 2 and 1 and then the start sprite, one second each, resizing the
 * sprite to each image's native size. It then puts the game into the game state and destroys
 * itself. In mode 0 on level 1 it also opens the tutorial and sets isXinshouNum, which holds back
 * the stop menu and the cursor.
 */
using UnityEngine;
using System.Collections;

public class StartDaojishi : MonoBehaviour {

	private UISprite daojishiSprite;
	
	// Use this for initialization
	void Awake () {
	
		daojishiSprite = transform.Find("Sprite").GetComponent<UISprite>();
		
	}
	
	// Use this for initialization
	void Start () {
	
		StartCoroutine(show());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	IEnumerator show () {

		daojishiSprite.spriteName = "3";
		
		//尺寸
		daojishiSprite.MakePixelPerfect();
		
		yield return new WaitForSeconds(1.0f);
		daojishiSprite.spriteName = "2";
		
		//尺寸
		daojishiSprite.MakePixelPerfect();
		
		yield return new WaitForSeconds(1.0f);
		daojishiSprite.spriteName = "1";
		
		//尺寸
		daojishiSprite.MakePixelPerfect();
		
		yield return new WaitForSeconds(1.0f);
		daojishiSprite.spriteName = "开始";
		
		//尺寸
		daojishiSprite.MakePixelPerfect();
		
		yield return new WaitForSeconds(1.0f);
		GameUIManager._instance.gameType = GameUIManager.GameType.game;

		if (GameManager.GetInstance().GameMode == 0 && GameManager.GetInstance().NowLevel == 1) {
			GameUIManager._instance.ShowXinShouYindao(true);
			GameUIManager._instance.isXinshouNum = true;
		}
		Destroy(this.gameObject);
		
	}
}
