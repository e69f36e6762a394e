/*
 * Routes payment outcomes by the active scene's name. A success goes to the UI scene's or the Game
 * scene's buy handler, while a cancel is reported only in the UI scene. SuccessBuyID rebuilds and
 * returns the same eight product ids on every call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SbyPort : MonoBehaviour
{
	
	

	private string[] successBuyId;

	void successPay()
	{
		if (SceneManager.GetActiveScene().name == "UI")
		{
			UIManager._instance.buyWithMoneny.SuccessBuyUI();
		}
		else if (SceneManager.GetActiveScene().name == "Game")
		{
			Camera.main.GetComponent<BuyWithMoney>().SuccessBuyGame();
		}
	}

	void cancelPay()
	{
		if (SceneManager.GetActiveScene().name == "UI")
		{
			UIManager._instance.buyWithMoneny.FailBuyUI();
		}
	}

	public string[] SuccessBuyID()
	{
		successBuyId = new string[]
		{
			"PDXJDXXL17082901",
			"PDXJDXXL17082902",
			"PDXJDXXL17082903",
			"PDXJDXXL17082904",
			"PDXJDXXL17082905",
			"PDXJDXXL17082906",
			"PDXJDXXL17082907",
			"PDXJDXXL17082908",
		};
		return successBuyId;
	}
}
