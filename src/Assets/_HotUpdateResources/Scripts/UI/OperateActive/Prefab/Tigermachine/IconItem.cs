/*
 * Fills one icon from a TigerMachineResIconItem: the sprite is named by iconId and the ItemNum
 * child shows num.
 */
using UnityEngine;
using operate_active;
public class IconItem : MonoBehaviour {
	
	
	private UISprite sprite;
	private UILabel lable ;
	private bool IsInit;
	private TigerMachineResIconItem m_Data;
	
	
	private void Init()
	{
		if(!IsInit)
		{
			sprite=this.gameObject.GetComponent<UISprite>();
			lable=transform.FindChild ("ItemNum").GetComponent<UILabel>();
			IsInit=true;
		}
	}
	public void SetInfo(TigerMachineResIconItem _Data)
	{
		Init ();
		sprite.spriteName=_Data.iconId.ToString();
		// A zero num leaves the label's previous text in place.
		if(_Data.num!=0)
		{
			lable.text=_Data.num.ToString();
		}
		
	}
	
}
