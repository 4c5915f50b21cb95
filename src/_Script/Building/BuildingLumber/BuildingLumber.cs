/*
 * Walks a worker between the main building and random map edges using the Seeker path and a
 * CharacterController, and shows a floating lumber UI over it once its data has expired. Start
 * requests the first path, to the position GetZhuChengPos returns, and OnPathComplete hands the
 * result to FixedUpdate, which steps along the waypoints. At each path end the worker plays
 * "attack" for about 4 seconds, then flips isforward and requests the next trip. When
 * m_lumber.remainDate reaches 0 or less, FixedUpdate asks ResManager for the UI;
 * NotifyLumberUILoaded attaches it and sends the worker next to the building. LateUpdate then
 * keeps that UI over the worker.
 */
using System;
using lumber;
using Pathfinding;
using UnityEngine;

public class BuildingLumber : MonoBehaviour
{    
    private Vector3 targetPosition;
    //寻路组件
    private Seeker seeker;
    //CharacterController，unity3D自带脚本，用来做碰撞检测
    private CharacterController controller;

    private Animation anim;
	//路线节点
    public Path path;
    //每个节点之间的速度
    public float speed = 15f;
    //检测节点之间的最短距离，我这边的理解是前方这段距离怪物就可以看做到达目标节点了。转向下个节点了
    public float nextWaypointDistance = 0.5f;
    //当前节点索引
    private int currentWaypoint;
    public bool isforward;

    public float m_IdleTime;
   
    
    /// <summary>
    /// Camera distance taken at Start and used as the reference scale: Start distance 20 and
    /// current distance 40 give a ratio of 0.5, so the UI is drawn at 0.15.
    /// </summary>
    private float Fomat;
    private Vector3 FomatScale;
    public void Start()
    {
        anim = transform.gameObject.GetComponent<Animation>();
        anim["run"].wrapMode = WrapMode.Loop;
        anim["idle"].wrapMode = WrapMode.Loop;
        anim["attack"].wrapMode = WrapMode.Loop;
        seeker = GetComponent<Seeker>();
        // The controller is added at run time with radius 0, so it does not keep the worker apart
        // from other colliders.
        controller = transform.gameObject.AddComponent<CharacterController>();
        controller.height = 0.1f;
		controller.radius = 0;

        targetPosition = GetZhuChengPos();

        //一参数是起点位置，也就是可以看做是怪物出生的位置，二参数是目标位置，也就是可以看做人的位置(这个人 尽量在屏幕视野的中心点去走 这样方便测试效果)，三参数是一个委托，当寻路完成的时候调用这个方法
        seeker.StartPath(transform.position, targetPosition, OnPathComplete);
        isforward = true;

        Fomat = Vector3.Distance(transform.position, Camera.main.transform.position);
        FomatScale = new Vector3(0.3f, 0.3f, 0.3f);
    }

    lumber.LumberItem m_lumber;
    public void SetLumberData(lumber.LumberItem data)
    {
        m_lumber = data;
    }

    /// <summary>
    /// 寻路计算后的回调 如果寻路完毕 重置节点索引 播放奔跑动作 开始行走
    /// </summary>
    /// <param name="p"></param>
    public void OnPathComplete(Path p)
    {
        if (!p.error)
        {
            // A path with an error is dropped, so the old path and waypoint index stay in use.
            path = p;
            currentWaypoint = 0;
            anim.Play("run");
        }
    }

    /// <summary>
    /// 主循环
    /// </summary>
    public void FixedUpdate()
    {
        if (path == null)
        {
            return;
        }

        // The path is used up, and this includes a path with no points.
        if (currentWaypoint >= path.vectorPath.Count)
        {
            // Only on a forward trip with expired data does the worker stop for good. m_IdleTime
            // no longer grows here, so only a new path, such as the one NotifyLumberUILoaded
            // requests, moves it again.
            if (isforward && m_lumber != null && m_lumber.remainDate <= 0)
            {
                anim.Play("idle");
                return;
            }


            // Inside FixedUpdate, Time.deltaTime is the fixed step, so this counts physics time.
            m_IdleTime += Time.deltaTime;
            if (m_IdleTime > 4.0f)
            {
                //反向行走
                isforward = !isforward;

                // Becoming forward picks a random edge point, and becoming backward returns to the
                // building. The first flip after Start sets isforward to false, so the first
                // repeat trip also goes to the building.
                if (isforward)
                {
                    targetPosition = GetTargetPos();
                }
                else
                {
                    targetPosition = GetZhuChengPos();
                }

                seeker.StartPath(transform.position, targetPosition, OnPathComplete);
                m_IdleTime = 0.0f;
            }
            else
            {
                anim.Play("attack");
            }
            return;
        }
        //方向 = 下一个点 - 当前自身位置
        Vector3 dir = (path.vectorPath[currentWaypoint] - transform.position).normalized;
        //速度 = 方向 * 单个速度 * 每帧的时间
        dir *= speed * Time.fixedDeltaTime;
        // SimpleMove takes units per second and adds gravity. Because dir was already scaled by
        // the step, speed 15 with a 0.02 s step moves 0.3 units per second.
        controller.SimpleMove(dir);
        //朝向方向
        transform.forward = dir;

        //如果当前位置到目标点的距离 小于 
        if (Vector3.Distance(transform.position, path.vectorPath[currentWaypoint]) < nextWaypointDistance)
        {
            // Reaching a waypoint returns early, so the UI check below is skipped on that frame.
            currentWaypoint++;
            return;
        }

        // isLoading is never cleared, so each instance requests the UI at most once.
        if (m_lumberUI == null && !isLoading)
        {
            if (m_lumber != null && m_lumber.remainDate <= 0)
            {
                ResManager.Instance().LoadLumberUI(TextManager.GetUIDataPath("UI/UIData/UI_BuildScreenLumberUI"), this);
                isLoading = true;
            }
        }
    }

