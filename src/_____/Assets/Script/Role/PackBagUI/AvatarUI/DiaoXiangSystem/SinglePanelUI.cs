/*
 * Panel for the currently selected hero statue. Each enable registers the statue level-up handlers
 * and spawns the hero model under the Actor child. It then fills four tier items and the
 * current-statue text from the chosen quality and tints the model's materials to match. Each
 * disable unregisters the handlers and destroys the model. The chosen quality is the statue's
 * current one, or 0 if the hero has none, and is stored in
 * DiaoXiangUIData.mCurSinglePanelListItem. Update polls two DiaoXiangUIData flags to redraw either
 * the items and text or the tint, clearing each flag after use.
 */
using UnityEngine;
using System.Collections.Generic;

public class SinglePanelUI : MonoBehaviour
{
    private GameObject mActorParent;
    private GameObject mHero;
    private UILabel mName;
    private UILabel mCurUseing;
    private UIScrollView mScrollView;
    private DiaoXiangQuiltyListManager mListManager;
    /// <summary>
    /// Four tier slots, bound to the children Hero0 to Hero3 in Awake and given tiers 1 to 4.
    /// </summary>
    private DiaoXiangSingleItem[] mSingleItems = new DiaoXiangSingleItem[4];

    void Awake()
    {
        mName = transform.FindChild("Name").GetComponent<UILabel>();
        mCurUseing = transform.FindChild("CurUseing").GetComponent<UILabel>();
        mScrollView = transform.FindChild("List").GetComponent<UIScrollView>();
        // The components are added at runtime, so the prefab only needs the named children.
        mListManager = transform.FindChild("List/Table").gameObject.AddComponent<DiaoXiangQuiltyListManager>();

        for (int i = 0; i < mSingleItems.Length; ++i)
        {
            mSingleItems[i] = transform.FindChild("Hero" + i).gameObject.AddComponent<DiaoXiangSingleItem>();
        }

        mActorParent = transform.FindChild("Actor").gameObject;
    }

    void OnEnable()
    {
        // The handlers live on DiaoXiangUIData and stay registered only while the panel is
        // enabled.
        MessageHandle.instance().RegisterMessage((int)ProtoIndexes.C_STATUE_LEVELUP_RESP, DiaoXiangUIData.Instance().OnMessage1032);
        MessageHandle.instance().RegisterMessage((int)ProtoIndexes.C_STATUE_SUPERLEVELUP_RESP, DiaoXiangUIData.Instance().OnMessage1033);

        DiaoXiang diaoxiang = DiaoXiangUIData.Instance().mCurSelectDiaoXiang;

        ActorData actorData = ActorDataManager.Instance().GetActorData(diaoxiang.mHeroId);
        // The model path is Actor/<ResID>/<ResID>. A new model is created on every enable and
        // destroyed in OnDisable.
        mHero = Instantiate(Resources.Load("Actor/" + actorData.m_ResID + "/" + actorData.m_ResID)) as GameObject;
        mHero.transform.parent = mActorParent.transform;
        mHero.transform.localPosition = Vector3.zero;
        mHero.transform.localEulerAngles = Vector3.zero;
        mHero.transform.localScale = Vector3.one;
        // The Animation component is turned off, and ModeFlag plays the looping idle instead.
        mHero.GetComponent<Animation>().enabled = false;
        mHero.GetComponent<ModeFlag>().PlayAnim("idle", true);
        // Puts the model and its children on layer 17.
        UtilTools.SetLayer(mHero, 17, true);
        mName.text = "[eaa217]" + actorData.m_Name;

        statue.StatueItem item = DiaoXiangUIData.Instance().GetStatuesItemByID(diaoxiang.mStatueId);

        SkinnedMeshRenderer mesh = mHero.GetComponentInChildren<SkinnedMeshRenderer>();
        // Renderer.materials gives this renderer its own material instances, so the tint below
        // changes only this model.
        Material[] materials = mesh.materials;
        // No statue item for this hero: quality 0 is used and the text says no statue is in use.
        if (item == null)
        {
            for (int i = 0; i < mSingleItems.Length; ++i)
            {
                mSingleItems[i].Init(DiaoXiangDataManager.Instance().GetDiaoXiangData(0, i + 1));
            }
            DiaoXiangUIData.Instance().mCurSinglePanelListItem = 0;
            mCurUseing.text = TextIndex.CurNotUseingDiaoXiang;
        }
        else
        {
            DiaoXiangUIData.Instance().mCurSinglePanelListItem = item.curQuality;
            for (int i = 0; i < mSingleItems.Length; ++i)
            {
                mSingleItems[i].Init(DiaoXiangDataManager.Instance().GetDiaoXiangData(item.curQuality, i + 1));
            }
            mCurUseing.text = "[35c0fe]" + TextIndex.CurUseingDiaoXiang + "[-]" + actorData.m_Name + DiaoXiangDataManager.Instance().GetDiaoXiangQuality(item.curQuality).mName + "(" + UtilTools.GetDiaoXiangTitle(item.curTitle) + ")";
        }
        // The tint follows the chosen quality: each material gets the statue shader with that
        // quality's contrast and color.
        DiaoXiangQuality quality = DiaoXiangDataManager.Instance().GetDiaoXiangQuality(DiaoXiangUIData.Instance().mCurSinglePanelListItem);
        for (int i = 0; i < materials.Length; ++i)
        {
            materials[i].shader = Shader.Find("War3/SiverTest2");
            materials[i].SetFloat("_Contrast", quality.mContrast);
            materials[i].SetColor("_Color", quality.mColor);
        }

        // Turning enabled off and on makes Unity run the list manager's OnDisable and OnEnable
        // again, rebuilding it for this selection before the scroll is reset.
        mListManager.enabled = false;
        mListManager.enabled = true;
        mScrollView.ResetPosition();
    }

