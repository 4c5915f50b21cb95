/*
 * Static helper that opens the register screen.
 */
using UnityEngine;

public class ProtocolUIData : MonoBehaviour {
	
	public static void ShowRegisterUI()
	{
		UIManager.Instance().ShowUI(GAMEUI.UI_REGISTER);
	}
	
}
