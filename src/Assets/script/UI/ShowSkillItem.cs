/*
 * Sets a skill slot's label text and icon sprite, looking up the Icon and Label children on the
 * first call and reusing them after that.
 */
using UnityEngine;

public class ShowSkillItem : MonoBehaviour 
{
	private UISprite mSprite;
	private UILabel mName;
	
	public void SetItem( string name, string spriteName )
	{
		if( mSprite == null || mName == null )
		{
			mSprite = gameObject.transform.FindChild("Icon").GetComponent<UISprite>();
			mName = gameObject.transform.FindChild("Label").GetComponent<UILabel>();
		}
		
		mName.text = name;
		mSprite.spriteName = spriteName;
	}
}
