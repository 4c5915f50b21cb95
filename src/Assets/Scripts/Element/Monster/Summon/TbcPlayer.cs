/*
 * A MonoBehaviour holding a public index; its click and update handlers are empty.
 */
using UnityEngine;

public class TbcPlayer : MonoBehaviour {

	public int index;
	
	private void OnClick() {
	
	}

	void Update() {

	}
}
