/*
 * Lazily created singleton that drives the main camera m_Camera and an overlay camera m_Camera2,
 * which are assigned from outside before use. It is not a MonoBehaviour, so its Update must be
 * called externally each frame. Update first handles hero following in map mode, then the timed
 * pose change, the push-in and the shake, and finally copies the main camera onto the overlay. The
 * change and the push share m_curCameraTime and m_maxCameraTime, so starting one cancels the
 * other. The blacken and darken methods show the overlay and switch off the main camera's image
 * effects, and the matching End methods restore them.
 */
using System;
using UnityEngine;

public class CameraManager
{
    private const float ONE_SHAE_TIME = 0.033333335f;

    /// <summary>
    /// Filled on the first Instance call and reused afterwards.
    /// </summary>
    private static CameraManager _instance;

    /// <summary>
    /// Snapshots written by the BackUpdate methods and written back by the matching Reset methods.
    /// </summary>
    public bool m_BackUPCameraEnable;

    public bool m_BackUPCameraMove;

    public CameraMove m_cameraMove;

    public Camera m_Camera;

    public Camera m_Camera2;

    public MSkillBG m_SkillBg;

    /// <summary>
    /// Target pose. ApplayCameraChange applies all of it at the end of a change, while Update only
    /// blends position, rotation and field of view toward it.
    /// </summary>
    public CameraData m_ChangeToCamData;

    public bool m_StartChangeCamera;

    public bool m_ShowCamera2;

    /// <summary>
    /// Enabled states of the bloom (B) and colour (A) effects, saved by DisAbleImgEffect and
    /// written back by EnableImgEffect.
    /// </summary>
    public bool BEnable;

    public bool AEnable;

    private AmplifyColorComp _Effecta;

    private MBloom _Effectb;

    /// <summary>
    /// Guard so that a second DisAbleImgEffect does not overwrite the saved states with the
    /// already-disabled ones.
    /// </summary>
    public bool HasDisBbleImgE;

    /// <summary>
    /// Shared timer for both the timed change and the push. Each start resets it to 0.
    /// </summary>
    public float m_curCameraTime;

    public float m_maxCameraTime;

    public MBoss m_BossShow;

    /// <summary>
    /// 1 selects the 1 - cos curve (slow start). Any other value selects the sine curve (fast
    /// start).
    /// </summary>
    public int m_ChangeMode;

    public bool isBattleCamera;

    /// <summary>
    /// Camera position minus the hero position, recorded by SetMapCamera and re-added every Update.
    /// </summary>
    public Vector3 MapOffset;

    public bool bPushCamera;

    private bool hasPushEffect;

    /// <summary>
    /// Start pose of a timed change, captured when ChangeCameraTo begins one.
    /// </summary>
    public CameraData m_PreCameraData = new CameraData();

    private Vector3 _CamraPos = Vector3.zero;

    private float m_TargetView = 40f;

    /// <summary>
    /// Field of view before a push. EndPush restores it.
    /// </summary>
    private float m_SrcView = 30f;

    private Quaternion m_TargetQ;

    /// <summary>
    /// m_SrcPos and m_TargetPos are the two ends of the push movement. m_SrcPos2 is the camera
    /// position before the push, which EndPush restores.
    /// </summary>
    private Vector3 m_TargetPos;

    private Vector3 m_SrcPos;

    private Vector3 m_SrcPos2;

    public bool bIsCameraShake;

    /// <summary>
    /// Its sign flips every shaking frame, so the camera alternates above and below its rest
    /// height.
    /// </summary>
    private float shakeDelta = 0.05f;

    private float maxShakeTIme = 0.15f;

    /// <summary>
    /// Real time at which the current shake started.
    /// </summary>
    private float curShakeTime;

    /// <summary>
    /// Rest position for the shake; EndShake moves the camera back here.
    /// </summary>
    private Vector3 backUPPosition;

    private Vector3 curShakePostion;

    private GameObject m_BackUpTrans;

    private ActorControler m_LookAtActor;

    private Vector3 m_LookPos;

    public int m_curBattleCamera;

    private NList<CameraAnimData> m_AnimDatas;

    public bool bInCameraAnim;

    public int m_curAnimIndex;

    private CameraAnimData m_TargetAnim;

    private CameraAnimData m_StartAnim;

    private CameraAnimData m_CameraAnim;

