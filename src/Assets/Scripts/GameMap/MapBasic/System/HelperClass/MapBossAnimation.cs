/*
 * Turns a boss model toward the main camera and switches its animation between "idle" and an
 * occasional "random" clip. Each Update first eases the rotation while MapTouchManager reports a
 * building switch that contains this object. It then waits out the current clip on an unscaled
 * timer before choosing again. OnEnable forces an immediate choice and hides child particle
 * systems once. The "random" clip is never chosen twice in a row.
 */
using UnityEngine;

public class MapBossAnimation : MonoBehaviour
{
	float m_nTime = 0.0f;
    bool m_Refresh = false;

    bool m_bPreAnimation = false;
    bool m_bRemoveParticle = false;

    //被显示
    void OnEnable()
    {
        m_Refresh = true;
        m_bRemoveParticle = true;
    }

    /// <summary>
    /// Only yaw changes, because the camera position is flattened to this object's height. The
    /// blend weight is sin(progress * pi/2), so halfway through the switch the rotation is about
    /// 0.707 of the way toward facing the camera.
    /// </summary>
    void RotateBuildingBySwith()
    {
        if (MapTouchManager.m_IsSwitchBuilding && MapTouchManager.m_pSwitchBuilding != null && gameObject.transform.IsChildOf(MapTouchManager.m_pSwitchBuilding.transform) == true)
        {
            Vector3 mainVector = CameraManager.Instance().m_Camera.transform.position;
            Quaternion preQuaternion = transform.rotation;
            mainVector.y = transform.position.y;
            transform.LookAt(mainVector);
            Quaternion preQuaternio2n = transform.rotation;
            transform.rotation = Quaternion.Lerp(preQuaternion, preQuaternio2n, Mathf.Sin(MapTouchManager.m_pSwitchTime / MapTouchManager.m_pMaxSwitchTime * Mathf.PI / 2.0f));
        }
    }

    /// <summary>
    /// Unlike the switch version, this snaps straight to facing the camera with no easing.
    /// </summary>
    public void RotateBuildingByRender()
    {
        Vector3 mainVector = CameraManager.Instance().m_Camera.transform.position;
        Quaternion preQuaternion = transform.rotation;
        mainVector.y = transform.position.y;
        transform.LookAt(mainVector);
    }

	void Update ()
	{
        RotateBuildingBySwith();
        // Runs only while a clip is still playing and no refresh is pending; the unscaled delta
        // keeps the timer running when Time.timeScale is zero.
        if (!m_Refresh && m_nTime > 0.0f)
        {
            m_nTime -= Time.unscaledDeltaTime;
            return;
        }
        m_Refresh = false;
        ModeFlag pModeFlag = transform.GetComponent<ModeFlag>();
        
        // This happens once per enable, because OnEnable sets the flag and it is cleared here.
        if (m_bRemoveParticle)
        {
            m_bRemoveParticle = false;
            ParticleSystem[] pParticleSystem = transform.GetComponentsInChildren<ParticleSystem>();
            if (pParticleSystem == null)
            {
                return;
            }

            foreach (ParticleSystem pSystem in pParticleSystem)
            {
                pSystem.gameObject.SetActive(false);
            }
        }

        bool bStart = false;

        // Range(0, 100) gives 0..99, so values 0..19 make a 20% chance of the random clip.
        if (UnityEngine.Random.Range(0, 100) < 20)
        {
            bStart = true;
        }

        // Blocks a second random clip straight after the first, so idle always follows it.
        if (m_bPreAnimation)
        {
            bStart = false;
        }

        m_bPreAnimation = bStart;

        string sAnimName = bStart? "random": "idle";
        pModeFlag.PlayAnim(sAnimName, !bStart);
        // The wait becomes the length of the chosen clip, so the next choice happens when the clip
        // ends.
        m_nTime = animation[sAnimName].length;
	}
}
