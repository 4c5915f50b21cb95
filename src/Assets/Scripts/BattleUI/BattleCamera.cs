using UnityEngine;

// sits on the battle screen's select mark; m_Context is the screen's context panel
public class BattleCamera : MonoBehaviour
{
    /// <summary>
    /// Public, so Unity serializes it and it can be set in the Inspector; unset it is null.
    /// </summary>
    public GameObject m_Context;
}
