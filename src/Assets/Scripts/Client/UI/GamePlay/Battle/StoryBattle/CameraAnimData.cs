/*
 * Holds one camera keyframe: key index, local transform values, depth, field of view and two
 * flags.
 */
using UnityEngine;

public class CameraAnimData
{
	public static readonly int ANIM_FPS = 30;
	
	public int keyIndex;
	public Vector3 localPosition;
	public Vector3 localAngle;
	public int depth;
	public int fieldOfView;
	public bool isParentMe = true;
	public Vector3 localScale = Vector3.one;
	public bool isLine = true;
}
