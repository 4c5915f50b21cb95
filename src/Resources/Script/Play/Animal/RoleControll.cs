/*
 * Drives a role's legacy Animation component: GetAnimName turns the editor's display names into
 * clip names, and GetAnimTotalTime and SetAnim look clips up through that mapping, reporting a
 * clip the role lacks to ErrorPanel. A particle object can be attached under the role and later
 * destroyed.
 */
using UnityEngine;

public class RoleControll : UnityEngine.MonoBehaviour {

    public Animation mAnim;
    public AnimationState mState;
    public AnimationClip mCilp;
    public GameObject mParticle;
	public ActorState mCurState;
	public RoleType mType;
    public ActorControler mActor;
    public bool mOver;

    private float mCurTime;

    void Awake()
    {
        // Caches the Animation on the same GameObject. Every clip lookup below goes through it, so
        // the role's GameObject must carry one.
        mAnim = gameObject.GetComponent<Animation>();
    }
    public void Init(){

    }

    /// <summary>
    /// Each listed display name gives one clip name, such as "idle" or "DunEnd". Any unlisted name
    /// gives null, which GetAnimTotalTime treats as zero length.
    /// </summary>
    public static string GetAnimName(string name)
    {
        switch (name)
        {
            case "待机":
                return "idle";
            case "随机动画":
                return "random";
            case "胜利":
                return "win";
            case "冲锋预备":
                return "prepare";
            case "冲锋单帧":
                return "rush";
            case "冲锋结束":
                return "rushEnd";
            case "战斗":
                return "attack";
            case "闪避":
                return "miss";
            case "被击":
                return "beAttacked";
            case "眩晕":
                return "stum";
            case "死亡":
                return "die";
            case "跑":
                return "run";
            case "尸体":
                return "death";
            case "自爆预备":
                return "suicidePrepare";
            case "自爆单帧":
                return "suicide";
            case "技能":
                return "skill";
            case "技能2":
                return "skill2";
            case "技能3":
                return "skill3";
            case "出场":
                return "beSummon";
            case "待机二":
                return "idle2";
            case "举盾开始":
                return "DunStart";
            case "举盾结束":
                return "DunEnd";

        }
        return null;
    }

    public void SetParticle(GameObject particle)
    {
        mParticle = particle;
        // Reparenting before zeroing the local position puts the particle at the role's origin and
        // makes it move with the role.
        mParticle.gameObject.transform.parent = transform;
        mParticle.gameObject.transform.localPosition = Vector3.zero;
    }

    public void ClearParticle()
    {
        Destroy(mParticle);
    }

    public float GetAnimTotalTime(string name)
    {
        string _aniName = GetAnimName(name);
        // An unmapped name returns 0 without a report. A mapped name whose clip the Animation
        // lacks also returns 0, but is reported to the error panel.
        if (_aniName == null)
        {
            return 0;
        }
        if (this.mAnim[_aniName] == null)
        {
            ErrorPanel._sErrorPanel.SetError("改角色不存在"+ name + "的动作！");
            return 0;
        }
        return this.mAnim[_aniName].length;
    }

	public void SetAnim(string name)
    {
        string _aniName = GetAnimName(name);
        if (this.mAnim[_aniName] == null)
        {
            ErrorPanel._sErrorPanel.SetError("改角色不存在" + name + "的动作！");
            return;
        }
		this.mCilp = mAnim.GetClip(_aniName);
        this.mState = mAnim[_aniName];
        // Every clip started here loops until another SetAnim call replaces it.
        this.mState.wrapMode = WrapMode.Loop;
		mAnim.Play(_aniName);
    }

    public float GetRunTime()
    {
        return mCurTime;
    }

    public bool IsOver()
    {
        return mOver;
    }
}
