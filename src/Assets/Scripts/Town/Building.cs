/*
 * A town building on the grid. Init loads its table data, level and stored output, then InitBuild
 * sets the move type, two hidden shadows and, when possible, its function board. Placement goes
 * through Record for the temporary cells and SetFianlMapIndex for the committed ones, which
 * SetUpLevelPostion reads. The class has no Update of its own: UpdateBuild runs the build timer
 * and finger dragging, and UpdateProduce adds output counted from mProduceStart and mProduceBase,
 * which ClearProduceTime resets. Most display calls go through mFunctionUI and do nothing while it
 * is null.
 */
using UnityEngine;
using common;

/// <summary>
/// 城内的一座建筑物 (挂在建筑模型上, TouchManager 管理)
/// 记录它的等级、在格子上的位置、产出, 以及头顶的功能牌 (BuildFunciton)
/// </summary>
public class Building : MonoBehaviour
{
    /// <summary>
    /// 建筑占的格子数为偶数时按格线摆放 (DoubleMove), 否则按格子中心摆放
    /// </summary>
    public enum BuildingType
    {
        SingleMove,
        DoubleMove,
    }

    /// <summary>
    /// 一个格子对应的碰撞盒大小
    /// </summary>
    public static float OneSize = 0.1f;

    /// <summary>
    /// Static, so it is shared by every building.
    /// </summary>
    public static Color White = Color.white;

    public static Vector3 YingZiRotate = Vector3.zero;

    /// <summary>
    /// 建造/升级动画的时长
    /// </summary>
    const float CREATE_ANIM_TIME = 1.5f;

    public BuildData mBuildData;
    public int mInstanceID = -1;
    public int mCurLevel;
    public int mMaxLevel;
    public LevelUpMessage mCurLevelMessage;
    public int[] mFunctions;
    public BuildingType mMoveType;

    public BuildFunciton mFunctionUI;
    public GameObject mFunctionTarget;
    public bool mInitFunction = false;

    /// <summary>
    /// 移动时脚下的影子, 以及别的建筑移动时显示的占地
    /// </summary>
    public GameObject mYingZi;
    GameObject mYingZi1;

    public bool mUsed = false;
    public Vector2 mLastTouchPosition;

    /// <summary>
    /// 当前积累的产出
    /// </summary>
    public int ProduceValue;
    int mProduceBase;
    float mProduceStart;

    /// <summary>
    /// Filled by Record and copied into mFinalMapIndex by SetFianlMapIndex.
    /// </summary>
    int[] mRecord = new int[4];
    int[] mFinalMapIndex = new int[4];
    Vector3 mUpLevelPos;

    Color mColor = Color.white;
    bool mGradient = false;
    bool mShowShadow = true;
    bool mMove = false;
    bool mSelect = false;
    bool mCreating = false;
    float mCreateTime = 0f;

    public int CurLevel
    {
        get { return mCurLevel; }
        set
        {
            mCurLevel = value;
            // Setting the level also looks up that level's message, so mBuildData must be loaded
            // before CurLevel is assigned.
            mCurLevelMessage = mBuildData.GetCurLevelMessage(value);
        }
    }

    /// <summary>
    /// 玩家新放下的建筑 (1 级, 服务器回复后才有实例 id)
    /// </summary>
    public void Init(short id)
    {
        mBuildData = BuildDataManager.Instance().GetBuildData(id);
        // Assigned after mBuildData because the setter reads it.
        CurLevel = 1;
        ProduceValue = 0;
        InitBuild();
    }

    /// <summary>
    /// 服务器发来的建筑
    /// </summary>
    public void Init(BuildInfoItem item)
    {
        mBuildData = BuildDataManager.Instance().GetBuildData((short)item.buildTId);
        mInstanceID = item.buildId;
        CurLevel = item.buildLevel;
        ProduceValue = item.curOutput;
        // Runs after ProduceValue is set because ClearProduceTime takes it as the output base.
        InitBuild();
    }

