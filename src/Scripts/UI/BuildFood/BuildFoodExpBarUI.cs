/*
 * Animates the experience bar toward a target experience and level. Init sets the target, and the
 * start values when needed. Update advances the current values a step each frame, rolling into the
 * next level once experience exceeds that level's requirement from GetCurBuildFoodLevelExp.
 * SetLable writes the current values to the experience and level labels. OnDisable snaps to the
 * target so a reopened panel shows the final state.
 */
using UnityEngine;

public class BuildFoodExpBarUI : MonoBehaviour {
    public UIProgressBar m_BarProgress;

    //进度条宽度 228
    public int m_barWidth = 228;

    //进度条增长速度
    public float m_barSpeed = 2.5f;

    //进度条上的经验值Label
    public UILabel m_Exp;
    public UILabel m_Level;
    public int m_TargetExp;
    public int m_CurExp;
    public int m_Quality = 1;
    public int m_TargetLevel = 1;
    public int m_CurLevel = 1;

    /// <summary>
    /// Widgets are found lazily from this object's own children on the first enable.
    /// </summary>
    void OnEnable()
    {
        if (m_BarProgress==null)
        {
            m_BarProgress = transform.FindChild("Center/RightPanel/Bar").gameObject.GetComponent<UIProgressBar>();
            m_Exp = transform.FindChild("Center/RightPanel/FoodPercent").gameObject.GetComponent<UILabel>();
            m_Level = transform.FindChild("Center/RightPanel/FoodLevel").gameObject.GetComponent<UILabel>();
        }
        SetLable();
    }

    void OnDisable()
    {
        m_CurExp = m_TargetExp;
        m_CurLevel=m_TargetLevel;
        if (m_CurLevel>0)
        {
            int nCurLevelExp = BuildFoodUIData.GetCurBuildFoodLevelExp(m_Quality, m_CurLevel);
            m_BarProgress.value = (float)m_CurExp / nCurLevelExp;
        }
        else
        {
            m_BarProgress.value = 0;
        }
        
        SetLable();
    }

    /// <summary>
    /// Start values are reset when the new start differs from the stored target, or when start
    /// equals target. Otherwise the bar keeps animating from where it is. Example: with a stored
    /// target of (50, 2), Init(50, 2, 80, 3, q) keeps the current values and animates to 80 at
    /// level 3.
    /// </summary>
    public void Init(int curExp, int curLvl, int targetExp, int targetLvl, int curQuality)
    {
        m_Quality = curQuality;
        if (!(m_TargetExp == curExp && m_TargetLevel==curLvl) || (targetExp==curExp&& targetLvl==curLvl))//第一次初始化进度
        {
            m_CurExp = curExp;
            m_CurLevel=curLvl;

        }
        m_TargetExp = targetExp;
        m_TargetLevel = targetLvl;
      
        // A requirement of zero or less shows an empty bar instead of dividing.
        int nCurLevelExp = BuildFoodUIData.GetCurBuildFoodLevelExp(m_Quality, m_CurLevel);
        m_BarProgress.value = nCurLevelExp <= 0 ? 0 : (float)m_CurExp / (float)nCurLevelExp;
        
        SetLable();
    }

    void SetLable()
    {
        int cur= BuildFoodUIData.GetCurBuildFoodLevelExp(m_Quality, m_CurLevel);
        m_Exp.text = m_CurExp.ToString() + "/" + cur.ToString();
        m_Level.text = "Lv. " + m_CurLevel.ToString(); 
    }

    void Update()
    {
        if (m_CurExp < m_TargetExp || m_CurLevel<m_TargetLevel)//目标值大于当前值
        {
            int nCurLevelExp = BuildFoodUIData.GetCurBuildFoodLevelExp(m_Quality, m_CurLevel);
            // Each step is a share of the level's requirement. For example, 100 exp with a 0.02 s
            // frame and speed 2.5 gives 5 per frame, so a level fills in about 0.4 s. The step is
            // then kept to at least 1 and at most half the requirement.
            int nCurAprocheTarget = Mathf.RoundToInt(nCurLevelExp * Time.deltaTime * m_barSpeed);
            if (nCurAprocheTarget == 0)
            {
                nCurAprocheTarget = 1;
            }
            if (nCurAprocheTarget > nCurLevelExp / 2)
            {
                nCurAprocheTarget = nCurLevelExp / 2;
            }
            if (m_CurLevel != m_TargetLevel)//当前等级小于目标等级,当前经验加上变化值
            {
                m_CurExp += nCurAprocheTarget;
                // The test is strictly greater-than, so experience equal to the requirement stays
                // in the current level.
                if (m_CurExp>nCurLevelExp)//当前经验大于被升级了
                {
                    m_CurLevel++;//等级+1
                    m_CurExp -= nCurLevelExp;
                    if (m_CurLevel==m_TargetLevel&&m_CurExp>m_TargetExp)
                    {
                        m_CurExp = m_TargetExp;
                    }
                    nCurLevelExp = BuildFoodUIData.GetCurBuildFoodLevelExp(m_Quality, m_CurLevel);
                }
                m_BarProgress.value = (float)m_CurExp / (float)nCurLevelExp;
                SetLable();
            }
            else if (m_CurExp<m_TargetExp)//如果当前经验小于目标经验
            {
                m_CurExp += nCurAprocheTarget;
                if (m_CurExp>m_TargetExp)
                {
                    m_CurExp = m_TargetExp;
                }
                m_BarProgress.value = (float)m_CurExp / (float)nCurLevelExp;
                SetLable();
            }
        }
        else if (m_CurExp != m_TargetExp&&m_CurLevel!=m_TargetLevel)//目标值小于当前值
        {
            // Reached when neither value is below its target but both differ from it, so the bar
            // snaps to the target without animating.
            m_CurExp = m_TargetExp;
            m_CurLevel = m_TargetLevel;
            int nCurLevelExp = BuildFoodUIData.GetCurBuildFoodLevelExp(m_Quality, m_CurLevel);
            m_BarProgress.value = (float)m_CurExp / (float)nCurLevelExp;
            SetLable();
        }
    }
}
