// Stand-in for Unity's asset types (Material, Shader, Texture, Texture2D, RenderTexture, Mesh, Font, AudioClip,
// AnimationClip, ScriptableObject): blank objects that keep what is set on them.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum FilterMode { Point = 0, Bilinear = 1 }
    public enum TextureFormat { RGBA32 = 4 }
    public enum RenderTextureFormat { ARGB32 = 0 }

    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();

        // every shader name is known: one shared blank shader per name
        public static Shader Find(string name)
        {
            Shader s;
            // Every name gives a shader here, so nothing ever gets null back; Unity's Shader.Find
            // returns null for a shader it cannot find.
            if (!s_Shaders.TryGetValue(name, out s)) { s = new Shader(); s.name = name; s_Shaders[name] = s; }
            return s;
        }
    }

    public class Material : Object
    {
        public Shader shader;
        readonly Dictionary<string, float> m_Floats = new Dictionary<string, float>();
        readonly Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();
        readonly Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();
        readonly Dictionary<string, Vector2> m_Scales = new Dictionary<string, Vector2>();

        public Material() { }
        public Material(string contents) { }

        // the main texture and colour are the shader properties "_MainTex" and "_Color"
        public Texture mainTexture
        {
            get { return GetTexture("_MainTex"); }
            set { SetTexture("_MainTex", value); }
        }
        public Color color
        {
            get { Color c; return m_Colors.TryGetValue("_Color", out c) ? c : Color.white; }
            set { SetColor("_Color", value); }
        }

        public void SetFloat(string propertyName, float value) { m_Floats[propertyName] = value; }
        public float GetFloat(string propertyName) { float f; return m_Floats.TryGetValue(propertyName, out f) ? f : 0f; }
        public void SetColor(string propertyName, Color value) { m_Colors[propertyName] = value; }
        public void SetTexture(string propertyName, Texture value) { m_Textures[propertyName] = value; }
        // art is not shipped: a texture property never set holds a blank 64x64 placeholder texture (the campaign map
        // paints its fog cover into a copy of one)
        public Texture GetTexture(string propertyName)
        {
            Texture t;
            // Unity would give null for a texture property that was never set.
            if (!m_Textures.TryGetValue(propertyName, out t)) m_Textures[propertyName] = t = new Texture2D(64, 64, TextureFormat.RGBA32, false) { name = propertyName };
            return t;
        }
        public void SetTextureScale(string propertyName, Vector2 scale) { m_Scales[propertyName] = scale; }

        public void CopyPropertiesFromMaterial(Material mat)
        {
            foreach (KeyValuePair<string, float> p in mat.m_Floats) m_Floats[p.Key] = p.Value;
            foreach (KeyValuePair<string, Color> p in mat.m_Colors) m_Colors[p.Key] = p.Value;
            foreach (KeyValuePair<string, Texture> p in mat.m_Textures) m_Textures[p.Key] = p.Value;
            foreach (KeyValuePair<string, Vector2> p in mat.m_Scales) m_Scales[p.Key] = p.Value;
        }
    }

    public class Texture : Object
    {
        public int width;
        public int height;
        public FilterMode filterMode = FilterMode.Bilinear;
    }

    public class Texture2D : Texture
    {
        public TextureFormat format = TextureFormat.RGBA32;

        Color[] m_Pixels;

        public Texture2D() { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; this.format = format; }

        // the pixels kept row by row, width * height of them
        public Color[] GetPixels()
        {
            if (m_Pixels == null) m_Pixels = new Color[width * height];
            return (Color[])m_Pixels.Clone();
        }
        /// <summary>
        /// An array of any length is kept as it is here; Unity throws when the count does not match
        /// width * height.
        /// </summary>
        public void SetPixels(Color[] colors) { m_Pixels = (Color[])colors.Clone(); }
        public void Apply() { }
    }

    public class RenderTexture : Texture
    {
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format)
        {
            // Each call makes a new texture, and the depth buffer and format are ignored; Unity
            // hands back a pooled texture when one matches.
            RenderTexture t = new RenderTexture();
            t.width = width; t.height = height;
            return t;
        }
        public static void ReleaseTemporary(RenderTexture temp) { }
    }

    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public Vector2[] uv = new Vector2[0];
        public Color[] colors = new Color[0];
        public int subMeshCount = 1;
        readonly Dictionary<int, int[]> m_Triangles = new Dictionary<int, int[]>();

        public void SetTriangles(int[] triangles, int submesh) { m_Triangles[submesh] = triangles; }
        public void Clear() { vertices = new Vector3[0]; uv = new Vector2[0]; colors = new Color[0]; m_Triangles.Clear(); }
        public void RecalculateBounds() { }
        public void RecalculateNormals() { }

        // joins the vertices of the parts (their matrices are the identity)
        public void CombineMeshes(CombineInstance[] combine)
        {
            // Only the vertices are joined: each part's matrix is not applied, and triangles, uv
            // and colours are not merged, whereas Unity does all of these.
            List<Vector3> all = new List<Vector3>();
            foreach (CombineInstance c in combine)
                if (c.mesh != null) all.AddRange(c.mesh.vertices);
            vertices = all.ToArray();
        }
    }

    public class Font : Object
    {
        public Material material = new Material();   // a font always has its glyph material

        public void RequestCharactersInTexture(string characters, int size) { }
    }

    public class AudioClip : Object
    {
    }

    public class AnimationClip : Object
    {
        public float length { get { return 0f; } }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new() { return new T(); }
    }

    public struct CombineInstance
    {
        public Mesh mesh;
        public Matrix4x4 transform;
    }
}