    public static Color AlpColor = Color.white;

    /// <summary>
    /// The new instance has m_Camera and m_cameraMove unset until a caller assigns them.
    /// </summary>
    public static CameraManager Instance()
    {
        if (_instance == null)
        {
            _instance = Activator.CreateInstance<CameraManager>();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(ResManager) + " as singleton!");
            }
        }
        return _instance;
    }

    /// <summary>
    /// EndMapCamera restores m_cameraMove.enabled from this backup, so the backup has to be taken
    /// before SetMapCamera disables the component.
    /// </summary>
    public void BackUpdateCameraEnable()
    {
        m_BackUPCameraEnable = m_cameraMove.enabled;
    }

    public void ResetCameraMoveEnable()
    {
        m_cameraMove.enabled = m_BackUPCameraEnable;
    }

    public void BackUpdateCameraMove()
    {
        m_BackUPCameraMove = m_cameraMove.mDontMove;
    }

    public void ResetCameraMove()
    {
        m_cameraMove.mDontMove = m_BackUPCameraMove;
    }

    /// <summary>
    /// m_ShowCamera2 is set before ApplayCamera2 runs, so the newly made overlay copies the main
    /// camera's pose. 512 is 1 &lt;&lt; 9: the overlay draws only layer 9, and -513 (~512) removes
    /// that same layer from the main camera.
    /// </summary>
    public void SetShowCamera2()
    {
        if (m_ShowCamera2)
        {
            return;
        }
        m_ShowCamera2 = true;
        if (m_Camera2 == null)
        {
            GameObject gameObject = new GameObject("_Camera2");
            m_Camera2 = gameObject.AddComponent<Camera>();
            m_SkillBg = gameObject.AddComponent<MSkillBG>();
            ApplayCamera2();
            m_Camera2.cullingMask = 512;
            m_Camera2.clearFlags = CameraClearFlags.Skybox;
            m_Camera2.depth = 1f;
        }
        m_Camera2.gameObject.SetActive(value: true);
        m_Camera.clearFlags = CameraClearFlags.Depth;
        m_Camera.cullingMask &= -513;
        DisAbleImgEffect();
    }

    /// <summary>
    /// Finds the two components once and caches them. It then records their states and turns both
    /// off.
    /// </summary>
    public void DisAbleImgEffect()
    {
        if (!HasDisBbleImgE)
        {
            HasDisBbleImgE = true;
            if (_Effecta == null)
            {
                _Effecta = m_Camera.gameObject.GetComponent<AmplifyColorComp>();
            }
            if (_Effectb == null)
            {
                _Effectb = m_Camera.gameObject.GetComponent<MBloom>();
            }
            if (_Effectb != null)
            {
                BEnable = _Effectb.enabled;
            }
            if (_Effecta != null)
            {
                AEnable = _Effecta.enabled;
            }
            if (_Effecta != null)
            {
                _Effecta.enabled = false;
            }
            if (_Effectb != null)
            {
                _Effectb.enabled = false;
            }
        }
    }

    /// <summary>
    /// If DisAbleImgEffect never ran, AEnable and BEnable keep their default false, so this leaves
    /// both effects disabled.
    /// </summary>
    public void EnableImgEffect()
    {
        if (_Effecta == null)
        {
            _Effecta = m_Camera.gameObject.GetComponent<AmplifyColorComp>();
        }
        if (_Effectb == null)
        {
            _Effectb = m_Camera.gameObject.GetComponent<MBloom>();
        }
        if (_Effecta != null)
        {
            _Effecta.enabled = AEnable;
        }
        if (_Effectb != null)
        {
            _Effectb.enabled = BEnable;
        }
        HasDisBbleImgE = false;
    }

    /// <summary>
    /// Unlike SetHurtBlack, this also raises BattleManager's m_ShowBlack flag, and EndCameraBlack
    /// clears it.
    /// </summary>
    public void SetCameraBlack(float darkvalue = 0.5f)
    {
        if (!m_ShowCamera2)
        {
            SetShowCamera2();
        }
        if (m_SkillBg != null)
        {
            m_SkillBg.InitBlack(darkvalue);
        }
        BattleManager.Instance().m_ShowBlack = true;
    }

    public void SetHurtBlack()
    {
        if (!m_ShowCamera2)
        {
            SetShowCamera2();
        }
        if (m_SkillBg != null)
        {
            m_SkillBg.SetToBlack();
        }
    }

    public void EndHurtBlack()
    {
        if (m_ShowCamera2 && m_SkillBg != null)
        {
            m_SkillBg.EndBlack();
        }
    }

    /// <summary>
    /// The battle flag is cleared even when the overlay was not showing. Layer 9 and the effects
    /// are restored only when the overlay camera exists.
    /// </summary>
    public void EndCameraBlack()
    {
        BattleManager.Instance().m_ShowBlack = false;
        if (m_ShowCamera2)
        {
            m_ShowCamera2 = false;
            if (!(m_Camera2 == null))
            {
                m_Camera2.gameObject.SetActive(value: false);
                m_Camera.clearFlags = CameraClearFlags.Skybox;
                m_Camera.cullingMask |= 512;
                EnableImgEffect();
            }
        }
    }

    /// <summary>
    /// Runs at the end of every Update so the overlay keeps following the main camera while it is
    /// shown.
    /// </summary>
    public void ApplayCamera2()
    {
        if (m_ShowCamera2)
        {
            m_Camera2.transform.position = m_Camera.transform.position;
            m_Camera2.transform.localScale = m_Camera.transform.localScale;
            m_Camera2.transform.rotation = m_Camera.transform.rotation;
            m_Camera2.farClipPlane = m_Camera.farClipPlane;
            m_Camera2.nearClipPlane = m_Camera.nearClipPlane;
            m_Camera2.fieldOfView = m_Camera.fieldOfView;
            m_Camera2.aspect = m_Camera.aspect;
        }
    }

    /// <summary>
    /// isLocal picks between a parent-relative pose and a world pose with no parent. The culling
    /// mask changes only when isModifyCullingMark is set.
    /// </summary>
    public void ApplayCameraChange()
    {
        m_StartChangeCamera = false;
        if (m_ChangeToCamData.isLocal)
        {
            m_Camera.transform.parent = m_ChangeToCamData.parent;
            m_Camera.transform.localPosition = m_ChangeToCamData.localPosition;
            m_Camera.transform.localScale = m_ChangeToCamData.localScale;
            m_Camera.transform.localRotation = m_ChangeToCamData.localRotation;
        }
        else
        {
            m_Camera.transform.parent = null;
            m_Camera.transform.position = m_ChangeToCamData.position;
            m_Camera.transform.localScale = m_ChangeToCamData.localScale;
            m_Camera.transform.rotation = m_ChangeToCamData.quaternion;
        }
        m_Camera.farClipPlane = m_ChangeToCamData.farClipPlane;
        m_Camera.nearClipPlane = m_ChangeToCamData.nearClipPlane;
        m_Camera.depth = m_ChangeToCamData.depth;
        m_Camera.fieldOfView = m_ChangeToCamData.fieldOfView;
        m_Camera.isOrthoGraphic = m_ChangeToCamData.isOrthographic;
        m_Camera.orthographicSize = m_ChangeToCamData.m_size;
        if (m_ChangeToCamData.isModifyCullingMark)
        {
            m_Camera.cullingMask = m_ChangeToCamData.cullingmark;
        }
    }

    /// <summary>
    /// Captures a world-space pose with isLocal false. It does not write the parent, local pose or
    /// isModifyCullingMark. A null camera leaves the data untouched.
    /// </summary>
    public void BackUpdateCamera(Camera _Camera, CameraData _camData)
    {
        if (!(_Camera == null))
        {
            _camData.depth = _Camera.depth;
            _camData.isLocal = false;
            _camData.position = _Camera.transform.position;
            _camData.quaternion = _Camera.transform.rotation;
            _camData.localScale = _Camera.transform.localScale;
            _camData.fieldOfView = _Camera.fieldOfView;
            _camData.nearClipPlane = _Camera.nearClipPlane;
            _camData.farClipPlane = _Camera.farClipPlane;
            _camData.isOrthographic = _Camera.isOrthoGraphic;
            _camData.cullingmark = _Camera.cullingMask;
            _camData.m_size = _Camera.orthographicSize;
        }
    }

    public void BackUpdateCurCamera(CameraData _camData)
    {
        BackUpdateCamera(m_Camera, _camData);
    }

    /// <summary>
    /// The double negation means this runs only when GameManager.s_BossEffect is true. MBoss is
    /// added once and re-enabled on later calls.
    /// </summary>
    public void SetBossShow()
    {
        if (!(!GameManager.s_BossEffect))
        {
            if (m_BossShow == null)
            {
                m_BossShow = Instance().m_Camera.gameObject.AddComponent<MBoss>();
            }
            m_BossShow.enabled = true;
        }
    }

    public void EndBossShow()
    {
        if (GameManager.s_BossEffect && !(m_BossShow == null))
        {
            m_BossShow.enabled = false;
        }
    }

    /// <summary>
    /// Cancels any shake or push. A duration of 0 or less applies the target at once; otherwise the
    /// current pose is snapshotted and Update blends from it.
    /// </summary>
    public void ChangeCameraTo(float continuetime, CameraData _data, int _mode = 0)
    {
        bIsCameraShake = false;
        bPushCamera = false;
        m_ChangeToCamData = _data;
        m_ChangeMode = _mode;
        if (!(continuetime <= 0f))
        {
            m_StartChangeCamera = true;
            m_curCameraTime = 0f;
            m_maxCameraTime = continuetime;
            BackUpdateCurCamera(m_PreCameraData);
        }
        else
        {
            ApplayCameraChange();
        }
    }

    /// <summary>
    /// 131072 is 1 &lt;&lt; 17. ClearHeroUICamera removes that bit again using -131073 (~131072).
    /// </summary>
    public void SetHeroUICamera()
    {
        m_Camera.orthographic = false;
        m_Camera.cullingMask |= 131072;
        m_Camera.transform.position = new Vector3(0f, 0f, 0f);
        m_Camera.transform.eulerAngles = new Vector3(0f, 0f, 0f);
        m_Camera.transform.localScale = new Vector3(1f, 1f, 1f);
        m_Camera.nearClipPlane = 0.01f;
        m_Camera.fieldOfView = 45f;
    }

    public void ClearHeroUICamera()
    {
        m_Camera.cullingMask &= -131073;
    }

    /// <summary>
    /// With no hero, a fixed local pose is set and m_cameraMove stays enabled. Update then does not
    /// follow anything even though isBattleCamera is true.
    /// </summary>
    public void SetMapCamera()
    {
        isBattleCamera = true;
        if (BattleMap.Instance().m_Hero == null)
        {
            m_Camera.transform.localPosition = new Vector3(-3f, 4.4f, -3.37f);
            m_Camera.transform.localEulerAngles = new Vector3(45f, 45f, 0f);
            return;
        }
        m_Camera.transform.position = BattleMap.Instance().m_Hero.m_CameraTarget.position;
        m_Camera.transform.rotation = BattleMap.Instance().m_Hero.m_CameraTarget.rotation;
        MapOffset = m_Camera.transform.position - BattleMap.Instance().m_Hero.mTrans.position;
        m_Camera.fieldOfView = 30f;
        m_cameraMove.enabled = false;
    }

    public void EndMapCamera()
    {
        isBattleCamera = false;
        ResetCameraMoveEnable();
    }

    public void Update()
    {
        // Map follow returns early, which skips the change, push, shake and overlay copy for this
        // frame.
        if (isBattleCamera && BattleMap.Instance().m_Hero != null)
        {
            m_Camera.transform.position = BattleMap.Instance().m_Hero.mTrans.position + MapOffset;
            return;
        }
        if (m_StartChangeCamera)
        {
            m_curCameraTime += Time.deltaTime;
            if (m_curCameraTime >= m_maxCameraTime)
            {
                ApplayCameraChange();
            }
            else
            {
                float ratio = 0f;
                if (m_ChangeMode == 1)
                {
                    // The angle is t·90/max degrees. With max 1 s and t 0.5 s it is 45°: mode 1
                    // gives 1 - cos45 ≈ 0.29, and other modes give sin45 ≈ 0.71.
                    ratio = Mathf.Cos((float)Math.PI / 180f * m_curCameraTime * 90f / m_maxCameraTime);
                    ratio = 1f - ratio;
                }
                else
                {
                    ratio = Mathf.Sin((float)Math.PI / 180f * m_curCameraTime * 90f / m_maxCameraTime);
                }
                if (ratio > 1f)
                {
                    ratio = 1f;
                }
                // Only position, field of view and rotation are blended. Clip planes, depth and
                // the rest change only when ApplayCameraChange runs at the end.
                m_Camera.transform.position = Vector3.Lerp(m_PreCameraData.position, m_ChangeToCamData.position, ratio);
                m_Camera.fieldOfView = Mathf.Lerp(m_PreCameraData.fieldOfView, m_ChangeToCamData.fieldOfView, ratio);
                m_Camera.transform.rotation = Quaternion.Lerp(m_PreCameraData.quaternion, m_ChangeToCamData.quaternion, ratio);
            }
        }
        if (bPushCamera)
        {
            m_curCameraTime += Time.deltaTime;
            if (m_curCameraTime >= m_maxCameraTime)
            {
                EndPush();
            }
            else if (m_curCameraTime < m_maxCameraTime / 8f)
            {
                float pushRatio = m_curCameraTime * 16f / m_maxCameraTime;
                pushRatio = Mathf.Sin((float)Math.PI / 180f * pushRatio * 90f);
                m_Camera.transform.position = Vector3.Lerp(m_SrcPos, m_TargetPos, pushRatio);
            }
        }
        if (bIsCameraShake)
        {
            // Real time does not depend on Time.timeScale.
            float elapsed = Time.realtimeSinceStartup - curShakeTime;
            if (elapsed >= maxShakeTIme)
            {
                EndShake();
            }
            else
            {
                shakeDelta = 0f - shakeDelta;
                // Only y moves, and the amplitude shrinks linearly to zero. With _range 0.1,
                // shakeDelta is ±0.05, and halfway (0.075 of 0.15 s) the offset is ±0.025.
                curShakePostion.y = backUPPosition.y + shakeDelta * (maxShakeTIme - elapsed) / maxShakeTIme;
                m_Camera.transform.position = curShakePostion;
            }
        }
        ApplayCamera2();
    }

    /// <summary>
    /// The camera is parented to the actor only long enough to turn a fixed local offset into a
    /// world pose, then unparented. The rotation set through the local angles remains. The push
    /// target lies 40% of the way from that spot toward the actor.
    /// </summary>
    public void StartPushCamera(ActorControler _Actor, float maxTime = 0.6f)
    {
        m_LookAtActor = _Actor;
        bIsCameraShake = false;
        m_TargetPos = _Actor.GetActor().transform.position;
        m_SrcPos2 = m_Camera.transform.position;
        m_SrcView = m_Camera.fieldOfView;
        m_StartChangeCamera = false;
        bPushCamera = true;
        m_Camera.transform.parent = _Actor.GetActor().transform;
        m_Camera.transform.transform.localPosition = new Vector3(0.6968079f, 0.649763f, 1.705104f);
        m_Camera.transform.transform.transform.localEulerAngles = new Vector3(11.34483f, -156.2793f, 0f);
        m_SrcPos = m_Camera.transform.position;
        m_TargetPos = Vector3.Lerp(m_SrcPos, m_TargetPos, 0.4f);
        m_Camera.transform.parent = null;
        m_curCameraTime = 0f;
        m_maxCameraTime = maxTime;
    }

    /// <summary>
    /// The pre-push pose is restored only while the current battle has an attacking actor. The
    /// camera type is 1 when not auto and not a RECORD battle, and 0 otherwise.
    /// </summary>
    public void EndPush()
    {
        bPushCamera = false;
        if (!(BattleManager.Instance().GetCurBattle() == null) && BattleManager.Instance().GetCurBattle().m_curAttackActor != null)
        {
            m_Camera.fieldOfView = m_SrcView;
            m_Camera.transform.position = m_SrcPos2;
        }
        if (BattleManager.Instance().GetCurBattle() != null)
        {
            Battle battle = BattleManager.Instance().GetCurBattle();
            int cameraType = ((!Battle.s_IsAuto && BattleManager.Instance().m_BattleType != BattleType.RECORD) ? 1 : 0);
            battle.SetBattleCamera(cameraType);
        }
    }

    public void EndShake()
    {
        bIsCameraShake = false;
        m_Camera.transform.position = backUPPosition;
        curShakeTime = 0f;
    }

    /// <summary>
    /// Ignored during a change, a push, an existing shake, or for a range of 0. The swing amplitude
    /// is half the range.
    /// </summary>
    public void ShakeCamera(float _range = 0.05f)
    {
        if (!m_StartChangeCamera && !bPushCamera && !(_range == 0f) && !bIsCameraShake)
        {
            bIsCameraShake = true;
            shakeDelta = _range * 0.5f;
            curShakeTime = Time.realtimeSinceStartup;
            curShakePostion = (backUPPosition = m_Camera.transform.position);
        }
    }

    /// <summary>
    /// Moves the shake's rest position to wherever the camera now is, so that EndShake does not
    /// snap it back to the old spot.
    /// </summary>
    public void ResetShakeCameraPos()
    {
        if (bIsCameraShake)
        {
            curShakePostion = (backUPPosition = m_Camera.transform.position);
        }
    }

    /// <summary>
    /// Differs from RefreshCamera only in reading s_ForceAuto instead of s_IsAuto. Both skip during
    /// a push and need a current battle.
    /// </summary>
    public void RefreshCamera2()
    {
        if (!bPushCamera)
        {
            int cameraType = ((!Battle.s_ForceAuto) ? 1 : 0);
            BattleManager.Instance().GetCurBattle().SetBattleCamera(cameraType, 1f);
        }
    }

    public void RefreshCamera()
    {
        if (!bPushCamera)
        {
            int cameraType = ((!Battle.s_IsAuto) ? 1 : 0);
            BattleManager.Instance().GetCurBattle().SetBattleCamera(cameraType, 1f);
        }
    }

    public void SetCameraPerspective(bool m_Enable)
    {
        m_Camera.orthographic = !m_Enable;
    }

    /// <summary>
    /// Example with activeHeight 640 on a 1920×1280 screen: scale = 0.5, and BaseOnScreen gives
    /// 960×640. BaseOnMix with 480×640 gives scaleX 2 and scaleY 1, so it becomes 960×1280. Equal
    /// factors, or a missing UIRoot, leave the sizes unchanged.
    /// </summary>
    public void GetSpritSize(ref int Texture_Width, ref int Texture_Height, ScaleType Type)
    {
        UIRoot component = UIManager.Instance().GetUIRoot().GetComponent<UIRoot>();
        if (!(component == null))
        {
            float scale = (float)component.activeHeight / (float)Screen.height;
            if (Type == ScaleType.BaseOnScreen)
            {
                Texture_Width = Mathf.CeilToInt((float)Screen.width * scale);
                Texture_Height = Mathf.CeilToInt((float)Screen.height * scale);
            }
            else if (Type == ScaleType.BaseOnMix)
            {
                float scaleX = (float)Screen.width / (float)Texture_Width * scale;
                float scaleY = (float)Screen.height / (float)Texture_Height * scale;
                if (scaleX > scaleY)
                {
                    Texture_Width = Mathf.CeilToInt((float)Texture_Width * scaleX);
                    Texture_Height = Mathf.CeilToInt((float)Texture_Height * scaleX);
                }
                else if (scaleX < scaleY)
                {
                    Texture_Width = Mathf.CeilToInt((float)Texture_Width * scaleY);
                    Texture_Height = Mathf.CeilToInt((float)Texture_Height * scaleY);
                }
            }
        }
    }

    /// <summary>
    /// Masking with 0x1F keeps the layer within 0–31 so the shift stays inside the int. For
    /// example, layer 9 toggles bit 512.
    /// </summary>
    public void SetCullingMask(int Mask, bool Enable)
    {
        if (Enable)
        {
            m_Camera.cullingMask |= 1 << (Mask & 0x1F);
        }
        else
        {
            m_Camera.cullingMask &= ~(1 << (Mask & 0x1F));
        }
    }

    /// <summary>
    /// Reads m_AnimDatas, so StartAnimData must have supplied a list first.
    /// </summary>
    public void SetFirstAnim()
    {
        if (m_CameraAnim == null)
        {
            m_CameraAnim = new CameraAnimData();
        }
        m_TargetAnim = m_AnimDatas[0];
    }

    /// <summary>
    /// Stores only the list; the attacker and defender arguments are not kept.
    /// </summary>
    public void StartAnimData(NList<CameraAnimData> _AnimData, ActorControler _attacker, ActorControler _defender)
    {
        bInCameraAnim = true;
        m_curAnimIndex = 0;
        m_AnimDatas = _AnimData;
    }

    public void EnCameraAnim()
    {
        bInCameraAnim = false;
    }

    public void UpdateCameraAnim()
    {
        if (bInCameraAnim)
        {
        }
    }
}
