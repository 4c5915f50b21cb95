/*
 * Drives one map skill button. Init reads the skill's cooldown length from scene data, or keeps 15
 * seconds when none is found. ReSetCD starts a countdown that Update shows as a shrinking fill and
 * a whole-second label. OnClick plays a sound and sends a use-skill message only once that
 * countdown has reached zero.
 */
using UnityEngine;

public class BattleMapSkill : MonoBehaviour {
    public int m_SkillId = 1;
	float m_curTime = 0;
	float m_MaxCdTime = 0;
	private UISprite m_Icon;
	private UISprite m_CD;
	private UILabel m_LabelCD;
	// Use this for initialization
	void Start () {
        InitSprite();
	}

    /// <summary>
    /// Finds the Icon, CD and Label children only while m_Icon is null, so both Start and Init can
    /// call it and the lookups run only once.
    /// </summary>
    private void InitSprite()
    {
        if (m_Icon == null)
        {
            m_Icon = this.transform.FindChild("Icon").GetComponent<UISprite>();
            m_CD = this.transform.FindChild("CD").GetComponent<UISprite>();
            m_LabelCD = this.transform.FindChild("Label").GetComponent<UILabel>(); 
        }
    }

	public void Init(int _ID){
        InitSprite();
        m_SkillId = _ID;
        m_curTime = 0;
		m_MaxCdTime = 15;
		m_CD.gameObject.SetActive(false);
		m_LabelCD.gameObject.SetActive(false);
		MapSkillData data = SceneDataManager.Instance().GetMapSkillData(_ID);
		if(data != null)
		{
			m_MaxCdTime = data.m_CDTime;
		}
	}

	public void ReSetCD(){
		m_curTime = m_MaxCdTime;
		m_CD.fillAmount = 1;
		m_LabelCD.text = ((int)m_curTime).ToString();
		m_CD.gameObject.SetActive(true);
		m_LabelCD.gameObject.SetActive(true);
	}

	public void ClearCD(){
		m_curTime = 0;
		m_CD.fillAmount = 0;
		m_LabelCD.text = ((int)m_curTime).ToString();
		m_CD.gameObject.SetActive(false);
		m_LabelCD.gameObject.SetActive(false);
	}

	public void Update () {
		if(m_curTime > 0)
		{
			m_curTime -= Time.deltaTime;
			if(m_curTime <= 0){
				m_CD.gameObject.SetActive(false);
				m_LabelCD.gameObject.SetActive(false);
			}
			else{
				// The fill is the remaining fraction of the cooldown, so 7.5 of 15 seconds gives
				// 0.5, and the label truncates 7.5 to 7.
				m_CD.fillAmount = m_curTime / m_MaxCdTime;
				m_LabelCD.text = ((int)m_curTime).ToString();
			}
		}
	}

	public void OnClick(){
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // The click sound still plays while the skill is cooling down, but no message is sent.
        if (m_curTime > 0)
            return;

        BattleMap.Instance().SendBMMsg(BMMSG.USESKILL, m_SkillId);
	}
}
