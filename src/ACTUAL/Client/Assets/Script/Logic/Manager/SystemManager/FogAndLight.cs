using UnityEngine;

// the battle scene's fog and light settings object; a battle picks one of its two fogs
public class FogAndLight : MonoBehaviour
{
    public static FogAndLight s_FogAndLightEditor;

    public int m_CurFog = 1;

    void Awake()
    {
        s_FogAndLightEditor = this;
    }

    void OnDestroy()
    {
        if (s_FogAndLightEditor == this)
        {
            s_FogAndLightEditor = null;
        }
    }

    public void SetFog1()
    {
        m_CurFog = 1;
    }

    public void SetFog2()
    {
        m_CurFog = 2;
    }
}
