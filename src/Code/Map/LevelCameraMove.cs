/*
 * Animates the main camera between stored CameraData poses on the level map, then updates
 * LevelUIData flags and shows the main UI. StartMove picks the direction. A start move snaps to
 * s_CameraMoveData, waits a short delay, then eases over m_MaxCameraTime toward s_CameraData2. A
 * return move snaps to s_CameraData4 or s_CameraData2 and heads for s_CameraMoveData. Update
 * advances the step only while m_StartRun is set and m_CameraMoveStop is clear, and the component
 * disables itself when a move completes.
 */
using UnityEngine;

public class LevelCameraMove : MonoBehaviour {
	public LEVEL_CAMERAMOVE_BACKTYPE m_BackType = LEVEL_CAMERAMOVE_BACKTYPE.NONE;
    public int CheckShakeStep = 0;
	public float m_curCameraTime = 0.0f;
	public bool m_CameraMoveStop = false;
    public bool m_MoveStart = false;
    public bool m_MoveLineUp = false;
    public bool m_DelayMoveEnable = false;

    public float m_MaxCameraTime = 2.0f;

    private float DelayMoveTime = 0.2f;
    private float DelayCurTime = 0.0f;

    public float m_CameraRotateOKTime = 0.5f;

    private bool m_StartRun = false;
    public bool m_CameraRotateOK = false;

    /// <summary>
    /// These poses are shared static state; LevelCameraUIRender also writes s_CameraMoveData.
    /// </summary>
    public static CameraData s_CameraData = new CameraData();
    public static CameraData s_CameraData2 = new CameraData();
    public static CameraData s_CameraData3 = new CameraData();
    public static CameraData s_CameraData4 = new CameraData();
    public static CameraData s_CameraData5 = new CameraData();
    public static CameraData s_CameraData6 = new CameraData();
    public static CameraData s_CameraData7 = new CameraData();
    public static CameraData s_CameraData8 = new CameraData();
    public static CameraData s_CameraFakeLevelData = new CameraData();
    public static CameraData s_CameraMoveData = new CameraData();

    /// <summary>
    /// m_Init decides whether Update starts stepping at once; m_BackType changes only when a type
    /// other than NONE is passed.
    /// </summary>
    public void StartMove(bool m_Start, bool m_Init, LEVEL_CAMERAMOVE_BACKTYPE type = LEVEL_CAMERAMOVE_BACKTYPE.NONE)
    {
        m_MaxCameraTime = 2.0f;
        m_CameraRotateOK = false;

        m_DelayMoveEnable = false;
        m_MoveStart = m_Start;
        DelayCurTime = 0;
        if (m_MoveStart)
        {
            CameraManager.Instance().ChangeCameraTo(0, s_CameraMoveData);
            // Clearing the line-up flag means a start move always ends at s_CameraData2, the pose
            // its step blends toward.
            m_MoveLineUp = false;
        }
        else
        {
            // With a duration of 0, the first step divides a positive elapsed time by zero. That
            // gives infinity, which clamps to 1, so the camera lands on s_CameraMoveData and
            // finishes in one frame.
            m_MaxCameraTime = 0;
            if (m_MoveLineUp)
            {
                CameraManager.Instance().ChangeCameraTo(0, s_CameraData4);
            }
            else
            {
                CameraManager.Instance().ChangeCameraTo(0, s_CameraData2);
            }
        }
       
        m_CameraMoveStop = false;
        m_curCameraTime = 0.0f;
        CheckShakeStep = 1;
        m_StartRun = m_Init;
        if (type != LEVEL_CAMERAMOVE_BACKTYPE.NONE)
        {
            m_BackType = type;
        }
    }

    /// <summary>
    /// Changes only the direction and restores the 2-second duration; the timers and the current
    /// pose stay as they are.
    /// </summary>
    public void SetMoveStart(bool _start)
    {
        m_MoveStart = _start;
        m_MaxCameraTime = 2.0f;
        m_CameraRotateOK = false;
    }

