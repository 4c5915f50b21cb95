/*
 * Static helper that opens the entry screen.
 */
using UnityEngine;

public class ReadingUIData : MonoBehaviour {
	
	public static void ShowEntry()
	{
		UIManager.Instance().ShowUI(GAMEUI.UI_ENTRY);
	}
}
