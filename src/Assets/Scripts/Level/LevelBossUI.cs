/*
 * Forces this object onto the NGUI model layer whenever its layer differs.
 */
using UnityEngine;
public class LevelBossUI : MonoBehaviour {

	void Update () {
        if (transform.gameObject.layer != (int)GameLayer.LM_NGUI_MODEL)
        {
            UtilTools.SetLayer(transform.gameObject, (int)GameLayer.LM_NGUI_MODEL);
        }
	}
}
