/*
 * Registers its object as TouchManager.s_TouchMark and passes NGUI press, release and per-frame
 * move events to either TouchManager or OtherCityManager.
 */
using UnityEngine;

public class BuildingTouchCheck : MonoBehaviour
{
    public static bool CheckBuilding = true;

    private void Awake()
    {
        TouchManager.s_TouchMark = gameObject;
    }

    private void OnPress(bool isDown)
    {
        // With CheckBuilding off, presses reach OtherCityManager only while in the other city.
        // Otherwise they are dropped.
        if (!CheckBuilding)
        {
            if (OtherCityUI.InOtherCity)
            {
                if (isDown)
                {
                    OtherCityManager.sOtherCityManager.OnPressScreen();
                }
                else
                {
                    OtherCityManager.sOtherCityManager.OnReleaseScreen();
                }
            }
        }
        else
        {
            if (isDown)
            {
                TouchManager.sTouchManager.OnPressScreen();
            }
            else
            {
                TouchManager.sTouchManager.OnReleaseScreen();
            }
        }
    }

    private void Update()
    {
        // Move routing depends only on InOtherCity, not on CheckBuilding, so moves are still sent
        // while presses are dropped.
        if (OtherCityUI.InOtherCity)
        {
            OtherCityManager.sOtherCityManager.OnMoveScreen();
        }
        else
        {
            TouchManager.sTouchManager.OnMoveScreen();
        }
    }
}
