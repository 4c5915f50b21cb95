/*
 * Shows one PvP award tier: its rank name and score range, a claim status control, and up to five
 * reward slots. References to child objects are looked up by path on Awake or on the first Init.
 * Init then fills them from a PvpAwardData and from the score fields in PvpUIData2. Clicking the
 * status control records this tier's score and sends a GETAWARDS message.
 */
using UnityEngine;

public class PvpSimpleAward : MonoBehaviour
{
    public UILabel m_Title;
    public GameObject m_stauts;
    public GameObject[] m_Awards = new GameObject[5];
    public GameObject m_Effect;
    public UILabel m_Score;  
    public int m_Type;
    public PvpAwardData m_Data;

    private void Awake()
    {
        InitSprites();
    }
    void InitSprites()
    {
        // The lookup runs only while m_Title is unassigned. References set in the inspector or by
        // an earlier call are kept, and repeated calls do no work.
        if (m_Title == null)
        {
            m_Title = transform.FindChild("Title").GetComponent<UILabel>();
            m_stauts = transform.FindChild("Statues").gameObject;
            for (int i = 0; i < 5; i++ )
            {
                m_Awards[i] = transform.FindChild("Panel/Reward/" + i).gameObject;
            }
            m_Effect = transform.FindChild("Effect").gameObject;

            m_Score = transform.FindChild("Score/Level").GetComponent<UILabel>();
            UIEventListener.Get(m_stauts).onClick = OnClickGo;
        }
    }

    void OnClickGo(GameObject _Go)
    {
        // Stores the score before sending so the GETAWARDS message can tell which tier was
        // clicked.
        PvpUIData2.Instance().m_GetAwardScore = m_Data.m_score;
        PvpUIData2.Instance().SendPvpUiMsg(PVPUIMSG2.GETAWARDS);
    }

    public void Init(PvpAwardData _fData,int _Type)
    {
        // Called again here so the references exist even if Init runs before Awake.
        InitSprites();

        m_Type = _Type;
        m_Data = _fData;
        Section_Data info = Pvp2DataManager.Instance().GetSectionData(_fData.m_score);
        m_Title.text = info.m_Name;
        Section_Data next_info = Pvp2DataManager.Instance().GetNextSectionData(_fData.m_score);

        // When the next section has a different score, the label shows a range such as 1000-1500.
        // On the top section, or when the next section has the same score, it shows the minimum
        // followed by the "more" text.
        if(next_info != null && next_info.m_Score != info.m_Score)
        {
            m_Score.text = TextIndex.RANK_INFO_TYPE_3 + info.m_Score + "-" + next_info.m_Score;
        }
        else
        {
            m_Score.text = TextIndex.RANK_INFO_TYPE_3 + info.m_Score + TextIndex.SCOREMore;
        }
            

        // Only type 2 shows the status. It reads as claimed (collider off, gray) once m_AwardScore
        // reaches this tier's score. It reads as claimable (collider on, green) when
        // m_HighestScore reaches it. Otherwise it is hidden.
        if(_Type == 2)
        {
            m_stauts.SetActive(true);
            if( PvpUIData2.Instance().m_AwardScore >= _fData.m_score)
            {
                m_stauts.GetComponent<BoxCollider2D>().enabled = false;
                m_stauts.GetComponent<UILabel>().text = TextIndex.POWERPACKAGE_59_0;
                m_stauts.GetComponent<UILabel>().color = Color.gray;
            }
            else if(PvpUIData2.Instance().m_HighestScore >= _fData.m_score)
            {
                m_stauts.GetComponent<BoxCollider2D>().enabled = true;
                m_stauts.GetComponent<UILabel>().text = TextIndex.POWERPACKAGE_65_0;
                m_stauts.GetComponent<UILabel>().color = Color.green;
            }
            else
            {
                m_stauts.SetActive(false);
            }
        }
        else
        {
            m_stauts.SetActive(false);
        }
               
        // Counts the positive goods IDs and attribute types across the three entries of each
        // array. Slots from that count up to the fifth are hidden.
        int _Count = 0;
        for (int i = 0; i < 3;i++ )
        {
            if (m_Data.m_goodsID[i] > 0)
                _Count++;
            if (m_Data.m_Atts[i] > 0)
                _Count++;
        }
        int _CheckNum = 0;
        for (int i = _Count; i < 5;i++ )
        {
            m_Awards[i].gameObject.SetActive(false);
        }

        // Goods fill slots first, then attributes, packed in order. Example: goods IDs {10,0,7}
        // and attributes {2,0,0} give a count of 3. Slots 3 and 4 are hidden, the goods go in
        // slots 0 and 1, and the attribute goes in slot 2.
        for (int i = 0; i < 3;i++ )
        {
            if (m_Data.m_goodsID[i] > 0)
            {
                m_Awards[_CheckNum].gameObject.SetActive(true);
                goods_base goodinfo = DataManager.Instance().GetGoodsFromID((int)m_Data.m_goodsID[i]);
                // When a goods ID has no data entry, its slot is still shown and used up, keeping
                // the icon and count it had before.
                if (goodinfo != null)
                {
                    m_Awards[_CheckNum].transform.FindChild("Icon").GetComponent<UISprite>().spriteName = (goodinfo.imageId).ToString();
                    m_Awards[_CheckNum].transform.GetComponent<UISprite>().spriteName = UtilTools.GetItemBGByQulity((int)goodinfo.qualityType, goodinfo.goodsType);
                    m_Awards[_CheckNum].transform.FindChild("0").GetComponent<UILabel>().text = (m_Data.m_goodsCount[i]).ToString();
                }
                _CheckNum++;
                
            }
        }

        for (int i = 0; i < 3;i++ )
        {
            if (m_Data.m_Atts[i] > 0)
            {
                m_Awards[_CheckNum].gameObject.SetActive(true);

                m_Awards[_CheckNum].transform.FindChild("Icon").GetComponent<UISprite>().spriteName = UtilTools.GetPriceIconByType((int)m_Data.m_Atts[i]);
                // The slot background depends on both the attribute type and its value.
                m_Awards[_CheckNum].transform.GetComponent<UISprite>().spriteName = UtilTools.GetHeadPriceByCount((int)m_Data.m_Atts[i], m_Data.m_AttValue[i]);
                m_Awards[_CheckNum].transform.FindChild("0").GetComponent<UILabel>().text = ActivityManageData.Instance().ValueTransformDeal((int)m_Data.m_AttValue[i],false);
                _CheckNum++;
                
            }
        }
    }
    
}
