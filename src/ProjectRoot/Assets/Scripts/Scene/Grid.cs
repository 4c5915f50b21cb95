/*
 * Marks one board cell: it records the Actor placed on it and switches a selection highlight and a
 * hurt highlight that sit just above it. The highlight objects are cached in static arrays by
 * m_Index, so every cell with the same index shares one pair, and the cell that last called
 * InitEffect owns them as children. InitEffect must run before the show and hide calls do
 * anything, because those calls skip null fields. Showing one highlight hides the other.
 */
using UnityEngine;

public class Grid : MonoBehaviour
{
    public int m_Index;
    public Actor m_Actor;//棋盘上所在位置

    public GameObject m_GridShow;//选中方格
    public GameObject m_GridHurtShow;//受伤方格
    public Vector3 _GridPos = new Vector3(0, 0.003f, 0);//方格高度     

    /// <summary>
    /// Shared by every Grid and indexed by m_Index, so m_Index must be 0 to 11.
    /// </summary>
    public static GameObject[] m_GridShows = new GameObject[12];
    public static GameObject[] m_GridHurtShows = new GameObject[12];
    public void SetActor(Actor _Actor)
    {
        m_Actor = _Actor;
    }
    public void InitEffect()
    {
        //////选择格子
        if (m_GridShows[m_Index] != null)
        {
            m_GridShow = m_GridShows[m_Index];
        }
        else
        {
            m_GridShow = Instantiate(Resources.Load("Effect/skill/xuanzhongfangkuang/xuanzhongfangkuang")) as GameObject;
            m_GridShows[m_Index] = m_GridShow;
        }
        // Reusing a cached instance moves it from whichever cell initialised it last.
        m_GridShow.gameObject.SetActive(false);
        m_GridShow.transform.parent = this.transform;
        UtilTools.InitGameObject(m_GridShow);
        m_GridShow.transform.localScale = Vector3.one;
        m_GridShow.transform.localPosition = _GridPos;  

        /////受伤格子
        if (m_GridHurtShows[m_Index] != null)
        {
            m_GridHurtShow = m_GridHurtShows[m_Index];
        }
        else
        {
            m_GridHurtShow = Instantiate(Resources.Load("Effect/skill/xuanzhongfangkuang02/xuanzhongfangkuang02")) as GameObject;
            m_GridHurtShows[m_Index] = m_GridHurtShow;
        }
        m_GridHurtShow.gameObject.SetActive(false);
        m_GridHurtShow.transform.parent = this.transform;
        UtilTools.InitGameObject(m_GridHurtShow);
        m_GridHurtShow.transform.localScale = Vector3.one;
        m_GridHurtShow.transform.localPosition = _GridPos;
    }
    /// <summary>
    /// Only this cell's references are cleared; the cached instances stay in the static arrays and
    /// are not destroyed.
    /// </summary>
    public void ReleaseEffect()
    {
        if (m_GridShow != null)
        {
            m_GridShow = null;
        }
        if (m_GridHurtShow != null)
        {
            m_GridHurtShow = null;
        }
    }
    /// <summary>
    /// Hiding the hurt highlight first keeps both highlights from showing at once.
    /// </summary>
    public void ShowEffect()
    {
        HidenHurtEffect();
        if (m_GridShow != null)
        {
            m_GridShow.SetActive(true);
        }
    }
    public void HidenEffect()
    {
        if (m_GridShow != null)
        {
            m_GridShow.SetActive(false);
        }
    }

    public void ShowHurtEffect()
    {
        HidenEffect();
        if (m_GridHurtShow != null)
        {
            m_GridHurtShow.SetActive(true);
        }
    }
    public void HidenHurtEffect()
    {
        if (m_GridHurtShow != null)
        {
            m_GridHurtShow.SetActive(false);
        }
    }

    void Awake()
    {
    }

    /// <summary>
    /// Highlights still parented here are destroyed with this object, so their static slots compare
    /// equal to null and the next InitEffect creates new ones.
    /// </summary>
    void OnDestroy()
    {
        this.ReleaseEffect();
    }
}
