/*
 * A MonoBehaviour holding private UISprite fields for duanweiSprite and five star sprites. Every
 * method body here is empty, so nothing assigns or reads those fields.
 */
using UnityEngine;

public class DuanWeiStar : MonoBehaviour
{
    private UISprite duanweiSprite;
    private UISprite starSprite1;
    private UISprite starSprite2;
    private UISprite starSprite3;
    private UISprite starSprite4;
    private UISprite starSprite5;

    private void InIt()
	{
	}
	
    private void OnEnable()
    {

    }
	
	private void Awake()
	{
	}
	
	private void Update()
	{
	}

    public void ChangeDuanWei()
    {
    }
}
