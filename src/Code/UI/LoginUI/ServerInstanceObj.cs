/*
 * Caches the area sub panel, found by its scene path, into a static field on Awake.
 */
using UnityEngine;

public class ServerInstanceObj : MonoBehaviour {
	
	public static GameObject MainServer;

	void Awake()
	{
		MainServer = GameObject.Find("MainServer/PanelArea/SubPanelArea");
	}
}
