/*
 * An empty MonoBehaviour that adds no behaviour.
 */
using UnityEngine;

public class LevelUIHeroHeadOnClick : MonoBehaviour 
{
}
