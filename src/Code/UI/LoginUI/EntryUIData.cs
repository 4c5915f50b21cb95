/*
 * Shared static state for the selected server's name and flag, plus shortcuts to open the server
 * list or enter loading.
 */
using UnityEngine;

public class EntryUIData {
	
	public static string CurrentServer=string.Empty;
	public static int CurrentServerFlag=-1;
	
	public static bool Change=false;
	public static void ShowServerUI()
	{
		UIManager.Instance().ShowUI(GAMEUI.UI_SERVER);
	}
	
	public static void ShowLoadingUI()
	{
		GameStateManager.Instance().SetState(GAMESTATE.LOADING);
	}
}
