/*
 * Fills one hero slot: the hero ID, as text, becomes the icon sprite name, and the Have and BG
 * objects are shown only when have is true. The child objects are looked up on the first call and
 * then reused.
 */
using UnityEngine;

public class ShowHeroItem : MonoBehaviour 
{
	private UISprite mIcon;
	
	private GameObject mHave;
	private GameObject mBG;
	
	public void SetItem( int id, bool have )
	{
		if( mIcon == null || mHave == null )
		{
			mHave = gameObject.transform.FindChild("Have").gameObject;
			mBG = gameObject.transform.FindChild("BG").gameObject;
			mIcon = gameObject.transform.FindChild("Icon").gameObject.GetComponent<UISprite>();
		}
		
		mIcon.spriteName = id + string.Empty;
		
		mHave.gameObject.SetActive( have );
		mBG.gameObject.SetActive( have );
	}
}
