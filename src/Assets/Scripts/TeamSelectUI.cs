/*
 * Binds one hero cell in the team selection grid. It looks up its widgets once and shows a
 * LevelSelectData hero's icon, quality frame, stars, level and fight score. It also shows one of
 * two name objects depending on the hero's attack range. Clicking Go sends the hero set-up message
 * for the cell's case ID and raises the team INIT flag.
 */
using UnityEngine;


public class TeamSelectUI : MonoBehaviour
{
    UISprite m_Icon = null;
    UISprite m_Qulity = null;
    GameObject m_Stars = null;
    UILabel m_Level = null;
	UILabel m_score = null;
    GameObject m_Go = null;
    GameObject m_HeroNear = null;
    GameObject m_HeroFar = null;

    int m_HeroID = 0;

    void Awake()
    {
        InitSprite();
    }

    void InitSprite()
    {
        if (m_Icon == null)
        {
            // The icon sprite sits on this cell itself and the other widgets are found by path
            // under it; the m_Icon null check keeps the lookup to a single run.
            m_Icon = transform.GetComponent<UISprite>();
            m_Qulity = transform.FindChild("Quality").GetComponent<UISprite>();
            m_Stars = transform.FindChild("Stars").gameObject;
            m_Level = transform.FindChild("Sprite/Level").GetComponent<UILabel>();
            m_Go = transform.FindChild("Go").gameObject;
			m_score = transform.FindChild("Score").GetComponent<UILabel>();
            m_HeroNear = transform.FindChild("Name").gameObject;
            m_HeroFar = transform.FindChild("Name2").gameObject;
            UIEventListener.Get(m_Go).onClick = OnClickGo;
        }

    }

    void OnClickGo(GameObject _Go)
    {
        TeamUIData.Instance().SendGoHeroSetUpMsg(m_HeroID);
        TeamUIData.Instance().SetFlag(TeamMSG.INIT, true);
    }

    public void Init(LevelSelectData _Data)
    {
        InitSprite();
        m_Icon.spriteName = _Data.m_Icon.ToString();
        // The case ID, not m_ID, is what the Go click sends.
        m_HeroID = _Data.m_CaseID;
        m_Qulity.spriteName = UtilTools.GetHeadBGByQulity(_Data.GetQulity());
        UtilTools.ResizeHeroStarNew(m_Stars, _Data.GetStar());
        m_Level.text = _Data.GetLevel().ToString();

		m_score.text = ActorInfo.GetLdataFight(_Data).ToString();
        ActorData pData = ActorDataManager.Instance().GetActorData(_Data.m_ID);
        // Far-range heroes show Name2, and every other range shows Name.
        if (pData.m_Range == RangeType.Far)
        {
            m_HeroFar.SetActive(true);
            m_HeroNear.SetActive(false);
        }
        else
        {
            m_HeroFar.SetActive(false);
            m_HeroNear.SetActive(true);
        }
    }
}
