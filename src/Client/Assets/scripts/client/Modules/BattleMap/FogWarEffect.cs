using UnityEngine;

// the war fog drawn over the battle map camera
public class FogWarEffect : MonoBehaviour
{
}
