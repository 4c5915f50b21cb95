/*
 * Fills and opens a boss introduction panel. The name, description, position text and skill
 * details come from BattleUIData's boss data and SkillDataManager. Three scale tweens replay, and
 * a copy of the actor's model is placed under the Show/Actor node. Child references are looked up
 * by path once, on Awake. Clicking the chat background hides the panel held in s_NpcShow, removes
 * the boss show effect and moves the current battle to COUNTSPEED.
 */
using UnityEngine;

public class NpcShow : MonoBehaviour
{
    public static NpcShow s_NpcShow = null;
    public TweenScale m_BGTween;
    public TweenScale m_CBGTween;
    public TweenScale m_CBGTween2;

    public UILabel m_InfoName;
    public UILabel m_InfoText;

    public UILabel m_DingWenText;
    public UILabel m_SkillName;
    public UILabel m_SKillText;
    public UISprite m_SkillIcon;
    
    public GameObject m_ChatBg;
    public GameObject m_ShowActor;
    public int m_Type=0;

    /// <summary>
    /// Guards Init so the path lookups and the click handler are set up only once.
    /// </summary>
    private bool bHasInit = false;
    void Awake()
    {
        Init();
    }

    void Init()
    {
        if (!bHasInit)
        {
            m_BGTween = transform.FindChild("BG").GetComponent<TweenScale>();
            m_CBGTween = transform.FindChild("ChatBG/ChatBG").GetComponent<TweenScale>();
            m_CBGTween2 = transform.FindChild("ChatBG/ChatBG2").GetComponent<TweenScale>();

            m_InfoName = transform.FindChild("BG/Info/Name").GetComponent<UILabel>();
            m_InfoText = transform.FindChild("BG/Info/Text").GetComponent<UILabel>();

            m_DingWenText = transform.FindChild("BG/Type/Text").GetComponent<UILabel>();
            m_SkillName = transform.FindChild("BG/Skill/Info").GetComponent<UILabel>();
            m_SKillText = transform.FindChild("BG/Skill/Text").GetComponent<UILabel>();
            m_SkillIcon = transform.FindChild("BG/Skill/Head").GetComponent<UISprite>();

            m_ShowActor = transform.FindChild("Show/Actor").gameObject;
            m_ChatBg = (transform.FindChild("ChatBG").gameObject);
            UIEventListener.Get(m_ChatBg).onClick = OnClickChatBg;
            bHasInit = true;
        }
    }

    /// <summary>
    /// Text and tweens are refreshed on every call, even when the model is reused. A null actor
    /// leaves the panel untouched.
    /// </summary>
    public void Show(Actor _actor,int _Type)
    {
        if (_actor == null)
        {
            return;
        }
        this.gameObject.SetActive(true);

        m_InfoName.text=BattleUIData.Instance().m_LBossName;
        m_InfoText.text=BattleUIData.Instance().m_LBossData.m_Des;

        m_DingWenText.text = BattleUIData.Instance().m_LBossData.m_Pos;
        SkillDataBase _database= SkillDataManager.Instance().GetSkillData(BattleUIData.Instance().m_LBossData.m_Skill);
        // If no skill data is found, the skill labels and icon keep their previous content.
        if(_database!=null)
        {
            m_SkillName.text=_database.m_SkillName;
            m_SKillText.text = _database.m_Des;
            m_SkillIcon.spriteName = _database.m_SkillIcon.ToString();
        }
        if (m_BGTween != null)
        {
            m_BGTween.enabled = true;
            // Each tween is enabled and reset to its start so it replays on every Show.
            m_BGTween.ResetToBeginning();
        }
        if (m_CBGTween != null)
        {
            m_CBGTween.enabled = true;
            m_CBGTween.ResetToBeginning();
        }
        if (m_CBGTween2 != null)
        {
            m_CBGTween2.enabled = true;
            m_CBGTween2.ResetToBeginning();
        }
        if (_actor.m_Mode != null)
        {
            int childcount=m_ShowActor.transform.childCount;
            string _name;
            if(childcount>0)
            {
                _name = m_ShowActor.transform.GetChild(0).name;
                // The copy is named after the prefab, so a matching child name means this model is
                // already shown and nothing more is built.
                if (_name != _actor.m_Mode.name)
                {
                    // DestroyImmediate removes the old copy at once, so only the new model sits
                    // under the node.
                    DestroyImmediate(m_ShowActor.transform.GetChild(0).gameObject);
                }
                else
                {
                    return;
                }
            }

            GameObject _ha = Instantiate(_actor.m_Mode) as GameObject;
            _ha.name = _actor.m_Mode.name;
            _ha.transform.parent = m_ShowActor.transform;
            _ha.InitGameObject();

            // The scale comes from the boss data, not from the actor.
            _ha.transform.localScale = Vector3.one * BattleUIData.Instance().m_LBossData.m_scale;
            _ha.SetLayer(m_ShowActor.layer);
            // The outline and rotation are applied only when the model has a ModeFlag component.
            ModeFlag cm = _ha.GetComponentInChildren<ModeFlag>();
            if (cm != null)
            {
                cm.SetOutLineShader2(0.002f);
                cm.SetRotate();
            }
        }
    }


    void OnDestory()
    {
        s_NpcShow = null;
    }
    void OnClickChatBg(GameObject _a)
    {
        if (NpcShow.s_NpcShow != null)
        {
            NpcShow.s_NpcShow.gameObject.SetActive(false);
        }
        BattleManager.Instance().RemoveShowBossEffect();
        BattleManager.Instance().GetCurBattle().SetBattleState(BattleState.COUNTSPEED, false, false);
    }
}
