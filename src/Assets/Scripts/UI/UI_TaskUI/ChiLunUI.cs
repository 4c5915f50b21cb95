/*
 * Two small UI effects: a sprite that stays hidden for MaxTime after each enable and then appears
 * at full alpha, and a continuous spin about z.
 */
using UnityEngine;

public class CampaignArrowAlpha : MonoBehaviour
{
    public float MaxTime = 0.4f;
    public float CurTime = 0.0f;
    private UISprite m_Sprite = null;

    void OnEnable()
    {
        if (null == m_Sprite)
        {
            m_Sprite = gameObject.GetComponent<UISprite>();
        }
        m_Sprite.alpha = 0.0f;
        CurTime = 0.0f;
    }

    void Update()
    {
        if (CurTime < MaxTime) 
        {
            CurTime += Time.deltaTime;
            if (CurTime >= MaxTime) 
            {
                m_Sprite.alpha = 1.0f;
            }
        }
    }
}

public class ChiLunUI : MonoBehaviour 
{
    public float Speed = 0.1f;

	// Update is called once per frame
	void Update () 
    {
	    Vector3 vecR = Vector3.zero;

        // Uses real time since startup, so the spin ignores Time.timeScale. With Speed 0.1, one
        // clockwise turn takes 10 seconds.
        vecR.z = -360*(Time.realtimeSinceStartup*Speed);

        transform.localRotation = Quaternion.Euler(vecR);
	}
}