    void InitBuild()
    {
        mFunctions = mBuildData.m_Functions;
        mMaxLevel = mBuildData.GetMaxLevel();
        // Even lengths align to grid lines: a length of 2 gives DoubleMove and a length of 3 gives
        // SingleMove.
        mMoveType = mBuildData.m_Length % 2 == 0 ? BuildingType.DoubleMove : BuildingType.SingleMove;
        ClearProduceTime();

        Transform target = transform.FindChild("FunctionTarget");
        if (target != null)
        {
            mFunctionTarget = target.gameObject;
        }

        // Two separate shadows, each parented to this building and hidden; SetYingZi1Show and
        // SetYingZi1Hidden switch only the second.
        mYingZi = CreateYingZi();
        mYingZi1 = CreateYingZi();

        // The board is registered only when the panel exists and a FunctionTarget child was found.
        // mInitFunction records whether that happened.
        if (BuildFunctionPanel._instance != null && mFunctionTarget != null)
        {
            mInitFunction = true;
            BuildFunctionPanel._instance.AddNew(this);
        }
    }

    GameObject CreateYingZi()
    {
        GameObject obj = Instantiate(Resources.Load("Building/prefebs/yingzi")) as GameObject;
        obj.transform.parent = transform;
        obj.transform.localPosition = new Vector3(0f, 0f, 0.005f);
        obj.transform.localEulerAngles = YingZiRotate;
        obj.SetActive(false);
        return obj;
    }

    #region 格子位置
    /// <summary>
    /// 记录临时所在的格子 {x, 长, z, 宽}
    /// </summary>
    public void Record(int x, int z)
    {
        mRecord[0] = x;
        mRecord[1] = mBuildData.m_Length;
        mRecord[2] = z;
        mRecord[3] = mBuildData.m_Height;
    }

    public int[] GetRecord()
    {
        // Returns the array itself, so the caller sees later Record calls.
        return mRecord;
    }

    /// <summary>
    /// 临时格子确定为建筑的位置
    /// </summary>
    public void SetFianlMapIndex()
    {
        // Copies the values, so later Record calls leave the committed cells unchanged.
        for (int i = 0; i < mRecord.Length; i++)
        {
            mFinalMapIndex[i] = mRecord[i];
        }
    }

    public int[] GetFinalMapIndex()
    {
        return mFinalMapIndex;
    }

    /// <summary>
    /// 升级提示放在建筑所占格子的中心
    /// </summary>
    public void SetUpLevelPostion(float startX, float startZ, float addX, float addZ)
    {
        // Centre of the occupied cells: with startX 0, addX 1, a start cell of 4 and a length of
        // 2, x is 0 + (4 + 2/2) * 1 = 5. The height stays at the building's own y.
        mUpLevelPos = new Vector3(startX + (mFinalMapIndex[0] + mFinalMapIndex[1] / 2f) * addX,
            transform.position.y,
            startZ + (mFinalMapIndex[2] + mFinalMapIndex[3] / 2f) * addZ);
    }
    #endregion

    #region 移动与选中
    public void SetMove(bool move)
    {
        mMove = move;
    }

    /// <summary>
    /// 移动中: 建筑跟着手指在地面上走, 由 TouchManager 检查能否放下
    /// </summary>
    public void UpdateMove()
    {
        // Only a single-finger touch moves the building.
        if (!mMove || Input.touches.Length != 1 || Camera.main == null)
        {
            return;
        }
        Ray ray = Camera.main.ScreenPointToRay((Vector3)Input.touches[0].position);
        // A ray parallel to the ground never meets the build plane, and the division below would
        // blow up.
        if (Mathf.Abs(ray.direction.y) < 0.0001f)
        {
            return;
        }
        // Solves origin.y + t * direction.y = BulidY: with an origin y of 10, a direction y of
        // -0.5 and BulidY 0, t is 20.
        float t = (TouchManager.BulidY - ray.origin.y) / ray.direction.y;
        Vector3 pos = ray.origin + ray.direction * t;
        pos.y = transform.position.y;
        // The building itself is not moved here; the hit point goes to TouchManager.
        TouchManager.sTouchManager.CheckCanUse(pos);
    }

    public void SetSelect(bool select, bool showName)
    {
        mSelect = select;
        if (!showName || mFunctionUI == null)
        {
            return;
        }
        if (select)
        {
            mFunctionUI.ShowName();
        }
        else
        {
            mFunctionUI.CloseName();
        }
    }

    public void SetColor(Color color)
    {
        mColor = color;
    }

    public void HiddenColor()
    {
        mColor = White;
    }

    /// <summary>
    /// 移动时建筑半透明, 放下后还原
    /// </summary>
    public void GradientSharder()
    {
        mGradient = true;
    }

    public void ReductionSharder()
    {
        mGradient = false;
    }