    public void ReSet()
    {
        m_MaxCameraTime = 2.0f;
        m_CameraRotateOK = false;
        m_StartRun = false;
        m_CameraMoveStop = true;
        // Each branch snaps to where the matching move would end: a return move ends at
        // s_CameraMoveData, and a start move ends at s_CameraData4 or s_CameraData2.
        if (!m_MoveStart)
        {
            CameraManager.Instance().ChangeCameraTo(0, s_CameraMoveData);
        }
        else if (m_MoveLineUp)
        {
            CameraManager.Instance().ChangeCameraTo(0, s_CameraData4);
        }
        else
        {
            CameraManager.Instance().ChangeCameraTo(0, s_CameraData2);
        }
    }

	void Update()
	{
		if(m_StartRun)
		{
            // Only a start move waits: DelayCurTime must pass DelayMoveTime (0.2 s) before any
            // step runs. Once m_DelayMoveEnable is set, it stays set until the next StartMove.
            if (!m_DelayMoveEnable && m_MoveStart)
            {
                DelayCurTime += Time.deltaTime;
                if (DelayCurTime > DelayMoveTime)
                {
                    m_DelayMoveEnable = true;
                }
            }
            else
            {
                if (!m_CameraMoveStop)
                {
                    ShakeReturnStepUpdate(CheckShakeStep);
                }
            }
		}
	}
	
	void ShakeReturnStepUpdate(int m_CheckShakeStep)
	{
		m_curCameraTime += Time.deltaTime;
        if (m_MoveStart)
        {
            float rate = m_curCameraTime / m_MaxCameraTime;
            if (rate > 1)
            {
                rate = 1;
            }

            CameraData mTar = s_CameraMoveData;
            CameraData mSor = s_CameraData2;


            // The weight cos(pi/2 * rate) falls from 1 to 0, so the camera begins at
            // s_CameraMoveData and ends at s_CameraData2, moving slowly at first and fast at the
            // end. At rate 0.5 the weight is about 0.707, which is about 29% of the way. Field of
            // view is not changed in this branch.
            CameraManager.Instance().m_Camera.transform.position = Vector3.Lerp(mSor.position, mTar.position, Mathf.Cos(Mathf.PI / 2.0f * rate));
            CameraManager.Instance().m_Camera.transform.rotation = Quaternion.Slerp(mSor.quaternion, mTar.quaternion, Mathf.Cos(Mathf.PI / 2.0f * rate));
        }
        else
        {
            float rate = m_curCameraTime / m_MaxCameraTime;
            if (rate > 1)
            {
                rate = 1;
            }
            CameraData mSor = s_CameraData2;
            if (m_MoveLineUp)
            {
                mSor = s_CameraData4;
            }
            CameraData mTar = s_CameraMoveData;


            // A return move uses a linear rate and also blends field of view; 1 s into a 2 s move
            // sits exactly halfway.
            CameraManager.Instance().m_Camera.transform.position = Vector3.Lerp(mSor.position, mTar.position, rate);
            CameraManager.Instance().m_Camera.transform.rotation = Quaternion.Slerp(mSor.quaternion, mTar.quaternion, rate);
            CameraManager.Instance().m_Camera.fieldOfView = Mathf.Lerp(mSor.fieldOfView, mTar.fieldOfView, rate);
        }
		

		// On completion, flags on LevelUIData are set by direction, the main UI is shown, and this
		// component is disabled, so Update stops until something enables it again.
		if(m_curCameraTime >= m_MaxCameraTime)
		{
            if (!m_MoveStart)
            {
                LevelUIData.Instance().SetFlag(1048576, 0);
                LevelUIData.Instance().ClearFlag(524288, 0);
            }
            else
            {
                LevelUIData.Instance().SetFlag(16, 0);
            }
            UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);
            m_CameraMoveStop = true;
            enabled = false;
		}
	}
}
