/*
 * Item tooltip. SetGoodsInfo looks up a goods record by ID and fills the name, count, quality
 * frame, stars, icon, description and recycle price. It places the panel on the side of the screen
 * away from the pointer and restarts the opening scale tween. Tapping "Bg2" plays the closing
 * tween, whose finish callback calls Close to deactivate the panel. Awake must have cached the
 * child references before SetGoodsInfo is used.
 */
using UnityEngine;

public class GoodsInfoUI : MonoBehaviour {

    Transform m_Obj;

    UISprite m_Quality;
    UISprite m_Icon;
    UISprite m_Glyph;

    GameObject m_Chip;
    GameObject m_Point;

    UILabel m_NameL;
    UILabel m_Count;
    GameObject m_Stars;

    UILabel m_Info;

    UISprite m_PriceType;
    UILabel m_PriceValue;

    GameObject m_Bg;

    TweenScale m_OpenTweenScale;
    TweenScale m_CloseTweenScale;

    void Awake()
    {
        m_Obj = transform;

        Transform head = m_Obj.FindChild("HeadInfo");
        m_Quality = head.FindChild("Bg").GetComponent<UISprite>();
        m_Icon = m_Quality.transform.FindChild("Icon").GetComponent<UISprite>();
        m_Glyph = m_Icon.transform.FindChild("Glyph").GetComponent<UISprite>();
        m_Chip = m_Quality.transform.FindChild("Chip").gameObject;
        m_Point = m_Quality.transform.FindChild("Pot").gameObject;

        m_NameL = head.FindChild("Name").GetComponent<UILabel>();
        m_Count = head.FindChild("Number").GetComponent<UILabel>();
        m_Stars = head.FindChild("Star").gameObject;

        Transform content = m_Obj.FindChild("Contents");
        m_Info = content.FindChild("Label").GetComponent<UILabel>();

        Transform priceinfo = m_Obj.FindChild("PriceInfo");
        m_PriceType = priceinfo.FindChild("Icon").GetComponent<UISprite>();
        m_PriceValue = priceinfo.FindChild("Number").GetComponent<UILabel>();

        m_Bg = m_Obj.FindChild("Bg2").gameObject;
        UIEventListener.Get(m_Bg).onClick = OnClose;

        // Tweens are taken by component order: the first opens and the second closes; the close
        // tween starts disabled and, when it finishes, hides the panel through Close.
        TweenScale[] scalers = m_Obj.GetComponents<TweenScale>();
        if (scalers != null && scalers.Length > 0)
        {
            m_OpenTweenScale = scalers[0];
            if (scalers.Length > 1)
            {
                m_CloseTweenScale = scalers[1];
                m_CloseTweenScale.enabled = false;
                m_CloseTweenScale.AddOnFinished(Close);
            }
        }
    }

    public void SetGoodsInfo(int id)
    {
        UIRoot root = UIManager.Instance().GetUIRoot().GetComponent<UIRoot>();
        int width = root.manualWidth;

        // A pointer on the left half puts the panel right of centre, and vice versa; with
        // manualWidth 1280 and pointer x 300, 300 < 640, so local x becomes 320.
        if (Input.mousePosition.x < width / 2)
        {
            m_Obj.transform.localPosition = Vector3.right * width / 4;
        }
        else
        {
            m_Obj.transform.localPosition = Vector3.left * width / 4;
        }
        
        goods_base goods = DataManager.Instance().GetGoodsFromID(id);
        if (goods == null)
        {
            // Unknown IDs hide the panel, but the tweens below are still reset.
            m_Obj.gameObject.SetActive(false);
        }
        else
        {
            m_Obj.gameObject.SetActive(true);

            m_NameL.text = goods.name;
            m_Count.text = goods.countNumber.ToString();
            m_Quality.spriteName = UtilTools.GetItemBGByQulity(goods.qualityType, goods.goodsType);

            if (goods.goodsType == goods_type.goods_type_hero)
            {
                UtilTools.ResizeHeroStarNew(m_Stars, ((goods_Hero)goods).m_Star);
            }
            else
            {
                UtilTools.ResizeHeroStarNew(m_Stars, 0);
            }

            if (goods.goodsType == goods_type.goods_type_glyph)
            {
                m_Icon.spriteName = UtilTools.GetGlyphSpByQuality(goods.qualityType);

                int holeId = ((goods_glyphs)goods).holeId;
                // Rotates the glyph frame in 60-degree steps by hole: holeId 1 gives z -60, 3
                // gives -180, 4 gives 120 and 5 gives 60.
                if (holeId < 4)
                {
                    m_Icon.transform.localEulerAngles = new Vector3(0, 0, -60 * holeId);
                }
                else
                {
                    m_Icon.transform.localEulerAngles = new Vector3(0, 0, 60 * (6 - holeId));
                }
                m_Glyph.spriteName = "Glyph" + goods.imageId;

                m_Icon.width = 50;
                m_Icon.height = 60;

                m_Glyph.gameObject.SetActive(true);
            }
            else
            {
                // Other goods clear any rotation left from a previously shown glyph and hide the
                // glyph overlay.
                m_Icon.transform.localEulerAngles = Vector3.zero;
                m_Icon.spriteName = goods.imageId + "";
                m_Icon.width = 60;
                m_Icon.height = 60;

                m_Glyph.gameObject.SetActive(false);
            }

            m_Info.text = goods.GetInfo();

            m_PriceType.spriteName = UtilTools.GetPriceIcon1ByType(goods.recycleAttriType);
            m_PriceValue.text = goods.recycleAttriValue.ToString();
        }

        // Parking the close tween at its start and restarting the open tween lets the panel be
        // shown again after an earlier close, whether that close finished or not.
        if (m_CloseTweenScale != null)
        {
            m_CloseTweenScale.ResetToBeginning();
            m_CloseTweenScale.enabled = false;
        }

        if (m_OpenTweenScale != null)
        {
            m_OpenTweenScale.enabled = true;
            m_OpenTweenScale.ResetToBeginning();
        }
    }

    void OnClose(GameObject pObj)
    {
        m_CloseTweenScale.enabled = true;
        m_CloseTweenScale.ResetToBeginning();
    }

    public void Close()
    {
        m_Obj.gameObject.SetActive(false);
    }
}