    public void SetShowShadow()
    {
        mShowShadow = true;
    }

    public void SetHiddenShadow()
    {
        mShowShadow = false;
    }

    public void SetYingZi1Show()
    {
        mYingZi1.SetActive(true);
    }

    public void SetYingZi1Hidden()
    {
        mYingZi1.SetActive(false);
    }
    #endregion

    #region 功能牌
    public void ShowFunctionUI()
    {
        if (mFunctionUI != null)
        {
            mFunctionUI.ShowFunction();
        }
    }

    public void HiddenFunctionUI()
    {
        if (mFunctionUI != null)
        {
            mFunctionUI.HiddenFunction();
        }
    }

    public void CloseFunction(int id)
    {
        if (mFunctionUI != null)
        {
            mFunctionUI.ColseFunctionShow(id);
        }
    }

    public void ShowCount(int value)
    {
        if (mFunctionUI != null)
        {
            mFunctionUI.ShowCount(value);
        }
    }

    public bool GetFunction(int id)
    {
        if (mFunctions == null)
        {
            return false;
        }
        for (int i = 0; i < mFunctions.Length; i++)
        {
            if (mFunctions[i] == id)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 点中建筑时: 有可收获的产出就直接收获
    /// </summary>
    public bool CheckCollection()
    {
        // Collects only when function 9 is open on the board, which UpdateProduceValue opens once
        // output reaches outputTips.
        if (mFunctionUI != null && mFunctionUI.CheckFunctionOpen(9))
        {
            mFunctionUI.OnClickCollect(null);
            return true;
        }
        return false;
    }

    public void PlayCollectParticle()
    {
        ParticleSystem[] particles = GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < particles.Length; i++)
        {
            particles[i].Play();
        }
    }
    #endregion

    #region 等级
    /// <summary>
    /// 下一级的升级信息 (已满级时为空)
    /// </summary>
    public LevelUpMessage[] GetLevelUpMessage()
    {
        LevelUpMessage next = mBuildData.GetLevelUpMessage(mCurLevel);
        if (next == null)
        {
            // Empty when the table has no next level, otherwise exactly one entry.
            return new LevelUpMessage[0];
        }
        return new LevelUpMessage[] { next };
    }

    /// <summary>
    /// 升级后: 刷新头顶等级, 满级时收起升级功能
    /// </summary>
    public void CheckLevelUpMax()
    {
        if (mFunctionUI == null)
        {
            return;
        }
        mFunctionUI.UpdateLevel();
        if (mCurLevel >= mMaxLevel)
        {
            mFunctionUI.ColseFunctionShow(91);
        }
    }
    #endregion

    #region 建造动画
    public void CreateAnimInit()
    {
        mCreating = true;
        mCreateTime = 0f;
    }

    public void PlayAnim()
    {
        Animation anim = GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("idle");
        }
    }

    public void UpdateAnim()
    {
        if (!mCreating)
        {
            return;
        }
        mCreateTime += Time.deltaTime;
        // Building ends after 1.5 seconds of frame time.
        if (mCreateTime >= CREATE_ANIM_TIME)
        {
            SetBuildCreateOver();
        }
    }

    public void CloseCreateAnim()
    {
        mCreating = false;
    }

    public void SetBuildCreateOver()
    {
        mCreating = false;
    }

    /// <summary>
    /// 是否还在建造/升级中
    /// </summary>
    public bool GetCreateBuilding()
    {
        return mCreating;
    }

    public void UpdateBuild()
    {
        // Both steps run only when the owner calls this each frame.
        UpdateAnim();
        if (mMove)
        {
            UpdateMove();
        }
    }
    #endregion

    #region 产出
    float GetOneTime()
    {
        // The table's time is in minutes; this converts it to seconds.
        return mCurLevelMessage.time * 60f;
    }

    bool HaveProduce()
    {
        // Output needs a level message, a nonzero output type, and a positive period and amount.
        // Without these, GetOneTime could divide by zero.
        return mCurLevelMessage != null && mCurLevelMessage.outputType != 0
            && mCurLevelMessage.time > 0 && mCurLevelMessage.outputValueOneTime > 0;
    }

