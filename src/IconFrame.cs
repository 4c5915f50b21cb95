/*
 * Drives one reward icon on the draw result screen. Init finds the child widgets and wires the
 * click handler, and SetInfo and SetCount fill sprites and text from a goods record. Instance
 * resets the frame to a zero-scale start pose and picks its grid destination from _info.index.
 * Each Move call then advances the fly-in by Time.deltaTime, fades the white mask and, after the
 * fade, shows quality effects, while EndMove jumps straight to the final pose. The halo and blast
 * objects are public fields set from outside.
 */
using UnityEngine;

//奖励消息界面控制器
public class IconFrameInfo
{
	public int index = 0;
	/// <summary>
	/// Values 3, 4 and 5 pick the blue, purple and orange halo in Move.
	/// </summary>
	public int quality = 0;
	/// <summary>
	/// A value of 1 makes a click show a hero model; any other value opens goods info.
	/// </summary>
	public int type = 0;
	public bool init = false;
	public int id = 0;
	public int num = 0;
}
public class IconFrame : MonoBehaviour 
{
	public UISprite HeroIcon = null;
	public UISprite ItemIcon = null;
	public UISprite Glyph = null;
	public UILabel AwardName = null;
	private UISprite BG = null;
	public GameObject WhiteMask = null;
	public UILabel AwardNumber = null;
	public UISprite ChipIcon = null;
	public GameObject ItemHaloBlue = null;
	public GameObject ItemHaloPurple = null;
	public GameObject ItemHaloOrange = null;
	public GameObject ItemBlast = null;
	
	public IconFrameInfo _info = new IconFrameInfo();
	public float Scale = 0;
	public float Angle = 0;
	public float Alpha = 0;
	/// <summary>
	/// Start position of the fly-in, applied as the local position in Instance.
	/// </summary>
	public Vector3 Origin = new Vector3(0,180,0);
	public Vector3 Destination = new Vector3(0,0,0);
	/// <summary>
	/// Scratch vector: Move first fills it with the lerped position, and EndMove writes (0, 0,
	/// 1800) into it and applies that as local Euler angles.
	/// </summary>
	public Vector3 Position = new Vector3(0,0,0);
	
	/// <summary>
	/// Must run before the other methods, which use the widgets it looks up; it also sets the scale
	/// to zero so the frame stays invisible until animated.
	/// </summary>
	public void Init()
	{
		BG = this.gameObject.GetComponent<UISprite>();
		HeroIcon = transform.Find("HeroIcon").gameObject.GetComponent<UISprite>();
		ItemIcon = transform.Find("ItemIcon").gameObject.GetComponent<UISprite>();
		Glyph = ItemIcon.transform.FindChild("Glyph").gameObject.GetComponent<UISprite>();
		AwardName = transform.Find("AwardName").gameObject.GetComponent<UILabel>();
		WhiteMask = transform.Find("WhiteMask").gameObject;
		AwardNumber = transform.Find("AwardNumber").gameObject.GetComponent<UILabel>();
		ChipIcon = transform.Find("ChipIcon").gameObject.GetComponent<UISprite>();
		ChipIcon.gameObject.SetActive(false);

		this.gameObject.AddComponent<UIEventListener>().onClick = OnClickIcon;
		this.transform.localScale = Vector3.zero;
	}

	/// <summary>
	/// Type 1 sets MainUIData ui to 5, sets the HiddenReceivePanel altar flag and shows the hero
	/// model; any other type opens goods info by id.
	/// </summary>
	void OnClickIcon(GameObject obj)
	{
		if(_info.type == 1)
		{
			MainUIData.Instance().ui = 5;
			AltarUIData.Instance().SetFlag(AltarUIFlag.HiddenReceivePanel,0);
			MainUIData.Instance().ShowHeroModel(_info.id);
		}
		else
		{
			UIManager.Instance().ShowGoodsInfo(_info.id);
		}
	}

	public void CloseAllIcon()
	{
		HeroIcon.gameObject.SetActive(true);
		ItemIcon.gameObject.SetActive(false);
	}

	/// <summary>
	/// The number badge is hidden for a count of 1. Names of five or more characters put the count
	/// on a new line, so a six-character name with count 3 becomes the name, a line break and x3.
	/// </summary>
	public void SetCount(int number,string name)
	{
		if(number == 1)
		{
			AwardNumber.gameObject.SetActive(false);
		}
		else
		{
			AwardNumber.gameObject.SetActive(true);
		}
		AwardNumber.text = number.ToString();
		if(name.Length >=5)
		{
			AwardName.text = name + "\n x" + number;
		}
		else
		{
			AwardName.text = name + " x" + number;
		}
	}