    void OnDisable()
    {
        MessageHandle.instance().UnRegisterMessage((int)ProtoIndexes.C_STATUE_LEVELUP_RESP, DiaoXiangUIData.Instance().OnMessage1032);
        MessageHandle.instance().UnRegisterMessage((int)ProtoIndexes.C_STATUE_SUPERLEVELUP_RESP, DiaoXiangUIData.Instance().OnMessage1033);

        Destroy(mHero);
    }

    void Update()
    {
        // Title changed: the items are rebuilt with mCurSinglePanelListItem, which can differ from
        // the statue's saved quality, while the text still shows the saved quality and title.
        if (DiaoXiangUIData.Instance().CheckFlag((int)DiaoXiangUIData.DiaoXiangFlag.UpTitle))
        {
            DiaoXiang diaoxiang = DiaoXiangUIData.Instance().mCurSelectDiaoXiang;
            statue.StatueItem item = DiaoXiangUIData.Instance().GetStatuesItemByID(diaoxiang.mStatueId);
            for (int i = 0; i < 4; ++i)
            {
                mSingleItems[i].Init(DiaoXiangDataManager.Instance().GetDiaoXiangData(DiaoXiangUIData.Instance().mCurSinglePanelListItem, i + 1));
            }

            ActorData actorData = ActorDataManager.Instance().GetActorData(diaoxiang.mHeroId);
            if (item == null)
            {
                mCurUseing.text = TextIndex.CurNotUseingDiaoXiang;
            }
            else
            {
                mCurUseing.text = TextIndex.CurUseingDiaoXiang + actorData.m_Name + DiaoXiangDataManager.Instance().GetDiaoXiangQuality(item.curQuality).mName + "(" + UtilTools.GetDiaoXiangTitle(item.curTitle) + ")";
            }
            DiaoXiangUIData.Instance().ClearFlag((int)DiaoXiangUIData.DiaoXiangFlag.UpTitle);
        }
        // Quality changed: reapplies the statue shader tint for mCurSinglePanelListItem to the
        // current model.
        if (DiaoXiangUIData.Instance().CheckFlag((int)DiaoXiangUIData.DiaoXiangFlag.UpJinJie))
        {
            SkinnedMeshRenderer mesh = mHero.GetComponentInChildren<SkinnedMeshRenderer>();
            Material[] materials = mesh.materials;
            DiaoXiangQuality quality = DiaoXiangDataManager.Instance().GetDiaoXiangQuality(DiaoXiangUIData.Instance().mCurSinglePanelListItem);
            for (int i = 0; i < materials.Length; ++i)
            {
                materials[i].shader = Shader.Find("War3/SiverTest2");
                materials[i].SetFloat("_Contrast", quality.mContrast);
                materials[i].SetColor("_Color", quality.mColor);
            }
            DiaoXiangUIData.Instance().ClearFlag((int)DiaoXiangUIData.DiaoXiangFlag.UpJinJie);
        }
    }

}
