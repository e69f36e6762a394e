/*
 * Lazily creates one shared instance holding a player texture, which LoadSprite fills from the
 * Resources asset named enter; the texture stays null until then, or if that asset is missing or
 * not a Texture2D.
 */
using UnityEngine;
public class ChangeSprite 
{
	//変更後の画像を一度だけ読み込む為にシングルトンクラス化する.
	static ChangeSprite _instance;

	//画像関連の情報
	private Texture2D playerTexture;
	
	public ChangeSprite()
	{
	}
	
	public static ChangeSprite GetInstance()
	{
		// Later calls reuse the instance created on the first call, so a loaded texture stays
		// available.
		if(_instance == null)
		{
			_instance = new ChangeSprite();
		}
		
		return _instance;
	}
	
	
	/*
	*Getter/Setter
	*/
	public Texture2D PlayerTexture {
		get {
			return this.playerTexture;
		}
		set {
			playerTexture = value;
		}
	}
	
	
	
	/**
	 *オープニングで使用する画像を読み込む 
	 */
	public void LoadSprite()
	{
		//オープニングでの背景を読み込む.
		PlayerTexture = Resources.Load("enter") as Texture2D;
		
	}
	
	
	public void DesSprite()
	{
		
	}
	
}