	public void SetInfo(goods_base goods)
	{
		// Souls and goods_type_JueXing items show in the hero icon and chips in the item icon.
		// Glyphs use a quality-based item icon with the glyph image on top, and all other goods
		// use the item icon.
		if(goods.goodsType == goods_type.goods_type_soul || goods.goodsType == goods_type.goods_type_JueXing)
		{
			Glyph.gameObject.SetActive(false);
			HeroIcon.gameObject.SetActive(true);
			ItemIcon.gameObject.SetActive(false);
			HeroIcon.spriteName = goods.imageId.ToString();
		}
		else if(goods.goodsType == goods_type.goods_type_equipchip)
		{
			Glyph.gameObject.SetActive(false);
			HeroIcon.gameObject.SetActive(false);
			ItemIcon.gameObject.SetActive(true);
			ItemIcon.spriteName = goods.imageId.ToString();
		}
		else if(goods.goodsType == goods_type.goods_type_glyph)
		{
			Glyph.gameObject.SetActive(true);
			HeroIcon.gameObject.SetActive(false);
			ItemIcon.gameObject.SetActive(true);
			BG.spriteName = UtilTools.GetItemBGByQulity(goods.qualityType,false);
			ItemIcon.spriteName = UtilTools.GetGlyphSpriteByQualityType(goods.qualityType);
			Glyph.spriteName = goods.imageId.ToString();
		}
		else
		{
			HeroIcon.gameObject.SetActive(false);
			ItemIcon.gameObject.SetActive(true);
			ItemIcon.spriteName = goods.imageId.ToString();
		}
		// Glyphs already set their background above with the bool overload; other goods use the
		// overload that takes the goods type.
		if(goods.goodsType != goods_type.goods_type_glyph)
		{
			BG.spriteName = UtilTools.GetItemBGByQulity(goods.qualityType,goods.goodsType);
		}
		// The quality colour is looked up with qualityType - 1, so qualityType 1 maps to entry 0.
		AwardName.color = UtilTools.GetGoodsQualityColor((int)(goods.qualityType-1));
	}
		
	/// <summary>
	/// Resets to the start pose: scale 0, opaque white mask, placed at Origin. Destinations follow
	/// a five-column grid 140 units apart starting at (-280, 40), so index 7 lands at (0, -100).
	/// Index 0 instead goes to (0, -30) when the draw type is None or DiamondOne or the limit
	/// lottery type is 1.
	/// </summary>
	public void Instance()
	{
		Scale = 0;
		Alpha = 1;
		transform.localPosition = Origin;
		transform.localScale = Vector3.one * Scale;
		WhiteMask.GetComponent<UISprite>().alpha = Alpha;
		if(_info.index == 0)
		{
			if(AltarUIData.Instance().mAltarType == AltarType.None 
			   || AltarUIData.Instance().mAltarType == AltarType.DiamondOne|| LimitLotteryData.Instance().m_type == 1)
			{
				Destination.x = 0;
				Destination.y = -30;
			}
			else
			{
				Destination.x = -280+(_info.index%5)*140;
				Destination.y = 40-(_info.index/5)*140;
			}
		}
		else
		{
			Destination.x = -280+(_info.index%5)*140;
			Destination.y = 40-(_info.index/5)*140;
		}
		// The halos are hidden only when they have been assigned, and the blue one stands as the
		// test for all three.
		if(ItemHaloBlue != null)
		{
			ItemHaloBlue.SetActive(false);
			ItemHaloPurple.SetActive(false);
			ItemHaloOrange.SetActive(false);
		}
	}
	
	/// <summary>
	/// Skips to the final pose: at Destination, full scale, mask at the current Alpha. Turning the
	/// object off and on again re-runs the enable handlers on the frame and its children.
	/// </summary>
	public void EndMove()
	{
		transform.localPosition = Destination;
		transform.localScale = Vector3.one;
		Position.x = 0;
		Position.y = 0;
		Position.z = 1800;
		transform.localEulerAngles = Position;
		WhiteMask.GetComponent<UISprite>().alpha = Alpha;
		this.gameObject.SetActive(false);
		this.gameObject.SetActive(true);
	}
	
	public void Move()
	{
		// Scale grows by 6 per second and is clamped at 1, so the fly-in takes about one sixth of
		// a second; it also serves as the lerp factor for the position.
		Scale += Time.deltaTime * 6;
		if(Scale >1)
		{
			Scale = 1;
		}
		Position.x = Mathf.Lerp(Origin.x,Destination.x,Scale);
		Position.y = Mathf.Lerp(Origin.y,Destination.y,Scale);
		Position.z = 0;
		transform.localPosition = Position;
		transform.localScale = Vector3.one * Scale;
		Position.x = 0;
		Position.y = 0;
		Position.z = Mathf.Lerp(0,1800,Scale);
		// Once the frame has arrived, the white mask fades at the same rate. Whenever Alpha drops
		// below zero, it is clamped to 0 and, for quality 3 or more, the effects are turned on.
		if(Scale == 1)
		{
			Alpha-= Time.deltaTime * 6;
			if(Alpha<0)
			{
				Alpha = 0;
				// Qualities 3 to 5 add a coloured halo moved with ChangeLayer to 20; any quality
				// of 3 or more also shows the blast, moved to 21.
				if(_info.quality >= 3)
				{
					switch(_info.quality)
					{
					case 3:
						MainUIData.Instance().ChangeLayer(ItemHaloBlue,20);
						ItemHaloBlue.SetActive(true);
						ItemHaloBlue.transform.localScale = Vector3.one;
						break;
					case 4:
						MainUIData.Instance().ChangeLayer(ItemHaloPurple,20);
						ItemHaloPurple.SetActive(true);
						ItemHaloPurple.transform.localScale = Vector3.one;
						break;
					case 5:
						MainUIData.Instance().ChangeLayer(ItemHaloOrange,20);
						ItemHaloOrange.SetActive(true);
						ItemHaloOrange.transform.localScale = Vector3.one;
						break;
					}
					MainUIData.Instance().ChangeLayer(ItemBlast,21);
					ItemBlast.SetActive(true);
					ItemBlast.transform.localScale = Vector3.one;
				}
			}
			WhiteMask.GetComponent<UISprite>().alpha = Alpha;
		}
	}
}