    Transform m_lumberUI;
    bool isLoading = false;

    void LateUpdate()
    {
        if (m_lumberUI!=null)
        {
            //越远值越小
            float outFomat1 = Fomat /Vector3.Distance(transform.position,Camera.main.transform.position);
            Vector3 uiPos = Camera.main.WorldToScreenPoint(transform.position);
            Vector3 worldPos = UICamera.currentCamera.ScreenToWorldPoint(uiPos);
            worldPos.z = 0;
            // The lift above the worker shrinks by the same ratio as the scale, so the label stays
            // close to the model at any zoom.
            worldPos.y = worldPos.y + 0.13f * outFomat1 ;
            m_lumberUI.position = worldPos;

            m_lumberUI.localScale = FomatScale * outFomat1;

        }        
    }

    public void NotifyLumberUILoaded(GameObject m_lumberUIGobj)
    {
        UIBuildLumber uibuildlumber = m_lumberUIGobj.AddComponent<UIBuildLumber>();
        // Reads m_lumber, so SetLumberData must have been called before this point.
        uibuildlumber.Init(m_lumber.lumberId, m_lumber.hireLevel, this.gameObject);
        m_lumberUI = m_lumberUIGobj.transform;
        m_lumberUI.parent = UIManager.Instance().GetUIRoot().transform;
        m_lumberUI.localScale = FomatScale;

        // The worker is sent to a point offset (0.8, 0, 1.5) from the building, and isforward is
        // left as it was.
        targetPosition = GetZhuChengPos() + new Vector3(0.8f,0.0f,1.5f);
       
        m_IdleTime = 0.0f;   

        //一参数是起点位置，也就是可以看做是怪物出生的位置，二参数是目标位置，也就是可以看做人的位置(这个人 尽量在屏幕视野的中心点去走 这样方便测试效果)，三参数是一个委托，当寻路完成的时候调用这个方法
        seeker.StartPath(transform.position, targetPosition, OnPathComplete);
    }

    Transform ZhuChengT;
    Vector3 GetZhuChengPos()
    {
        // The building is looked up by name once, and its transform is then cached.
        if (ZhuChengT == null)
        {
            Building b = TouchManager.GetBuilding("SM_zhucheng01");
            ZhuChengT = b.transform;
        }

        return ZhuChengT.position;
    }

    Vector3 GetTargetPos()
    {
        // The int overload excludes the max, so index is 0 to 3, one per map edge. The inner int
        // ranges also exclude their max; for example, the first edge gives x from -5 to 4 at z
        // 5.8.
        int index = UnityEngine.Random.Range(0, 4);
        if (index == 0)
        {
            return new Vector3(UnityEngine.Random.Range(-5, 5), 0, 5.8f);
        }

        if (index == 1)
        {
            return new Vector3(6.0f, 0, UnityEngine.Random.Range(-5, 5));
        }

        if (index == 2)
        {
            return new Vector3(UnityEngine.Random.Range(-6, 6), 0, -6.6f);
        }

        if (index == 3)
        {
            return new Vector3(-6.5f, 0, UnityEngine.Random.Range(-4, 4));
        }

        return Vector3.zero;
    }

    /// <summary>
    /// The UI's active state follows this component's enabled state.
    /// </summary>
    void OnEnable()
    {
        if (m_lumberUI != null)
        {
            m_lumberUI.gameObject.SetActive(true);
        }
    }

    void OnDisable()
    {
        if (m_lumberUI != null)
        {
            m_lumberUI.gameObject.SetActive(false);
        }
    }
}
