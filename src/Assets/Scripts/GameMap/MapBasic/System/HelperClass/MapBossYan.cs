/*
 * Deactivates its own game object whenever the component is disabled.
 */
using UnityEngine;

public class MapBossYan : MonoBehaviour {

    //被隐藏
    void OnDisable()
    {
        gameObject.SetActive(false);
    }
}
