/*
 * Handles touch on the hero line-up. A quick tap is passed on to the hero or grid under the
 * pointer, while holding on a hero for more than half a second selects it for moving. OnPress
 * starts a timer when a free hero is hit. Update then either turns the hold into a selection or
 * cancels it once the pointer drifts. On release, the selected hero is swapped with whatever hero
 * or grid it ends over. The statics mSelectLineUpHero and mSelectHeroCurPos carry the held hero
 * and its point on the line-up plane, and mSelectHero lets the click that follows a long hold be
 * ignored.
 */
using UnityEngine;

public class LevelLineUpTouchManager : MonoBehaviour
{
    public static bool m_TouchEnable = true;

    public static bool mTouched = false;

    public static LevelLineUpTouchManager _instance = null;

    /// <summary>
    /// Returns the cached instance if there is one, otherwise the first one found in the scene,
    /// otherwise a fresh component on a new GameObject named after the class.
    /// </summary>
    public static LevelLineUpTouchManager Instance()
    {
        if (_instance == null)
        {
            _instance = FindObjectOfType<LevelLineUpTouchManager>();
            if (_instance == null)
            {
                _instance = new GameObject(typeof(LevelLineUpTouchManager).Name).AddComponent<LevelLineUpTouchManager>();
            }

            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(LevelLineUpTouchManager) + " as singleton!");
            }
        }

        return _instance;
    }

    public Vector3 mCurTouchPos;

    public bool mPress = false;
    public float mPressTick = 0;

    public static LineUpHeroUI mSelectLineUpHero = null;
    public bool mSelectHero = false;
    public static Vector3 mSelectHeroCurPos = Vector3.zero;

    void OnClick()
    {
        OnClickScreen();
    }

    void OnClickScreen()
    {
        // A long hold that already selected a hero still ends in a click. The flag set by Update
        // swallows that one click and clears itself, so the next tap is handled normally.
        if (mSelectHero)
        {
            mSelectHero = false;
            return;
        }

        Ray ray;
        Vector3 scrPos = Vector3.zero;
        scrPos.x = Input.mousePosition.x;
        scrPos.y = Input.mousePosition.y;
        scrPos.z = 0.0f;

        ray = Camera.main.ScreenPointToRay(scrPos);

        RaycastHit hit;
        if (Physics.Raycast(ray, out hit))
        {
            LineUpHeroUI Hero = hit.transform.gameObject.GetComponent<LineUpHeroUI>();
            LineUpGridUI Grid = hit.transform.gameObject.GetComponent<LineUpGridUI>();
            // The hero is checked before the grid, so a collider carrying both only gets the
            // hero's click.
            if (null != Hero)
            {
                Hero.OnClick();
            }
            else if (null != Grid)
            {
                Grid.OnClick();
            }
        }
    }
    void OnPress(bool bPressd)
    {
        // This runs on both press and release.
        LevelUIData.Instance().s_LevelUI.StartMoveLineUpCamera();

        Vector3 scrPos = Vector3.zero;
        scrPos.x = Input.mousePosition.x;
        scrPos.y = Input.mousePosition.y;
        scrPos.z = 0.0f;
        if (bPressd)
        {
            mSelectHero = false;
            Ray ray = Camera.main.ScreenPointToRay(scrPos);

            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                mSelectLineUpHero = hit.transform.gameObject.GetComponent<LineUpHeroUI>();
                // Only a hero with neither m_bIn nor m_bOut set can be picked up. Hitting anything
                // else clears the previous pick, so Update has nothing to promote.
                if (null != mSelectLineUpHero && !mSelectLineUpHero.m_bIn && !mSelectLineUpHero.m_bOut)
                {
                    mCurTouchPos = scrPos;
                    mPress = true;
                    mPressTick = 0.0f;
                }
                else
                {
                    mSelectLineUpHero = null;
                }
            }
        }
        else
        {
            // A swap happens only if Update had already promoted the hold (m_bSelect) before the
            // release. A short press falls straight through to UnSelect.
            if (mPress && mSelectLineUpHero && mSelectLineUpHero.m_bSelect)
            {
                // 点击到其他位置
                Ray ray = Camera.main.ScreenPointToRay(scrPos);

                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {
                    LineUpHeroUI Hero = hit.transform.gameObject.GetComponent<LineUpHeroUI>();
                    LineUpGridUI Grid = hit.transform.gameObject.GetComponent<LineUpGridUI>();


                    if (null != Hero)
                    {
                        LineUpUIData.ChangeHeroPos(mSelectLineUpHero, Hero);
                    }
                    else if (null != Grid)
                    {
                        LineUpUIData.ChangeHeroPos(mSelectLineUpHero, Grid);
                    }
                }
            }
            
            
            // This runs on every release, with or without a swap, so the held hero never stays
            // selected after the finger lifts.
            UnSelect();
            mPress = false;
        }
    }

    void Update()
    {
        if (mPress)
        {
            Vector3 scrPos = Vector3.zero;
            scrPos.x = Input.mousePosition.x;
            scrPos.y = Input.mousePosition.y;
            scrPos.z = 0.0f;

            mPressTick += Time.deltaTime;
            // After half a second the hold becomes a selection. This branch repeats every frame
            // while the press lasts, refreshing the plane point and calling Select again, and the
            // drift check no longer applies.
            if (mPressTick > 0.5f)
            {
                Ray mRay = Camera.main.ScreenPointToRay(scrPos);
                float mDistance;
                // Plane.Raycast gives the distance along the ray to the line-up plane. If the ray
                // misses the plane, mSelectHeroCurPos keeps its last value.
                if (LineUpUIData.m_LineUpPlane.Raycast(mRay, out mDistance))
                {
                    mSelectHeroCurPos = mRay.GetPoint(mDistance);
                }
                mSelectLineUpHero.Select();
                mSelectHero = true;
            }
            else
            {
                float length = (scrPos - mCurTouchPos).magnitude;
                // Before the half second is up, moving more than 10 pixels from the press point
                // cancels the pick. For example, a press at (100,100) dragged to (108,107) gives a
                // length of about 10.6, so the hold is dropped.
                if (length > 10)
                {
                    mPress = false;
                    UnSelect();
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Tells the held hero to unselect and forgets it. A second call does nothing, since the field
    /// is already null.
    /// </summary>
    public static void UnSelect()
    {
        if (mSelectLineUpHero != null)
        {
            mSelectLineUpHero.UnSelect();
            mSelectLineUpHero = null;
        }
    }
}
