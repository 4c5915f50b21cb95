/*
 * Builds and updates a flat two-part arrow mesh on its own GameObject: a tiled shaft quad and an
 * arrowhead quad, each a separate submesh with its own material. The first ShowArrows call creates
 * the MeshFilter, MeshRenderer, materials, UVs and triangles. Later calls only move the eight
 * vertices, so the method can be called again whenever the endpoints change.
 */
using UnityEngine;

public class BattleArrows : MonoBehaviour
{
	private Mesh mesh;
	private Vector3[] vertices = new Vector3[8];
	private Color[] colors = new Color[8];
	private Vector2[] uv = new Vector2[8];
	/// <summary>
	/// Vertices 0 to 3 form the shaft and 4 to 7 the head; each pair of triangles covers one quad.
	/// </summary>
	private int[] triangles = new int[6]{ 0, 1, 3, 1, 2, 3 };
	private int[] triangles2 = new int[6]{ 4, 5, 7, 5, 6, 7 };
	private Material[] m_materials = new Material[2];
	private Vector2 _Tiling = Vector2.one;

	public BattleArrows()
	{
	}

	/// <summary>
	/// left and right are offset directions scaled by 0.2 for the half-width, so their lengths set
	/// the arrow's width.
	/// </summary>
	public void ShowArrows(Vector3 _pos1, Vector3 left, Vector3 right, Vector3 _pos2)
	{
		float lineWidth = 0.2f;
		float headLen = 0.2f;
		float headWidth = 0.2f;
		float shortenLen = 0.1f;
		float arrowY = _pos2.y + 0.03f;
		// Moves the start forward by 0.1, pulls the tip back by 0.2 and places the head base 0.2
		// behind the tip. Every point takes the original end's height plus 0.03. Example: from x=0
		// to x=2, the shaft spans 0.1 to 1.6 and the head 1.6 to 1.8.
		Vector3 normalized = (_pos2 - _pos1).normalized;
		_pos2 -= normalized * headWidth;
		_pos1 += normalized * shortenLen;
		Vector3 vector = _pos2 - normalized * headLen;
		_pos1.y = (vector.y = (_pos2.y = arrowY));
		float magnitude = (_pos2 - _pos1).magnitude;
		// Repeats the shaft texture five times per unit, at least once; the 1.7-unit span in the
		// example above gives 8 tiles.
		int tileCount = (int)(magnitude * 5f);
		if (tileCount <= 0)
		{
			tileCount = 1;
		}
		_Tiling.x = (float)tileCount;
		this.vertices[0] = _pos1 + left * lineWidth;
		this.vertices[1] = vector + left * lineWidth;
		this.vertices[2] = vector + right * lineWidth;
		this.vertices[3] = _pos1 + right * lineWidth;

		this.vertices[4] = vector + left * lineWidth;
		this.vertices[5] = _pos2 + left * lineWidth;
		this.vertices[6] = _pos2 + right * lineWidth;
		this.vertices[7] = vector + right * lineWidth;
		// Setup runs only once per component; running it on every call would add duplicate
		// MeshFilter and MeshRenderer components.
		if (this.mesh == null)
		{
			MeshFilter meshFilter = base.gameObject.AddComponent<MeshFilter>();
			this.mesh = new Mesh();
			meshFilter.sharedMesh = this.mesh;
			this.m_materials[0] = (Resources.Load("Grid/Materials/Line") as Material);
			this.m_materials[1] = (Resources.Load("Grid/Materials/Arrow") as Material);
			MeshRenderer meshRenderer = base.gameObject.AddComponent<MeshRenderer>();
			meshRenderer.sharedMaterials = this.m_materials;
			meshRenderer.castShadows = false;
			this.uv[5] = (this.uv[1] = Vector2.zero);
			this.uv[6] = (this.uv[2] = Vector2.up);
			this.uv[7] = (this.uv[3] = Vector2.one);
			this.uv[4] = (this.uv[0] = Vector2.right);
			for (int i = 0; i < 8; i++)
			{
				this.colors[i] = Color.white;
			}
			this.mesh.vertices = this.vertices;
			this.mesh.subMeshCount = 2;
			this.mesh.colors = this.colors;
			this.mesh.uv = this.uv;
			this.mesh.SetTriangles(this.triangles, 0);
			this.mesh.SetTriangles(this.triangles2, 1);
		}
		else
		{
			this.mesh.vertices = this.vertices;
		}
		// Only the shaft material is rescaled, on every call, so its tiling follows the current
		// length.
		this.m_materials[0].SetTextureScale("_MainTex", this._Tiling);
		this.mesh.RecalculateBounds();
		this.mesh.RecalculateNormals();
	}
}
