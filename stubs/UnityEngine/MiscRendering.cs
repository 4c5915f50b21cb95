// Stand-in for Unity's renderers, mesh filter and camera: they keep what is set on them and draw nothing.
// The camera projects points with a plain pinhole (or orthographic) model over the fixed Screen size.
namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Depth = 3 }

    public class Renderer : Component
    {
        public bool castShadows = true;
        Material[] m_Materials = new Material[] { new Material() };

        public Material material
        {
            get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
            set { if (m_Materials.Length == 0) m_Materials = new Material[1]; m_Materials[0] = value; }
        }
        public Material[] materials
        {
            // The array and its materials are the renderer's own, so materials, sharedMaterials
            // and material all share them; Unity's materials and material give per-renderer
            // copies.
            get { return m_Materials; }
            set { m_Materials = value ?? new Material[0]; }
        }
        public Material[] sharedMaterials
        {
            get { return m_Materials; }
            set { m_Materials = value ?? new Material[0]; }
        }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh;

        // the posed mesh: here the mesh as it is, nothing is skinned
        public void BakeMesh(Mesh mesh)
        {
            mesh.vertices = sharedMesh == null ? new Vector3[0] : (Vector3[])sharedMesh.vertices.Clone();
        }
    }

    public class TrailRenderer : Renderer
    {
        public float startWidth = 1f;
        public float endWidth = 1f;
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
        public Mesh sharedMesh
        {
            // Both properties are one field; Unity's mesh getter makes a copy of the shared mesh
            // for this filter.
            get { return mesh; }
            set { mesh = value; }
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public bool orthographic;
        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;
        public float depth;
        public int cullingMask = -1;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public Color backgroundColor = Color.black;
        public RenderTexture targetTexture;
        float m_Aspect = -1f;

        // width over height: the screen's unless set
        public float aspect
        {
            get { return m_Aspect > 0f ? m_Aspect : (float)Screen.width / Screen.height; }
            set { m_Aspect = value; }
        }

        public bool isOrthoGraphic
        {
            get { return orthographic; }
            set { orthographic = value; }
        }

        public void CopyFrom(Camera other)
        {
            orthographicSize = other.orthographicSize; orthographic = other.orthographic; fieldOfView = other.fieldOfView;
            nearClipPlane = other.nearClipPlane; farClipPlane = other.farClipPlane; depth = other.depth;
            cullingMask = other.cullingMask; clearFlags = other.clearFlags; backgroundColor = other.backgroundColor;
            targetTexture = other.targetTexture; m_Aspect = other.m_Aspect;
            transform.position = other.transform.position;
            transform.rotation = other.transform.rotation;
        }

        // the first live, enabled camera tagged MainCamera
        public static Camera main
        {
            get
            {
                foreach (Camera c in FindObjectsOfType<Camera>())
                    if (c.enabled && c.CompareTag("MainCamera")) return c;
                return null;
            }
        }

        // half the view height at distance 1 (perspective) or at any distance (orthographic)
        float HalfHeightAt(float distance)
        {
            return orthographic ? orthographicSize : distance * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float half = HalfHeightAt(orthographic ? 1f : local.z);
            if (half == 0f) return new Vector3(0.5f, 0.5f, local.z);
            return new Vector3(0.5f + local.x / (half * this.aspect) * 0.5f, 0.5f + local.y / half * 0.5f, local.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float half = HalfHeightAt(orthographic ? 1f : position.z);
            Vector3 local = new Vector3((position.x - 0.5f) * 2f * half * this.aspect, (position.y - 0.5f) * 2f * half, position.z);
            return transform.position + transform.rotation * local;
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(new Vector3(position.x / Screen.width, position.y / Screen.height, position.z));
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            if (orthographic)
            {
                Vector3 o = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
                return new Ray(o, transform.forward);
            }
            Vector3 p = ScreenToWorldPoint(new Vector3(position.x, position.y, 1f));
            return new Ray(transform.position, p - transform.position);
        }
    }
}
