/*
 * Shows a detail panel for the statue selected in DiaoXiangUIData, with a live copy of its hero
 * model. OnEnable pauses mUpdateMove and instantiates the hero model under the Actor child. It
 * then fills in the name, race title, bonus description, statue worth and three bonus lines, and
 * tints the model by the statue's current quality. OnDisable restores mUpdateMove and destroys the
 * model, so each opening builds a fresh copy. The close and action buttons raise flags 64 and 4;
 * only close hides the panel.
 */
using System;
using System.Linq;
using UnityEngine;
using statue;


public class InfoPanelUI:MonoBehaviour
{

    private UILabel mName;
    private UILabel mInfo;
    private UILabel mAddType;
    private UILabel mScore;
    private GameObject mHero;

    private GameObject mActorParent;
    private UILabel[] mAddValue = new UILabel[3];

    private string[] mHaveReplaceArr = new string[] { "a", "b","c","d","e","x","y" };
    private string[] mNotHaveReplaceArr = new string[] { "a", "x", "y" };

    void Awake()
    {
        mActorParent = this.transform.FindChild("Actor").gameObject;
        mName = this.transform.FindChild("Name").GetComponent<UILabel>();
        mScore = this.transform.FindChild("Value").GetComponent<UILabel>();
        mAddType = this.transform.FindChild("AddType").GetComponent<UILabel>();
        mInfo = this.transform.FindChild("Info").GetComponent<UILabel>();
        for (int i=0;i<mAddValue.Length;i++)
        {
            mAddValue[i] = this.transform.FindChild("AddValue/"+(i+1)).gameObject.GetComponent<UILabel>();
        }

        UIEventListener.Get(this.transform.FindChild("Button").gameObject).onClick = OnClickButton;
        UIEventListener.Get(this.transform.FindChild("Close").gameObject).onClick = OnClickClose;
    }

    void OnClickClose(GameObject obj)
    {
        DiaoXiangUIData.Instance().SetFlag(64,0);
        this.gameObject.SetActive(false);
    }

    void OnClickButton(GameObject obj)
    {
        DiaoXiangUIData.Instance().SetFlag(4,0);
    }

    void OnDisable()
    {
        DiaoXiangUIData.Instance().mUpdateMove = true;
        GameObject.DestroyObject(mHero);
    }
    void OnEnable()
    {
        DiaoXiangUIData.Instance().mUpdateMove = false;

        DiaoXiang diaoXiang = DiaoXiangUIData.Instance().mCurSelectDiaoXiang;

        ActorData ad = ActorDataManager.Instance().GetActorData(diaoXiang.mHeroId);

        // The prefab path repeats the resource id, e.g. id 1001 loads "Actor/1001/1001".
        mHero = GameObject.Instantiate(Resources.Load("Actor/" + ad.m_ResID + "/" + ad.m_ResID)) as GameObject;
        mHero.transform.parent = mActorParent.transform;
        mHero.transform.localPosition = Vector3.zero;
        mHero.transform.localEulerAngles = Vector3.zero;
        mHero.transform.localScale = Vector3.one;
        // The Animation component is turned off, and the idle loop is started through
        // ModeFlag.PlayAnim instead.
        mHero.GetComponent<Animation>().enabled = false;
        UtilTools.SetLayer(mHero, 25);
        mHero.GetComponent<ModeFlag>().PlayAnim("idle", true);
        StatueItem item = DiaoXiangUIData.Instance().GetStatuesItemByID(diaoXiang.mStatueId);
        // The name joins the hero name and the display name of the statue's current quality tier.
        mName.text = ad.m_Name + " " + DiaoXiangDataManager.Instance().GetDiaoXiangQuality(item.curQuality).mName;
     
        mAddType.text = TextIndex.DiaoXiangTitle.Replace("x", UtilTools.GetRaceName(DiaoXiangUIData.Instance().mCurSelectGuanData.mRace));

        bool ishave = false;
        LevelSelectData levelselectdata = null;
        // levelselectdata is set exactly when ishave is true, which the description branch below
        // relies on when it reads star and quality.
        for (int i = 0; i < LevelSelectDataManager.m_LevelSelectData.Count; i++)
        {
            if (LevelSelectDataManager.m_LevelSelectData[i].m_ID == diaoXiang.mHeroId)
            {
                levelselectdata = LevelSelectDataManager.m_LevelSelectData[i];

                ishave = true;
                break;
            }
        }


        float starRatio = 0f;
        float qualityRatio = 0f;
        float numRatio = 0f;
        // Without a matching hero, the star and quality ratios stay 0; the number ratio always
        // comes from the count of unlocked entries.
        if (levelselectdata != null)
        {
            starRatio = DiaoXiangDataManager.Instance().GetStarRatio(levelselectdata.GetStar());
            qualityRatio = DiaoXiangDataManager.Instance().GetQualityRatio(levelselectdata.GetQulity());
        }
        numRatio = DiaoXiangDataManager.Instance().GetNumberRatio(item.enableList.Count);


        string Info= string.Empty;
        // String.Replace substitutes every occurrence of each placeholder; the first template
        // fills seven of them, the other only the name, count and number ratio.
        if (ishave)
        {
            Info = TextIndex.DiaoXiangAddNotHave;
            Info = Info.Replace("?", ad.m_Name);
            Info = Info.Replace("@", starRatio + "%");
            Info = Info.Replace("!", levelselectdata.GetStar() + TextIndex.TL_STAR2);
            Info = Info.Replace("#", UtilTools.GetQulityColorName(levelselectdata.GetQulity()));
            Info = Info.Replace("&", qualityRatio + "%");
            Info = Info.Replace("^", item.enableList.Count.ToString());
            Info = Info.Replace("*", numRatio + "%");
        }
        else
        {
            Info = TextIndex.DiaoXiangAddHave;
            Info = Info.Replace("?", ad.m_Name);
            Info = Info.Replace("^", item.enableList.Count.ToString());
            Info = Info.Replace("*", numRatio + "%");
        }

        mInfo.text = Info;


        // One combined percentage is used for all three lines, e.g. star 5, number 3 and quality 2
        // give "+10%".
        float addSum = starRatio + numRatio + qualityRatio;
        mScore.text = TextIndex.DiaoXiangJiaZhi2 +item.worth;

        DiaoXiangData data = DiaoXiangDataManager.Instance().GetDiaoXiangData(item.curQuality,item.curTitle);
        for (int i=0;i<mAddValue.Length;i++)
        {
            mAddValue[i].text = "[35c0fe]"+UtilTools.GetProName(data.mAddValue[i*2],false) +":[-] "+ data.mAddValue[i*2+1] +" [eaa217]+" + addSum+"%";
        }

        SkinnedMeshRenderer tMesh = mHero.GetComponentInChildren<SkinnedMeshRenderer>();
        // Renderer.materials returns copies owned by this renderer, so the shader and tint change
        // only this model; only the first SkinnedMeshRenderer found is tinted.
        Material[] materials = tMesh.materials;

        DiaoXiangQuality quiltyData = DiaoXiangDataManager.Instance().GetDiaoXiangQuality(item.curQuality);
        for (int i=0;i<materials.Length;i++)
        {
            materials[i].shader = Shader.Find("War3/SiverTest2");
            materials[i].SetFloat("_Contrast",quiltyData.mContrast);
            materials[i].SetColor("_Color", quiltyData.mColor);
        }
    }
}
