// A plain stand-in for Unity's rendering types (Renderer, MeshRenderer, SkinnedMeshRenderer, MeshFilter, Mesh,
// BoneWeight, Rendering.IndexFormat, Material, Shader, Texture, Texture2D, ImageConversion, Sprite, Light,
// ParticleSystem), written from the callers in src/Transporter (the mod and its GLB loader). They are data holders:
// nothing is drawn. Shader.Find knows every name; a material's properties are the Standard shader's
// four plus any it was given. LoadImage reads a PNG or JPEG header for the size; pixels are not decoded.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// These components keep what callers assign and hand it back. Mesh does the only real
    /// computation, building normals from its triangles in RecalculateNormals. ImageConversion
    /// reads just enough of an image header to give a texture its size.
    /// </summary>
    public class Renderer : Component
    {
        [SerializeField] private bool m_Enabled = true;
        [SerializeField] private Material[] m_Materials = new Material[0];

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        /// <summary>The first material.</summary>
        public Material sharedMaterial
        {
            get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
            set { m_Materials = new[] { value }; }
        }

        /// <summary>One material per submesh.</summary>
        public Material[] sharedMaterials
        {
            // This property can only be set in this stub, whereas Unity's sharedMaterials can also
            // be read back.
            set { m_Materials = value != null ? (Material[])value.Clone() : new Material[0]; }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
        [field: SerializeField] public Mesh sharedMesh { get; set; }
        [field: SerializeField] public Transform[] bones { get; set; } = new Transform[0];
        [field: SerializeField] public Transform rootBone { get; set; }
    }

    public sealed class MeshFilter : Component
    {
        [field: SerializeField] public Mesh sharedMesh { get; set; }
    }

    /// <summary>Vertex data and one triangle list per submesh, kept as given.</summary>
    public sealed class Mesh : Object
    {
        private int[][] m_triangles = { new int[0] };

        public Rendering.IndexFormat indexFormat { get; set; }
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public BoneWeight[] boneWeights { get; set; } = new BoneWeight[0];
        public Matrix4x4[] bindposes { get; set; } = new Matrix4x4[0];

        public int subMeshCount
        {
            set
            {
                int[][] t = new int[Math.Max(0, value)][];
                for (int i = 0; i < t.Length; i++) t[i] = i < m_triangles.Length ? m_triangles[i] : new int[0];
                m_triangles = t;
            }
        }

        public void SetTriangles(int[] triangles, int submesh)
        {
            // Triangle indices are not checked against the vertex count here, unlike Unity, which
            // reports an error for indices beyond the vertices. A submesh number at or past
            // subMeshCount throws IndexOutOfRangeException.
            m_triangles[submesh] = (int[])triangles.Clone();
        }

        /// <summary>Area-weighted vertex normals from the triangles.</summary>
        public void RecalculateNormals()
        {
            Vector3[] n = new Vector3[vertices.Length];
            foreach (int[] tris in m_triangles)
            {
                for (int i = 0; i + 2 < tris.Length; i += 3)
                {
                    Vector3 a = vertices[tris[i]], b = vertices[tris[i + 1]], c = vertices[tris[i + 2]];
                    Vector3 f = Vector3.Cross(b - a, c - a);
                    n[tris[i]] += f;
                    n[tris[i + 1]] += f;
                    n[tris[i + 2]] += f;
                }
            }
            for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
            normals = n;
        }

        /// <summary>Nothing is culled or drawn, so there are no bounds to keep.</summary>
        public void RecalculateBounds()
        {
        }
    }

    public struct BoneWeight
    {
        public int boneIndex0 { get; set; }
        public int boneIndex1 { get; set; }
        public int boneIndex2 { get; set; }
        public int boneIndex3 { get; set; }
        public float weight0 { get; set; }
        public float weight1 { get; set; }
        public float weight2 { get; set; }
        public float weight3 { get; set; }
    }

    public class Shader : Object
    {
        private static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();

        private Shader()
        {
        }

        public static Shader Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            lock (s_shaders)
            {
                Shader s;
                if (!s_shaders.TryGetValue(name, out s))
                {
                    s = new Shader { name = name };
                    s_shaders[name] = s;
                }
                return s;
            }
        }
    }

    public class Material : Object
    {
        private static readonly string[] s_standardProperties = { "_Color", "_MainTex", "_Metallic", "_Glossiness" };
        private readonly Dictionary<string, object> m_properties = new Dictionary<string, object>();

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Shader shader { get; set; }

        public string[] shaderKeywords { get; set; } = new string[0];

        public bool HasProperty(string nameID)
        {
            return m_properties.ContainsKey(nameID) || Array.IndexOf(s_standardProperties, nameID) >= 0;
        }

        public void SetFloat(string nameID, float value)
        {
            m_properties[nameID] = value;
        }

        public float GetFloat(string nameID)
        {
            object v;
            return m_properties.TryGetValue(nameID, out v) && v is float ? (float)v : 0f;
        }

        public void SetColor(string nameID, Color value)
        {
            m_properties[nameID] = value;
        }

        public void SetTexture(string nameID, Texture value)
        {
            m_properties[nameID] = value;
        }

        public Color color
        {
            set { m_properties["_Color"] = value; }
        }

        public Texture mainTexture
        {
            set { m_properties["_MainTex"] = value; }
        }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public sealed class Texture2D : Texture
    {
        private Color[] m_pixels;

        /// <summary>
        /// The texture format and the mip-chain flag are ignored here, while in Unity they decide
        /// the texture's pixel layout and whether mipmaps exist.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
        }

        public void SetPixels(Color[] colors)
        {
            m_pixels = colors;
        }

        public void Apply(bool updateMipmaps, bool makeNoLongerReadable)
        {
            if (makeNoLongerReadable) m_pixels = null;
        }
    }

    public enum TextureFormat
    {
        RGBA32 = 4
    }

    public static class ImageConversion
    {
        /// <summary>True for a PNG or JPEG image; the texture takes its size. Pixels are not decoded.</summary>
        public static bool LoadImage(Texture2D tex, byte[] data)
        {
            int w, h;
            if (tex == null || data == null || !(PngSize(data, out w, out h) || JpegSize(data, out w, out h))) return false;
            tex.width = w;
            tex.height = h;
            return true;
        }

        private static bool PngSize(byte[] d, out int w, out int h)
        {
            w = h = 0;
            byte[] sig = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };
            if (d.Length < 24) return false;
            for (int i = 0; i < 8; i++) if (d[i] != sig[i]) return false;
            if (d[12] != 'I' || d[13] != 'H' || d[14] != 'D' || d[15] != 'R') return false;
            w = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
            h = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23];
            return w > 0 && h > 0;
        }

        private static bool JpegSize(byte[] d, out int w, out int h)
        {
            w = h = 0;
            if (d.Length < 4 || d[0] != 0xFF || d[1] != 0xD8) return false;
            int i = 2;
            while (i + 9 < d.Length)
            {
                if (d[i] != 0xFF) return false;
                byte marker = d[i + 1];
                int len = (d[i + 2] << 8) | d[i + 3];
                if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                {
                    h = (d[i + 5] << 8) | d[i + 6];
                    w = (d[i + 7] << 8) | d[i + 8];
                    return w > 0 && h > 0;
                }
                i += 2 + len;
            }
            return false;
        }
    }

    public sealed class Sprite : Object
    {
        private Sprite()
        {
        }

        /// <summary>
        /// The rect and pivot are ignored in this stub; Unity builds the sprite from that region of
        /// the texture around that pivot.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { name = texture != null ? texture.name : "" };
        }
    }

    public sealed class Light : Behaviour
    {
        [field: SerializeField] public LightType type { get; set; } = LightType.Point;
        [field: SerializeField] public Color color { get; set; } = Color.white;
        [field: SerializeField] public float range { get; set; } = 10f;
        [field: SerializeField] public float intensity { get; set; } = 1f;
        [field: SerializeField] public float spotAngle { get; set; } = 30f;
        [field: SerializeField] public LightShadows shadows { get; set; }
        [field: SerializeField] public LightRenderMode renderMode { get; set; }
    }

    public enum LightType
    {
        Spot = 0,
        Point = 2
    }

    public enum LightShadows
    {
        None = 0
    }

    public enum LightRenderMode
    {
        ForcePixel = 1
    }

    public sealed class ParticleSystem : Component
    {
        [SerializeField] private MinMaxCurve m_rateOverTime = 10f;
        [SerializeField] private MinMaxCurve m_startSpeed = 5f;

        public EmissionModule emission => new EmissionModule(this);

        public MainModule main => new MainModule(this);

        /// <summary>
        /// Play has an empty body in this stub, whereas Unity starts the system emitting particles.
        /// </summary>
        public void Play()
        {
        }

        public struct EmissionModule
        {
            private readonly ParticleSystem m_system;

            internal EmissionModule(ParticleSystem system)
            {
                m_system = system;
            }

            public MinMaxCurve rateOverTime
            {
                get { return m_system.m_rateOverTime; }
                set { m_system.m_rateOverTime = value; }
            }
        }

        public struct MainModule
        {
            private readonly ParticleSystem m_system;

            internal MainModule(ParticleSystem system)
            {
                m_system = system;
            }

            public MinMaxCurve startSpeed
            {
                get { return m_system.m_startSpeed; }
                set { m_system.m_startSpeed = value; }
            }
        }

        public struct MinMaxCurve
        {
            public MinMaxCurve(float constant)
            {
                this.constant = constant;
            }

            public float constant { get; set; }

            public static implicit operator MinMaxCurve(float constant)
            {
                return new MinMaxCurve(constant);
            }
        }
    }

    public sealed class AudioSource : Behaviour
    {
    }
}

namespace UnityEngine.Rendering
{
    public enum IndexFormat
    {
        UInt32 = 1
    }
}
