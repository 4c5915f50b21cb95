/*
 * Shows one cost line: an icon for a resource type and the required amount, coloured red with NGUI
 * markup when the hero holds less than that amount.
 */
using UnityEngine;

public class BuildingNeed : MonoBehaviour
{
	public UILabel label;

	public UISprite sprite;

	private void Awake()
	{
		this.label = base.gameObject.GetComponentInChildren<UILabel>();
		this.sprite = base.gameObject.GetComponentInChildren<UISprite>();
	}

	/// <summary>
	/// Type 3 is checked against m_Wood, 4 against m_Diamond, 5 against m_Gold and 16 against
	/// m_Stone, and any other type hides the object. For example, type 5 with value 200 and 150
	/// gold shows "[FF0000]200[-]", drawn in red.
	/// </summary>
	public void SetSprite(int type, int value)
	{
		// Lets SetSprite run before Unity has called Awake, such as on an object that was inactive
		// when this component was added.
		if (this.sprite == null)
		{
			this.Awake();
		}
		if (type == 3)
		{
			if (!base.gameObject.activeSelf)
			{
				base.gameObject.gameObject.SetActive(true);
			}
			this.sprite.spriteName = UtilTools.GetPriceIcon1ByType(type);
			if (value > HeroData.s_heroData.m_Wood)
			{
				this.label.text = "[FF0000]" + value + "[-]";
			}
			else
			{
				this.label.text = value + string.Empty;
			}
		}
		else if (type == 4)
		{
			if (!base.gameObject.activeSelf)
			{
				base.gameObject.gameObject.SetActive(true);
			}
			this.sprite.spriteName = UtilTools.GetPriceIcon1ByType(type);
			if (value > HeroData.s_heroData.m_Diamond)
			{
				this.label.text = "[FF0000]" + value + "[-]";
			}
			else
			{
				this.label.text = value + string.Empty;
			}
		}
		else if (type == 5)
		{
			if (!base.gameObject.activeSelf)
			{
				base.gameObject.gameObject.SetActive(true);
			}
			this.sprite.spriteName = UtilTools.GetPriceIcon1ByType(type);
			if (value > HeroData.s_heroData.m_Gold)
			{
				this.label.text = "[FF0000]" + value + "[-]";
			}
			else
			{
				this.label.text = value + string.Empty;
			}
		}
		else if (type == 16)
		{
			if (!base.gameObject.activeSelf)
			{
				base.gameObject.gameObject.SetActive(true);
			}
			this.sprite.spriteName = UtilTools.GetPriceIcon1ByType(type);
			if (value > HeroData.s_heroData.m_Stone)
			{
				this.label.text = "[FF0000]" + value + "[-]";
			}
			else
			{
				this.label.text = value + string.Empty;
			}
		}
		else
		{
			base.gameObject.gameObject.SetActive(false);
		}
	}
}
