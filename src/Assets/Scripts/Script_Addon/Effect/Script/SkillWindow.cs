/*
 * Runs an IMGUI window for the skill-level settings of the effect file open in FileWindow: attack
 * type, move step and skill type from combo boxes, plus an interval text field. Init builds the
 * layout and three Combo entries whose mType values 0 to 2 equal their list index. Picks return
 * through SetComboBox, SetSkill fills the window from an EffectFileMessage, and SaveSkillMessage
 * writes the values back.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillWindow : EffectWindow
{
    /// <summary>
    /// Assigned in Init rather than Awake, so it stays null until Init runs.
    /// </summary>
    public static SkillWindow _sSkillWindow;
    public Dictionary<string, Rect> mLableList;
    public List<Combo> mCombox;
    public string mMessage_SkillAttackType = string.Empty;
    public string mMessage_SkillType = string.Empty;
    /// <summary>
    /// The step number chosen in the move-step combo; 0 until a pick or SetSkill sets it.
    /// </summary>
    public int mMessage_SkillMoveStep = 0;
    public Rect mSpaceTimeRect;
    public Rect mTimeFileRect;
    public string mTimeSpace = string.Empty;

    /// <summary>
    /// Writes the selections into FileWindow's current message; if there is no current message,
    /// nothing happens. Skill and attack types come from the stored paths through Tools.
    /// </summary>
    public void SaveSkillMessage()
    {
        EffectFileMessage effectFileMessage = FileWindow._sFileWindow.mCurEffectMessage;
        if (effectFileMessage != null)
        {
            effectFileMessage.mSkillType = Tools.GetSkillType(mMessage_SkillType);
            effectFileMessage.mSkillAttackType = Tools.GetEffectSkillType(mMessage_SkillAttackType);
            effectFileMessage.mMoveStep = mMessage_SkillMoveStep;
            float spaceTime;
            // An interval that is empty or not a number leaves the stored mSpaceTime unchanged.
            if (float.TryParse(mTimeSpace, out spaceTime))
            {
                effectFileMessage.mSpaceTime = spaceTime;
            }

            FileWindow._sFileWindow.mCurEffectMessage = effectFileMessage;
        }
    }

    /// <summary>
    /// Lays out two sections: the attack section from the top and the skill-type section from
    /// halfway down. For example, with mRect.height 300 the section label sits at y 170, heigth
    /// becomes 20 + 150 + 20 = 190 for the skill-type row, and the interval row is at 210.
    /// comoxWidth fills the width after the label column and an 8-pixel margin.
    /// </summary>
    public void Init(int windowid, Rect pos, string name)
    {
        _sSkillWindow = this;
        mRect = pos;
        mWindowID = windowid;
        mWindowName = name;
        mMaximum = true;

        mCombox = new List<Combo>();
        mLableList = new Dictionary<string, Rect>();
        int width = 20;
        int xshow = 60;
        int heigth = 20;
        int yoffset = 4;
        int half = (int)(mRect.width / 2);
        int jianju = 20;
        int comoxWidth = (int)mRect.width - xshow - yoffset * 2;
//--------技能攻击相关--------------------
//--------攻击类型集合--------------------
        Rect tempLable = new Rect(yoffset, heigth, mRect.width - 8, width);
        mLableList.Add("技能攻击相关", tempLable);

        tempLable = new Rect(yoffset, heigth+jianju, xshow, width);
        Combo tempCombo = new Combo();
        tempCombo.mButtonRect = new Rect(yoffset + xshow, heigth+jianju, comoxWidth, width);
        tempCombo.mSelectName = string.Empty;
        tempCombo.mDictionary = Tools.GetSkillAttackTypeAll();
        tempCombo.mType = 0;
        tempCombo.mAction = SetComboBox;
        tempCombo.mComboBoxRect = new Rect(mRect.xMin + yoffset + xshow, mRect.yMin + heigth + width + jianju, 150, 70);
        mCombox.Add(tempCombo);
        mLableList.Add("攻击类型", tempLable);
//-------阶段移动---------------------------
        tempLable = new Rect(yoffset, heigth + jianju*2, xshow, width);
        tempCombo = new Combo();
        tempCombo.mButtonRect = new Rect(yoffset + xshow, heigth + jianju*2, comoxWidth, width);

        tempCombo.mSelectName = string.Empty;
        // Left null here; WindowInner builds it from the current step list on each click.
        tempCombo.mDictionary = null;
        tempCombo.mType = 1;
        tempCombo.mAction = SetComboBox;
        tempCombo.mComboBoxRect = new Rect(mRect.xMin + yoffset + xshow, mRect.yMin + heigth + width + jianju*2, 150, 70);
        mCombox.Add(tempCombo);
        mLableList.Add("阶段移动", tempLable);
//--------技能类型相关描述-------------------
//--------技能类型------------------------
        tempLable = new Rect(yoffset, heigth + mRect.height/2, mRect.width-8, width);
        mLableList.Add("技能类型相关", tempLable);
        heigth = heigth + (int)(mRect.height/2) + jianju;

        tempLable = new Rect(yoffset, heigth, xshow, width);
        tempCombo = new Combo();
        tempCombo.mButtonRect = new Rect(yoffset + xshow, heigth, comoxWidth, width);

        tempCombo.mSelectName = string.Empty;
        tempCombo.mDictionary = Tools.GetSkillTypeAll();
        tempCombo.mType = 2;
        tempCombo.mAction = SetComboBox;
        tempCombo.mComboBoxRect = new Rect(mRect.xMin + yoffset + xshow, mRect.yMin + heigth + width, 150, 70);
        mCombox.Add(tempCombo);
        mLableList.Add("技能类型", tempLable);
//--------技能释放间隔--------------
        tempLable = new Rect(yoffset, heigth + jianju, xshow, width);
        mTimeFileRect = new Rect(yoffset + xshow, heigth + jianju, xshow, width);
        mSpaceTimeRect = new Rect(yoffset + half, heigth + jianju, xshow, width);
        mLableList.Add("间隔时间", tempLable);
    }

    /// <summary>
    /// Callback from the shared combo box. It stores the pick, hides the box, and copies the path,
    /// or for type 1 the parsed step number.
    /// </summary>
    public void SetComboBox(string selectName, string path, int type)
    {
        foreach (Combo combo in mCombox)
        {
            if (combo.mType == type)
            {
                combo.mSelectName = selectName;
                combo.mSelectPath = path;
                Main._sMain.m_ComboxBox.mIsDraw = false;
                switch (type)
                {
                    case 0:
                        mMessage_SkillAttackType = path;
                        break;
                    case 1:
                        // WindowInner builds the step keys as "1" to "N", so the name parses as an
                        // int.
                        mMessage_SkillMoveStep = int.Parse(selectName);
                        break;
                    case 2:
                        mMessage_SkillType = path;
                        break;
                }
            }
        }
    }

    void OnGUI()
    {
        // Sets the label font size on the shared GUI skin before drawing, so it applies to every
        // label drawn with that skin afterwards.
        GUI.skin.GetStyle("Label").fontSize = 13;
        GUI.Window(mWindowID, mRect, WindowInner, mWindowName);
    }

    public void WindowInner(int windowID)
    {
        foreach (KeyValuePair<string, Rect> item in mLableList)
        {
            GUI.Label(item.Value, item.Key);
        }

        //------------COMBO BOX
        foreach (Combo combo in mCombox)
        {
            if (GUI.Button(combo.mButtonRect, combo.mSelectName))
            {
                // The step list is rebuilt on every click so it matches the current step count;
                // with 3 steps, the keys and values are "1", "2" and "3". Clearing first keeps
                // Dictionary.Add from throwing on keys left over from the last click.
                if (combo.mType == 1)
                {
                    if (combo.mDictionary == null)
                    {
                        combo.mDictionary = new Dictionary<string, string>();
                    }
                    combo.mDictionary.Clear();
                    List<StepMessage> list = Main._sMain.mFileWindow.mCurEffectMessage.mSteps;
                    for (int i = 0; i < list.Count; i++)
                    {
                        combo.mDictionary.Add(i + 1 + string.Empty, i + 1 + string.Empty);
                    }
                }
                Main._sMain.GetComboBox().Init(combo.mType, combo.mComboBoxRect, combo.mDictionary, combo.mAction);
            }
        }
        mTimeSpace = GUI.TextField(mTimeFileRect, mTimeSpace);
    }
    /// <summary>
    /// Needs Init to have run first. The attack-type and skill-type combos are found by converting
    /// each dictionary value through Tools and comparing it with the message; with no match, the
    /// earlier selection stays. The step is written in directly as text, because that combo's
    /// dictionary exists only after a click.
    /// </summary>
    public void SetSkill(EffectFileMessage efm)
    {
        mTimeSpace = string.Empty + efm.mSpaceTime;
        Dictionary<string, string> tempDic = mCombox[0].mDictionary;
        foreach (KeyValuePair<string, string> item in tempDic)
        {
            if (Tools.GetEffectSkillType(item.Value) == efm.mSkillAttackType)
            {
                mCombox[0].mSelectName = item.Key;
                mCombox[0].mSelectPath = item.Value;
                mMessage_SkillAttackType = item.Value;
                break;
            }
        }
        mCombox[1].mSelectName = string.Empty + efm.mMoveStep;
        mCombox[1].mSelectPath = string.Empty + efm.mMoveStep;
        mMessage_SkillMoveStep = efm.mMoveStep;
        tempDic = mCombox[2].mDictionary;
        foreach (KeyValuePair<string, string> item in tempDic)
        {
            if (Tools.GetSkillType(item.Value) == efm.mSkillType)
            {
                mCombox[2].mSelectName = item.Key;
                mCombox[2].mSelectPath = item.Value;
                mMessage_SkillType = item.Value;
                break;
            }
        }
    }
}
