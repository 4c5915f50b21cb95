/*
 * Each frame, shows or hides the tower's child ship model from the state of MapSystem's airship,
 * and tells BuildFunctionPanel which ship-back action to offer, when that panel exists.
 */
using UnityEngine;

public class BuildingShipTower : MonoBehaviour
{
    GameObject m_Ship;
    
    // Use this for initialization
    void Awake()
    {
        m_Ship = transform.FindChild("SM_feiting01").gameObject;
    }
    
    // Update is called once per frame
    void Update()
    {
        if (!MapSystem.s_pAirShip.activeSelf)
        {
            m_Ship.SetActive(true);
            if (BuildFunctionPanel._instance != null)
            {
                BuildFunctionPanel._instance.CloseShipBack();
            }
            return;
        }

        // The airship is out: once real time since m_StartTime passes m_AllTime, the model shows
        // again and OpenShipBack is called. Before that the model stays hidden.
        if (Time.realtimeSinceStartup - MapSystem.s_pAirShipComponant.m_StartTime > MapSystem.s_pAirShipComponant.m_AllTime)
        {
            m_Ship.SetActive(true);
            if (BuildFunctionPanel._instance != null)
            {
                BuildFunctionPanel._instance.OpenShipBack();
            }
        }
        else
        {
            m_Ship.SetActive(false);
            if (BuildFunctionPanel._instance != null)
            {
                BuildFunctionPanel._instance.CloseShipBack();
            }
        }
    }
}
