/*
 * One statue card in the carousel. Init shows the hero name with either the owned quality or a buy
 * prompt, and passes the card's carousel slot to the model loader. A click stores the statue as
 * the selection and sets a flag for DiaoXiangPanelManager, and DiaoXiangGuanPanleUI calls SetTween
 * to move and scale the card.
 */
using UnityEngine;

public class DiaoXiangItemUI : MonoBehaviour
{
    private UILabel mName;
    private UILabel mUsing;

    private DiaoXiang mData;

    /// <summary>
    /// DiaoXiangGuanPanleUI sets this right after adding the component; it picks this card's slot
    /// in the static mPostions array.
    /// </summary>
    public int mIndex;

    private UISprite mAdd;
    private TweenPosition mTwPos;
    private TweenScale mTwScale;

    void Awake()
    {
        mAdd = transform.FindChild("Add").GetComponent<UISprite>();
        mName = transform.FindChild("Name").GetComponent<UILabel>();
        mUsing = transform.FindChild("Useing").GetComponent<UILabel>();
        UIEventListener.Get(gameObject).onClick = OnClickItem;
        mTwPos = this.gameObject.AddComponent<TweenPosition>();
        mTwPos.enabled = false;
        mTwScale = this.gameObject.AddComponent<TweenScale>();
        mTwScale.enabled = false;
    }

    /// <summary>
    /// Both tweens start from the current transform and run for 0.8 seconds, the same length as the
    /// panel's slot tweens.
    /// </summary>
    public void SetTween(Vector3 pto,Vector3 sto)
    {
        mTwPos.from = gameObject.transform.localPosition;
        mTwPos.to = pto;
        mTwPos.duration = 0.8f;

        mTwScale.from = gameObject.transform.localScale;
        mTwScale.to = sto;
        mTwScale.duration = 0.8f;
        mTwScale.enabled = true;
        mTwScale.ResetToBeginning();

        mTwPos.enabled = true;
        mTwPos.ResetToBeginning();


    }

    void OnClickItem(GameObject obj)
    {
        // An empty card ignores clicks.
        if (mData == null)
            return;
        DiaoXiangUIData.Instance().mCurSelectDiaoXiang = mData;
        // Flag 4 is set when the statue id is not among the owned statues and flag 8 when it is;
        // DiaoXiangPanelManager.Update checks both and clears them.
        if (!DiaoXiangUIData.Instance().StatuesIncludeID(mData.mStatueId))
        {
            DiaoXiangUIData.Instance().SetFlag(4, 0);
        }
        else
        {
            DiaoXiangUIData.Instance().SetFlag(8, 0);
        }
        

    }

    public void Init(DiaoXiang data)
    {
        // A null entry shows the add sprite, hides the name and status, and loads no model.
        if(data == null)
        {
            mData = null;
            mAdd.gameObject.SetActive(true);
            mName.gameObject.SetActive(false);
            mUsing.gameObject.SetActive(false);
            return;
        }

        mData = data;

        // Expects the actor lookup for the hero id to succeed.
        ActorData actor = ActorDataManager.Instance().GetActorData(data.mHeroId);

        mName.text = actor.m_Name + TextIndex.DiaoXiang;
        statue.StatueItem item = DiaoXiangUIData.Instance().GetStatuesItemByID(data.mStatueId);

        // A found statue item means the statue is owned, so the label shows the name of its
        // current quality; otherwise it shows the buy prompt.
        if(item != null )
        {
            mUsing.text = DiaoXiangDataManager.Instance().GetDiaoXiangQuality(item.curQuality).mName;
            mAdd.gameObject.SetActive(false);
        }
        else
        {
            mUsing.text = TextIndex.OnClickBuy;
            mAdd.gameObject.SetActive(true);
        }

        // The path repeats the resource id, so ResID 1001 gives Actor/1001/1001.
        ResManager.Instance().LoadDiaoXiangHeroModel("Actor/" + actor.m_ResID + "/" + actor.m_ResID, DiaoXiangGuanPanleUI.mPostions[mIndex]);

        mAdd.gameObject.SetActive(false);
        mName.gameObject.SetActive(true);
        mUsing.gameObject.SetActive(true);
    }
}
