// Stand-in for the MBloom4 camera bloom effect (battle first-guide camera): a component the game turns on and off; it draws nothing.
using UnityEngine;

public class MBloom4 : MonoBehaviour
{
}
