/*
 * Runs the create-guild panel. Awake finds the child widgets and hooks the create and close
 * buttons. OnEnable clears the name, shows the required VIP level and diamond cost, and asks
 * ResManager to load one icon item per guild icon only while NotSociatyUIData's icon list is
 * empty. Update waits for the CreateIconRefresh flag, moves the loaded icons into the grid and
 * selects the first. Create checks name, VIP and diamonds in that order before sending 904; close
 * only sets CloseCreateUI for another script to act on.
 */
using UnityEngine;
using System.Collections.Generic;

//创建公会面板: 取名, 选图标, 满足VIP等级和钻石后发 904
public class CreateSociatyUI : MonoBehaviour
{
    private UIInput mNameInput;
    private UILabel mVip;
    private UILabel mMoney;
    private UISprite mIcon;
    private UIGrid mIconGrid;
    /// <summary>
    /// Sprite name of the chosen icon; it stays empty until an icon is clicked and is turned into
    /// an id at send time.
    /// </summary>
    private string mIconName = string.Empty;

    void Awake()
    {
        mNameInput = transform.FindChild("NameInput").GetComponent<UIInput>();
        mVip = transform.FindChild("Vip").GetComponent<UILabel>();
        mMoney = transform.FindChild("Money").GetComponent<UILabel>();
        mIcon = transform.FindChild("Icon").GetComponent<UISprite>();
        mIconGrid = transform.FindChild("IconList/Grid").GetComponent<UIGrid>();
        transform.FindChild("ButtonCreate/ButtonBG").gameObject.AddComponent<UIEventListener>().onClick = OnClickCreate;
        transform.FindChild("Close").gameObject.AddComponent<UIEventListener>().onClick = OnClickClose;
    }

    void OnEnable()
    {
        mNameInput.value = string.Empty;
        mVip.text = TextIndex.CREATESOCIATYUI_34_0 + SociatyDataManager.Instance().mVipLevel;
        mMoney.text = SociatyDataManager.Instance().mNeedMoney.ToString();

        // Icons loaded once stay in the shared list, so reopening the panel reuses them instead of
        // loading them again.
        if (NotSociatyUIData.Instance().mCreateIconList.Count == 0)
        {
            foreach (KeyValuePair<short, string> data in SociatyDataManager.Instance().m_SociatyIconDatas)
            {
                ResManager.Instance().LoadSociatyIconItem(TextManager.GetUIDataPath("UI/UIData/UI_SociatyIconItem"), data.Value);
            }
        }
    }

    void Update()
    {
        if (NotSociatyUIData.Instance().CheckFlag(NotSociatyUIDataFlag.CreateIconRefresh, 0))
        {
            List<GameObject> icons = NotSociatyUIData.Instance().mCreateIconList;
            for (int i = 0; i < icons.Count; i++)
            {
                icons[i].transform.parent = mIconGrid.transform;
                icons[i].transform.localScale = Vector3.one;
                icons[i].SetActive(true);
                UIEventListener.Get(icons[i]).onClick = OnClickIcon;
            }
            mIconGrid.Reposition();
            // Selecting the first icon means mIconName is set whenever at least one icon exists.
            if (icons.Count > 0)
            {
                OnClickIcon(icons[0]);
            }
            // Clearing after the loop makes this block run once per refresh signal.
            NotSociatyUIData.Instance().ClearFlag(NotSociatyUIDataFlag.CreateIconRefresh, 0);
        }
    }

    void OnClickIcon(GameObject obj)
    {
        mIconName = obj.name;
        mIcon.spriteName = mIconName;
    }

    void OnClickCreate(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // Only a null or empty name is refused; a name of spaces passes.
        if (string.IsNullOrEmpty(mNameInput.value))
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.CREATESOCIATYUI_72_0);
            return;
        }
        if (RechargeUIData.Instance().vipLevel < SociatyDataManager.Instance().mVipLevel)
        {
            VIPPromptUIData.Instance().GetVIPData(VIPType.sociaty);
            return;
        }
        if (HeroData.s_heroData.m_Diamond < SociatyDataManager.Instance().mNeedMoney)
        {
            MainUIData.Instance().EnterDiamondPromptUI();
            return;
        }
        // If no icon was ever chosen, mIconName is still empty when GetIconID is called.
        MessageSendManager.Instance().SendProto904(mNameInput.value, SociatyDataManager.Instance().GetIconID(mIconName), string.Empty);
    }

    void OnClickClose(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        NotSociatyUIData.Instance().SetFlag(NotSociatyUIDataFlag.CloseCreateUI, 0);
    }
}