    /// <summary>
    /// 每 time 分钟产出 outputValueOneTime, 到 outputMax 为止
    /// </summary>
    public void UpdateProduce()
    {
        if (!HaveProduce())
        {
            return;
        }
        // Counts whole periods since mProduceStart: with a 5-minute period (300 s) and 650 s
        // passed, count is 2. With a base of 10, 20 per period and a cap of 100, the value is
        // min(10 + 40, 100) = 50.
        int count = (int)((Time.realtimeSinceStartup - mProduceStart) / GetOneTime());
        int value = Mathf.Min(mProduceBase + count * mCurLevelMessage.outputValueOneTime, mCurLevelMessage.outputMax);
        // Output only ever rises here; lowering it after a harvest needs ProduceValue set and then
        // ClearProduceTime.
        if (value > ProduceValue)
        {
            ProduceValue = value;
            UpdateProduceValue();
        }
    }

    public void ClearProduceTime()
    {
        // The current value becomes the base, so later counting adds to it instead of starting
        // from zero.
        mProduceBase = ProduceValue;
        mProduceStart = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// 产出够一次收获时, 头顶显示收获
    /// </summary>
    public void UpdateProduceValue()
    {
        if (mFunctionUI == null || mCurLevelMessage == null || mCurLevelMessage.outputType == 0)
        {
            return;
        }
        // The harvest sign appears only once output reaches outputTips, not with every increase.
        if (ProduceValue >= mCurLevelMessage.outputTips)
        {
            mFunctionUI.OpenFunctionShow(9);
            mFunctionUI.OpenMax();
        }
    }

    /// <summary>
    /// 离产出满还要多少秒
    /// </summary>
    public float GetMaxTime()
    {
        if (!HaveProduce() || ProduceValue >= mCurLevelMessage.outputMax)
        {
            return 0;
        }
        int need = mCurLevelMessage.outputMax - mProduceBase;
        // Rounds up to whole periods: a need of 90 at 20 per period gives (90 + 19) / 20 = 5
        // periods. At 300 s per period with 650 s passed, that leaves 1500 - 650 = 850 seconds.
        int count = (need + mCurLevelMessage.outputValueOneTime - 1) / mCurLevelMessage.outputValueOneTime;
        return count * GetOneTime() - (Time.realtimeSinceStartup - mProduceStart);
    }
    #endregion

    /// <summary>
    /// 镜头移到建筑上, 打开这座建筑的界面
    /// </summary>
    public void SetBuildCamera(Build_Camera_BuildType buildType, Build_Camera_Move_Type moveType, float scale = 1f, float speed = 1f)
    {
        // The camera moves for every type; only the types listed below also open a screen.
        CameraMove.SwitchToBuilding(gameObject);
        switch (buildType)
        {
            case Build_Camera_BuildType.DEPOT:
                // Resets the depot's filter and flags before showing it, so it opens in its
                // initial state instead of with leftover panels.
                DepotUIData.CurItemFliter = goods_fliter_type.goods_type_fliter_all;
                DepotUIData.Instance().SetFlag(DepotUIData.DEPOTUI_DETAILPANELCLOSE);
                DepotUIData.Instance().SetFlag(DepotUIData.DEPOTUI_CONTENTSINFOCLOSE);
                DepotUIData.Instance().ClearFlag(DepotUIData.DEPOTUI_CONTENTSINFOINIT);
                DepotUIData.Instance().SetFlag(DepotUIData.DEPOTUI_SELLINFOCLOSE);
                DepotUIData.Instance().SetFlag(DepotUIData.DEPOTUI_INIT);
                DepotUIData.EnterFromMenu = false;
                UIManager.Instance().ShowUI(GAMEUI.UI_BUILDING_DEPOT, HidenUIType.NO);
                break;
            case Build_Camera_BuildType.ALTAR:
                UIManager.Instance().ShowUI(GAMEUI.UI_ALTAR, HidenUIType.NO);
                break;
            case Build_Camera_BuildType.SHOP:
                // Requests the shop's details before the shop screen opens.
                MessageSendManager.Instance().SendShopDetail(1, true);
                UIManager.Instance().ShowUI(GAMEUI.UI_SHOP, HidenUIType.NO);
                break;
            case Build_Camera_BuildType.ENCHANT:
                UIManager.Instance().ShowUI(GAMEUI.UI_ENCHANT, HidenUIType.NO);
                break;
            case Build_Camera_BuildType.TBC:
                UIManager.Instance().ShowUI(GAMEUI.UI_TBC, HidenUIType.NO);
                break;
        }
    }
}
