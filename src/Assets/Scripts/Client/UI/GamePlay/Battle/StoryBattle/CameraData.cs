/*
 * Plain holder for a camera's parent, world and local transform, depth, projection, clip planes
 * and culling value, with m_size defaulting to 2.
 */
using UnityEngine;



///////////////////////////// Tool
public class CameraData
{
	public bool isLocal = false;
	public Transform parent;
	public Vector3 position;
	public Quaternion quaternion;
	public Vector3 localPosition;
	public Quaternion localRotation;
	public Vector3 localScale;
	public float depth;
	public float fieldOfView;
	public float farClipPlane;
	public float nearClipPlane;
	public bool isOrthographic;
	public int cullingmark;
	public float m_size = 2.0f;
	public bool isModifyCullingMark = true;
}
