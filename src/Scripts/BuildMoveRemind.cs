/*
 * Shows a reminder sprite over a building in the 3D scene, with the sprite swinging left and
 * right. Awake stores the instance in a static field and builds four chained position tweens on
 * the "Sprite" child; MoveOver4 loops back to the first, so the swing repeats while the object is
 * active. SetShow records the building and activates the object unless one of two guide steps is
 * running, and Update then keeps the reminder over that building, scaled by camera distance.
 * OnEnable hides it again once the hero's level is above 20.
 */
using UnityEngine;

public class BuildMoveRemind : MonoBehaviour {
    /// <summary>
    /// Holds the instance that woke most recently.
    /// </summary>
    public static BuildMoveRemind sBuildMoveRemind;
    private Vector3 mStartPos;
    private TweenPosition m_Tp1;
    private TweenPosition m_Tp2;
    private TweenPosition m_Tp3;
    private TweenPosition m_Tp4;
    private Building mBuild;

    private float OffX = 70;
	// Use this for initialization
	void Awake () {
        sBuildMoveRemind = this;
        GameObject sp = transform.FindChild("Sprite").gameObject;
        // Only x of this vector is set, so with a start of (10, 5, 0) the swing goes to (80, 0, 0)
        // and then to (-60, 0, 0).
        Vector3 to = Vector3.zero;

        mStartPos = sp.transform.localPosition;
        //第一段的左右移动
        m_Tp1 = sp.AddComponent<TweenPosition>();
        to.x = OffX + mStartPos.x;
        m_Tp1.from = mStartPos;
        m_Tp1.to = to;
        m_Tp1.duration = 0.5f;
        // m_Tp1 is left enabled, so the swing starts as soon as the object is active.
        m_Tp1.AddOnFinished(MoveOver1);

        //回到起始点
        m_Tp2 = sp.AddComponent<TweenPosition>();
        m_Tp2.from = to;
        m_Tp2.to = mStartPos;
        m_Tp2.duration = 0.5f;
        m_Tp2.AddOnFinished(MoveOver2);
        m_Tp2.enabled = false;

        //移动到另一侧
        m_Tp3 = sp.AddComponent<TweenPosition>();
        to.x = -OffX + mStartPos.x;
        m_Tp3.from = mStartPos;
        m_Tp3.to = to;
        m_Tp3.duration = 0.5f;
        m_Tp3.AddOnFinished(MoveOver3);
        m_Tp3.enabled = false;

        //回到起始点
        m_Tp4 = sp.AddComponent<TweenPosition>();
        m_Tp4.from = to;
        m_Tp4.to = mStartPos;
        m_Tp4.duration = 0.5f;
        m_Tp4.AddOnFinished(MoveOver4);
        m_Tp4.enabled = false;
    }

    public void MoveOver1()
    {
        m_Tp1.enabled = false;
        m_Tp2.enabled = true;
        m_Tp2.ResetToBeginning();
    }

    public void MoveOver2()
    {
        m_Tp2.enabled = false;
        m_Tp3.enabled = true;
        m_Tp3.ResetToBeginning();
    }

    public void MoveOver3()
    {
        m_Tp3.enabled = false;
        m_Tp4.enabled = true;
        m_Tp4.ResetToBeginning();
    }

    public void MoveOver4()
    { 
        m_Tp4.enabled = false;
        m_Tp1.enabled = true;
        m_Tp1.ResetToBeginning();
    }
    //设置显示
    public void SetShow(Building build)
    {
        mBuild = build;
        // During guide steps 20 and 12 the building is still recorded, but the reminder is not
        // shown.
        if (GuideManager.CheckGuideRuning() == true)
        {
            if (GuideManager.sGuideType == GuideType.Guide_NewGuide20 ||
                GuideManager.sGuideType == GuideType.Guide_NewGuide12)
            {
                return;
            }
        }
        gameObject.SetActive(true);
    }

    void Update()
    {
        UpdatePostion();
    }

    void OnEnable()
    {
        if (HeroData.s_heroData.m_Level > 20)
        {
            gameObject.SetActive(false);
        }
    }
    //更新位置信息
    public void UpdatePostion()
    {
        if(mBuild == null)
        {
            return;
        }
        Vector3 newpos;
        Vector3 pos = mBuild.gameObject.transform.position;
        // Projecting through the scene camera's viewport and back out through the UI camera places
        // the reminder over the building on screen, and z is flattened to 0.
        newpos = CameraManager.Instance().m_Camera.WorldToViewportPoint(pos);
        newpos = UICamera.mainCamera.ViewportToWorldPoint(newpos);
        newpos.z = 0;
        
        Vector3 vec = CameraManager.Instance().m_Camera.transform.position - mBuild.gameObject.transform.position; 
        
        float dis = vec.magnitude;
        const float change_near_dis = 1;
        const float change_far_dis = 21;
        float ce = (change_near_dis + change_far_dis) / 2;
        // This works on the inverse of distance, with ce = 11: a distance of 1 gives 0, a distance
        // of 21 gives 1, and a distance of 11 gives about 0.95, while InverseLerp clamps anything
        // outside that range.
        float inter = Mathf.InverseLerp(ce / change_near_dis, ce / change_far_dis, ce / dis);

        const float max_scale = 6;
        const float min_scale = 0.45f;
        // A distance of 11 gives a scale of about 0.70, between 6 when near and 0.45 when far.
        float s = Mathf.Lerp(max_scale, min_scale, inter);

        // The lift of up to 0.05 shrinks as the scale grows and reaches 0 at a scale of 3 or more;
        // a scale of 0.7 gives about 0.038.
        newpos.y += Mathf.Lerp(0.05f, 0, s / 3);
        transform.localScale = Vector3.one * s;

        gameObject.transform.position = newpos;
    }
}
