// Stand-in for the MBloom camera bloom effect: a component the game turns on and off; it draws nothing.
using UnityEngine;

public class MBloom : MonoBehaviour
{
}
