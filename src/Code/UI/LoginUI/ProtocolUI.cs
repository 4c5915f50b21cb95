/*
 * Protocol screen whose return button goes back to the register screen through ProtocolUIData.
 */
using UnityEngine;

public class ProtocolUI : MonoBehaviour {
	
	private GameObject ReturnRegisterButton;
	
	// Use this for initialization
	void Start () {
		ReturnRegisterButton=transform.Find("ReturnRegisterButton").gameObject;
		UIEventListener.Get(ReturnRegisterButton).onClick=OnClickReturnRegisterButton;
	}
	
	private void OnClickReturnRegisterButton(GameObject g)
	{
		ProtocolUIData.ShowRegisterUI();
	}
}
