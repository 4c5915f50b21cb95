/*
 * Component that holds a sprite reference and an in-use flag, with no behaviour of its own.
 */
using UnityEngine;

public class BattleMapAFlag : MonoBehaviour {
	public UISprite m_sprite;
	public bool inUse;
}
