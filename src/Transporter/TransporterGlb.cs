using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.Rendering;

namespace Transporter
{
    /// <summary>
    /// Reads binary glTF 2.0 (.glb) models into fresh GameObject trees: one GameObject per glTF node,
    /// named as the node and parented as in the file, with static meshes as MeshFilter + MeshRenderer
    /// and skinned meshes as SkinnedMeshRenderer on the node itself. glTF is right-handed and Unity is
    /// left-handed, so X is negated and the triangle winding flipped; glTF +Z forward stays Unity +Z.
    /// Parsed meshes, materials and textures are cached per file, but every call returns a new tree.
    /// </summary>
    public static class TransporterGlb
    {
        private const uint GlbMagic = 0x46546C67;     // "glTF"
        private const uint ChunkJson = 0x4E4F534A;    // "JSON"
        private const uint ChunkBin = 0x004E4942;     // "BIN\0"
        private const int MaxAccessorCount = 1 << 24;
        private const int MaxCachedFiles = 4;

        // Valheim's own shaders first: a bare Standard material renders pink in the game's build.
        private static readonly string[] s_shaderPreference =
        {
            "Custom/Piece",
            "Custom/Creature",
            "Custom/Vegetation",
            "Standard",
            "Legacy Shaders/Diffuse",
            "Diffuse",
            "Unlit/Texture"
        };

        // Required extensions this loader can honour. Anything else (Draco, meshopt, ...) is refused.
        private static readonly HashSet<string> s_supportedRequiredExtensions = new HashSet<string>
        {
            "KHR_mesh_quantization",
            "KHR_materials_unlit"
        };

        private static readonly Dictionary<string, GlbFile> s_cache = new Dictionary<string, GlbFile>();

        /// <summary>
        /// Loads a .glb file into a new, inactive GameObject tree and returns its root, or null when the
        /// file is missing, unreadable or not a valid glTF 2.0 binary. Never throws.
        /// </summary>
        public static GameObject LoadGlb(string path)
        {
            GameObject root = null;
            try
            {
                if (string.IsNullOrEmpty(path) || !File.Exists(path))
                {
                    return null;
                }

                GlbFile file = GetFile(path);
                if (file == null)
                {
                    return null;
                }

                root = new GameObject(Path.GetFileNameWithoutExtension(path));
                root.SetActive(false);
                BuildScene(file, root);
                return root;
            }
            catch (Exception ex)
            {
                Warn($"Transporter: could not load GLB '{path}': {ex.Message}");
                if (root != null)
                {
                    UnityEngine.Object.Destroy(root);
                }
                return null;
            }
        }

        /// <summary>
        /// A shader that renders in the game's built-in pipeline, from a preference list, or null when none
        /// is found. Missing shaders and "Hidden/" ones (such as Hidden/InternalErrorShader) are rejected.
        /// </summary>
        public static Shader FindValidShader()
        {
            for (int i = 0; i < s_shaderPreference.Length; i++)
            {
                Shader shader = Shader.Find(s_shaderPreference[i]);
                if (shader != null && !string.IsNullOrEmpty(shader.name) && !shader.name.StartsWith("Hidden/"))
                {
                    return shader;
                }
            }
            return null;
        }

        private static void Warn(string message)
        {
            try
            {
                TransporterPlugin.Log?.LogWarning(message);
            }
            catch
            {
                // Logging must never turn a failed load into an exception.
            }
        }

        // ------------------------------------------------------------------------------------------
        // File parsing

        private sealed class BufferView
        {
            public int Buffer;
            public int Offset;
            public int Length;
            public int Stride;
        }

        /// <summary>A parsed GLB file: its JSON, buffers, and the Unity assets built from it so far.</summary>
        private sealed class GlbFile
        {
            public string Key;
            public string Directory;
            public JObject Json;
            public byte[][] Buffers;
            public BufferView[] Views;
            public JArray Nodes;
            public JArray Meshes;
            public JArray Skins;
            public JArray Accessors;
            public JArray Materials;
            public readonly Dictionary<string, Mesh> MeshCache = new Dictionary<string, Mesh>();
            public readonly Dictionary<int, Material> MaterialCache = new Dictionary<int, Material>();
            public readonly Dictionary<int, Texture2D> TextureCache = new Dictionary<int, Texture2D>();
            public readonly Dictionary<int, int[]> MeshSubmeshMaterials = new Dictionary<int, int[]>();
        }

        private static GlbFile GetFile(string path)
        {
            string fullPath = Path.GetFullPath(path);
            FileInfo info = new FileInfo(fullPath);
            string key = fullPath + "|" + info.Length + "|" + info.LastWriteTimeUtc.Ticks;

            lock (s_cache)
            {
                if (s_cache.TryGetValue(fullPath, out GlbFile cached) && cached.Key == key)
                {
                    return cached;
                }
            }

            byte[] bytes = File.ReadAllBytes(fullPath);
            GlbFile file = Parse(bytes, Path.GetDirectoryName(fullPath));
            file.Key = key;

            lock (s_cache)
            {
                if (s_cache.Count >= MaxCachedFiles && !s_cache.ContainsKey(fullPath))
                {
                    s_cache.Clear();
                }
                s_cache[fullPath] = file;
            }
            return file;
        }

        private static GlbFile Parse(byte[] bytes, string directory)
        {
            if (bytes == null || bytes.Length < 20)
            {
                throw new InvalidDataException("file too short for a GLB header");
            }
            if (ReadU32(bytes, 0) != GlbMagic)
            {
                throw new InvalidDataException("not a GLB file (bad magic)");
            }
            if (ReadU32(bytes, 4) != 2)
            {
                throw new InvalidDataException("unsupported GLB version " + ReadU32(bytes, 4));
            }
            long total = ReadU32(bytes, 8);
            if (total > bytes.Length || total < 20)
            {
                throw new InvalidDataException("GLB length field does not match the file");
            }

            string jsonText = null;
            byte[] bin = null;
            long pos = 12;
            bool first = true;
            while (pos + 8 <= total)
            {
                long chunkLength = ReadU32(bytes, (int)pos);
                uint chunkType = ReadU32(bytes, (int)pos + 4);
                long start = pos + 8;
                if (start + chunkLength > total)
                {
                    throw new InvalidDataException("GLB chunk runs past the end of the file");
                }
                if (first && chunkType != ChunkJson)
                {
                    throw new InvalidDataException("first GLB chunk is not JSON");
                }
                if (chunkType == ChunkJson && jsonText == null)
                {
                    jsonText = Encoding.UTF8.GetString(bytes, (int)start, (int)chunkLength).TrimStart('\uFEFF').TrimEnd('\0', ' ', '\t', '\r', '\n');
                }
                else if (chunkType == ChunkBin && bin == null)
                {
                    bin = new byte[chunkLength];
                    Buffer.BlockCopy(bytes, (int)start, bin, 0, (int)chunkLength);
                }
                first = false;
                // Chunks are 4-byte aligned.
                pos = start + ((chunkLength + 3) & ~3L);
            }
            if (jsonText == null)
            {
                throw new InvalidDataException("GLB has no JSON chunk");
            }

            JObject json = JObject.Parse(jsonText);
            string version = (string)json["asset"]?["version"];
            if (version == null || !version.StartsWith("2"))
            {
                throw new InvalidDataException("not a glTF 2.0 asset");
            }
            if (json["extensionsRequired"] is JArray required)
            {
                foreach (JToken ext in required)
                {
                    if (!s_supportedRequiredExtensions.Contains((string)ext))
                    {
                        throw new InvalidDataException("required extension not supported: " + (string)ext);
                    }
                }
            }

            GlbFile file = new GlbFile();
            file.Directory = directory;
            file.Json = json;
            file.Nodes = json["nodes"] as JArray ?? new JArray();
            file.Meshes = json["meshes"] as JArray ?? new JArray();
            file.Skins = json["skins"] as JArray ?? new JArray();
            file.Accessors = json["accessors"] as JArray ?? new JArray();
            file.Materials = json["materials"] as JArray ?? new JArray();

            JArray buffers = json["buffers"] as JArray ?? new JArray();
            file.Buffers = new byte[buffers.Count][];
            for (int i = 0; i < buffers.Count; i++)
            {
                JToken buffer = buffers[i];
                int byteLength = GetInt(buffer, "byteLength", -1);
                string uri = (string)buffer["uri"];
                byte[] data = uri == null ? bin : LoadUri(uri, directory);
                if (data == null || byteLength < 0 || data.Length < byteLength)
                {
                    throw new InvalidDataException("buffer " + i + " is missing or shorter than its byteLength");
                }
                file.Buffers[i] = data;
            }

            JArray views = json["bufferViews"] as JArray ?? new JArray();
            file.Views = new BufferView[views.Count];
            for (int i = 0; i < views.Count; i++)
            {
                BufferView view = new BufferView();
                view.Buffer = GetInt(views[i], "buffer", -1);
                view.Offset = GetInt(views[i], "byteOffset", 0);
                view.Length = GetInt(views[i], "byteLength", -1);
                view.Stride = GetInt(views[i], "byteStride", 0);
                if (view.Buffer < 0 || view.Buffer >= file.Buffers.Length || view.Offset < 0 || view.Length < 0 || view.Stride < 0
                    || (long)view.Offset + view.Length > file.Buffers[view.Buffer].Length)
                {
                    throw new InvalidDataException("bufferView " + i + " lies outside its buffer");
                }
                file.Views[i] = view;
            }

            ValidateHierarchy(file);
            return file;
        }

        private static byte[] LoadUri(string uri, string directory)
        {
            if (uri.StartsWith("data:", StringComparison.OrdinalIgnoreCase))
            {
                int comma = uri.IndexOf(',');
                if (comma < 0 || !uri.Substring(0, comma).EndsWith(";base64", StringComparison.OrdinalIgnoreCase))
                {
                    throw new InvalidDataException("unsupported data URI");
                }
                return Convert.FromBase64String(uri.Substring(comma + 1));
            }
            string local = Path.Combine(directory ?? string.Empty, Uri.UnescapeDataString(uri));
            return File.Exists(local) ? File.ReadAllBytes(local) : null;
        }

        // Every node has at most one parent and no node is its own ancestor.
        private static void ValidateHierarchy(GlbFile file)
        {
            int count = file.Nodes.Count;
            int[] parent = new int[count];
            for (int i = 0; i < count; i++)
            {
                parent[i] = -1;
            }
            for (int i = 0; i < count; i++)
            {
                foreach (int child in GetIntArray(file.Nodes[i], "children"))
                {
                    if (child < 0 || child >= count || child == i || parent[child] != -1)
                    {
                        throw new InvalidDataException("node " + i + " has an invalid child " + child);
                    }
                    parent[child] = i;
                }
            }
            for (int i = 0; i < count; i++)
            {
                int steps = 0;
                for (int p = parent[i]; p != -1; p = parent[p])
                {
                    if (++steps > count)
                    {
                        throw new InvalidDataException("node hierarchy has a cycle");
                    }
                }
            }
        }

        // ------------------------------------------------------------------------------------------
        // Accessors

        private static int ComponentCount(string type)
        {
            switch (type)
            {
                case "SCALAR": return 1;
                case "VEC2": return 2;
                case "VEC3": return 3;
                case "VEC4": return 4;
                case "MAT2": return 4;
                case "MAT3": return 9;
                case "MAT4": return 16;
                default: throw new InvalidDataException("unknown accessor type " + type);
            }
        }

        private static int ComponentSize(int componentType)
        {
            switch (componentType)
            {
                case 5120: case 5121: return 1;
                case 5122: case 5123: return 2;
                case 5125: case 5126: return 4;
                default: throw new InvalidDataException("unknown accessor componentType " + componentType);
            }
        }

        private static double ReadComponent(byte[] data, int offset, int componentType, bool normalized)
        {
            switch (componentType)
            {
                case 5120:
                {
                    sbyte v = unchecked((sbyte)data[offset]);
                    return normalized ? Math.Max(v / 127.0, -1.0) : v;
                }
                case 5121:
                    return normalized ? data[offset] / 255.0 : data[offset];
                case 5122:
                {
                    short v = BitConverter.ToInt16(data, offset);
                    return normalized ? Math.Max(v / 32767.0, -1.0) : v;
                }
                case 5123:
                {
                    ushort v = BitConverter.ToUInt16(data, offset);
                    return normalized ? v / 65535.0 : v;
                }
                case 5125:
                    return BitConverter.ToUInt32(data, offset);
                case 5126:
                    return BitConverter.ToSingle(data, offset);
                default:
                    throw new InvalidDataException("unknown accessor componentType " + componentType);
            }
        }

        /// <summary>Reads an accessor as doubles (count × components), honouring stride, normalization and sparse data.</summary>
        private static double[] ReadAccessor(GlbFile file, int index, out int components)
        {
            if (index < 0 || index >= file.Accessors.Count)
            {
                throw new InvalidDataException("accessor index " + index + " out of range");
            }
            JToken accessor = file.Accessors[index];
            int componentType = GetInt(accessor, "componentType", -1);
            components = ComponentCount((string)accessor["type"]);
            int count = GetInt(accessor, "count", -1);
            bool normalized = accessor["normalized"] != null && (bool)accessor["normalized"];
            if (count < 0 || count > MaxAccessorCount)
            {
                throw new InvalidDataException("accessor " + index + " has a bad count");
            }

            int componentSize = ComponentSize(componentType);
            int elementSize = componentSize * components;
            double[] values = new double[count * components];

            int viewIndex = GetInt(accessor, "bufferView", -1);
            if (viewIndex >= 0)
            {
                ReadElements(file, viewIndex, GetInt(accessor, "byteOffset", 0), count, components, componentType, normalized, values);
            }

            JToken sparse = accessor["sparse"];
            if (sparse != null)
            {
                int sparseCount = GetInt(sparse, "count", -1);
                JToken sparseIndices = sparse["indices"];
                JToken sparseValues = sparse["values"];
                if (sparseCount < 0 || sparseCount > count || sparseIndices == null || sparseValues == null)
                {
                    throw new InvalidDataException("accessor " + index + " has bad sparse data");
                }
                double[] idx = new double[sparseCount];
                ReadElements(file, GetInt(sparseIndices, "bufferView", -1), GetInt(sparseIndices, "byteOffset", 0), sparseCount, 1,
                    GetInt(sparseIndices, "componentType", -1), false, idx);
                double[] sub = new double[sparseCount * components];
                ReadElements(file, GetInt(sparseValues, "bufferView", -1), GetInt(sparseValues, "byteOffset", 0), sparseCount, components,
                    componentType, normalized, sub);
                for (int i = 0; i < sparseCount; i++)
                {
                    long target = (long)idx[i];
                    if (target < 0 || target >= count)
                    {
                        throw new InvalidDataException("accessor " + index + " has a sparse index out of range");
                    }
                    Array.Copy(sub, i * components, values, target * components, components);
                }
            }
            return values;
        }

        private static void ReadElements(GlbFile file, int viewIndex, int byteOffset, int count, int components, int componentType,
            bool normalized, double[] output)
        {
            if (viewIndex < 0 || viewIndex >= file.Views.Length)
            {
                throw new InvalidDataException("bufferView index " + viewIndex + " out of range");
            }
            BufferView view = file.Views[viewIndex];
            byte[] data = file.Buffers[view.Buffer];
            int componentSize = ComponentSize(componentType);
            int elementSize = componentSize * components;
            int stride = view.Stride > 0 ? view.Stride : elementSize;
            if (byteOffset < 0 || stride < elementSize)
            {
                throw new InvalidDataException("accessor layout does not fit its bufferView");
            }
            if (count == 0)
            {
                return;
            }
            long last = (long)byteOffset + (long)stride * (count - 1) + elementSize;
            if (last > view.Length)
            {
                throw new InvalidDataException("accessor reads past the end of its bufferView");
            }
            for (int i = 0; i < count; i++)
            {
                int at = view.Offset + byteOffset + stride * i;
                for (int c = 0; c < components; c++)
                {
                    output[i * components + c] = ReadComponent(data, at + c * componentSize, componentType, normalized);
                }
            }
        }

        // ------------------------------------------------------------------------------------------
        // Scene building

        private static void BuildScene(GlbFile file, GameObject root)
        {
            int nodeCount = file.Nodes.Count;
            List<int> roots = new List<int>();
            JArray scenes = file.Json["scenes"] as JArray;
            if (scenes != null && scenes.Count > 0)
            {
                int sceneIndex = GetInt(file.Json, "scene", 0);
                if (sceneIndex < 0 || sceneIndex >= scenes.Count)
                {
                    throw new InvalidDataException("default scene index out of range");
                }
                foreach (int n in GetIntArray(scenes[sceneIndex], "nodes"))
                {
                    if (n < 0 || n >= nodeCount)
                    {
                        throw new InvalidDataException("scene node index out of range");
                    }
                    roots.Add(n);
                }
            }
            else
            {
                // No scene: every node without a parent is a root.
                bool[] isChild = new bool[nodeCount];
                for (int i = 0; i < nodeCount; i++)
                {
                    foreach (int child in GetIntArray(file.Nodes[i], "children"))
                    {
                        isChild[child] = true;
                    }
                }
                for (int i = 0; i < nodeCount; i++)
                {
                    if (!isChild[i])
                    {
                        roots.Add(i);
                    }
                }
            }

            // One GameObject per node in the scene, with its local transform, parented as in the file.
            Transform[] transforms = new Transform[nodeCount];
            List<int> created = new List<int>();
            Stack<KeyValuePair<int, Transform>> pending = new Stack<KeyValuePair<int, Transform>>();
            for (int i = roots.Count - 1; i >= 0; i--)
            {
                pending.Push(new KeyValuePair<int, Transform>(roots[i], root.transform));
            }
            while (pending.Count > 0)
            {
                KeyValuePair<int, Transform> item = pending.Pop();
                int index = item.Key;
                if (transforms[index] != null)
                {
                    continue;
                }
                JToken node = file.Nodes[index];
                string name = (string)node["name"];
                GameObject go = new GameObject(string.IsNullOrEmpty(name) ? "node" + index : name);
                Transform t = go.transform;
                t.SetParent(item.Value, false);
                ApplyLocalTransform(node, t);
                transforms[index] = t;
                created.Add(index);

                int[] children = GetIntArray(node, "children");
                for (int c = children.Length - 1; c >= 0; c--)
                {
                    pending.Push(new KeyValuePair<int, Transform>(children[c], t));
                }
            }

            // Renderers once every Transform exists, so skins can find their bones.
            foreach (int index in created)
            {
                JToken node = file.Nodes[index];
                int meshIndex = GetInt(node, "mesh", -1);
                if (meshIndex < 0)
                {
                    continue;
                }
                if (meshIndex >= file.Meshes.Count)
                {
                    throw new InvalidDataException("node " + index + " has a mesh index out of range");
                }
                int skinIndex = GetInt(node, "skin", -1);
                if (skinIndex >= file.Skins.Count)
                {
                    throw new InvalidDataException("node " + index + " has a skin index out of range");
                }
                AttachMesh(file, transforms[index].gameObject, transforms, meshIndex, skinIndex);
            }
        }

        private static void ApplyLocalTransform(JToken node, Transform t)
        {
            double[] matrix = GetDoubleArray(node, "matrix");
            if (matrix != null && matrix.Length == 16)
            {
                // Column-major; mirror across X on both sides (S·M·S with S = diag(-1,1,1,1)).
                double[] m = MirrorMatrix(matrix);
                Vector3 translation = new Vector3((float)m[12], (float)m[13], (float)m[14]);
                double sx = Math.Sqrt(m[0] * m[0] + m[1] * m[1] + m[2] * m[2]);
                double sy = Math.Sqrt(m[4] * m[4] + m[5] * m[5] + m[6] * m[6]);
                double sz = Math.Sqrt(m[8] * m[8] + m[9] * m[9] + m[10] * m[10]);
                double det = m[0] * (m[5] * m[10] - m[9] * m[6]) - m[4] * (m[1] * m[10] - m[9] * m[2]) + m[8] * (m[1] * m[6] - m[5] * m[2]);
                if (det < 0)
                {
                    sx = -sx;
                }
                t.localPosition = translation;
                t.localRotation = RotationFromMatrix(m, sx, sy, sz);
                t.localScale = new Vector3((float)sx, (float)sy, (float)sz);
                return;
            }

            double[] translationValues = GetDoubleArray(node, "translation");
            if (translationValues != null && translationValues.Length == 3)
            {
                t.localPosition = new Vector3(-(float)translationValues[0], (float)translationValues[1], (float)translationValues[2]);
            }
            double[] rotation = GetDoubleArray(node, "rotation");
            if (rotation != null && rotation.Length == 4)
            {
                t.localRotation = NormalizedQuaternion(rotation[0], -rotation[1], -rotation[2], rotation[3]);
            }
            double[] scale = GetDoubleArray(node, "scale");
            if (scale != null && scale.Length == 3)
            {
                t.localScale = new Vector3((float)scale[0], (float)scale[1], (float)scale[2]);
            }
        }

        // S·M·S for column-major M and S = diag(-1,1,1,1): negate every element in exactly one of row 0 and column 0.
        private static double[] MirrorMatrix(double[] m)
        {
            double[] r = (double[])m.Clone();
            for (int col = 0; col < 4; col++)
            {
                for (int row = 0; row < 4; row++)
                {
                    if ((row == 0) != (col == 0))
                    {
                        r[col * 4 + row] = -r[col * 4 + row];
                    }
                }
            }
            return r;
        }

        private static Quaternion RotationFromMatrix(double[] m, double sx, double sy, double sz)
        {
            if (sx == 0 || sy == 0 || sz == 0)
            {
                return new Quaternion(0f, 0f, 0f, 1f);
            }
            // Rotation part, element (row, col) = m[col * 4 + row] / scale[col].
            double m00 = m[0] / sx, m10 = m[1] / sx, m20 = m[2] / sx;
            double m01 = m[4] / sy, m11 = m[5] / sy, m21 = m[6] / sy;
            double m02 = m[8] / sz, m12 = m[9] / sz, m22 = m[10] / sz;
            double trace = m00 + m11 + m22;
            double x, y, z, w;
            if (trace > 0)
            {
                double s = Math.Sqrt(trace + 1.0) * 2.0;
                w = 0.25 * s;
                x = (m21 - m12) / s;
                y = (m02 - m20) / s;
                z = (m10 - m01) / s;
            }
            else if (m00 > m11 && m00 > m22)
            {
                double s = Math.Sqrt(1.0 + m00 - m11 - m22) * 2.0;
                w = (m21 - m12) / s;
                x = 0.25 * s;
                y = (m01 + m10) / s;
                z = (m02 + m20) / s;
            }
            else if (m11 > m22)
            {
                double s = Math.Sqrt(1.0 + m11 - m00 - m22) * 2.0;
                w = (m02 - m20) / s;
                x = (m01 + m10) / s;
                y = 0.25 * s;
                z = (m12 + m21) / s;
            }
            else
            {
                double s = Math.Sqrt(1.0 + m22 - m00 - m11) * 2.0;
                w = (m10 - m01) / s;
                x = (m02 + m20) / s;
                y = (m12 + m21) / s;
                z = 0.25 * s;
            }
            return NormalizedQuaternion(x, y, z, w);
        }

        private static Quaternion NormalizedQuaternion(double x, double y, double z, double w)
        {
            double length = Math.Sqrt(x * x + y * y + z * z + w * w);
            if (length < 1e-9 || double.IsNaN(length))
            {
                return new Quaternion(0f, 0f, 0f, 1f);
            }
            return new Quaternion((float)(x / length), (float)(y / length), (float)(z / length), (float)(w / length));
        }

        private static void AttachMesh(GlbFile file, GameObject go, Transform[] transforms, int meshIndex, int skinIndex)
        {
            Mesh mesh = GetMesh(file, meshIndex, skinIndex, out bool skinned);
            if (mesh == null)
            {
                return;
            }

            int[] materialIndices = file.MeshSubmeshMaterials[meshIndex];
            Material[] materials = new Material[materialIndices.Length];
            for (int i = 0; i < materialIndices.Length; i++)
            {
                materials[i] = GetMaterial(file, materialIndices[i]);
            }

            if (skinned)
            {
                JToken skin = file.Skins[skinIndex];
                int[] joints = GetIntArray(skin, "joints");
                Transform[] bones = new Transform[joints.Length];
                HashSet<Transform> jointSet = new HashSet<Transform>();
                for (int i = 0; i < joints.Length; i++)
                {
                    if (joints[i] < 0 || joints[i] >= transforms.Length)
                    {
                        throw new InvalidDataException("skin " + skinIndex + " has a joint index out of range");
                    }
                    bones[i] = transforms[joints[i]];
                    if (bones[i] != null)
                    {
                        jointSet.Add(bones[i]);
                    }
                }

                // The skeleton node when given, else the first joint whose parent is not a joint.
                Transform rootBone = null;
                int skeleton = GetInt(skin, "skeleton", -1);
                if (skeleton >= 0 && skeleton < transforms.Length)
                {
                    rootBone = transforms[skeleton];
                }
                for (int i = 0; rootBone == null && i < bones.Length; i++)
                {
                    if (bones[i] != null && (bones[i].parent == null || !jointSet.Contains(bones[i].parent)))
                    {
                        rootBone = bones[i];
                    }
                }

                SkinnedMeshRenderer smr = go.AddComponent<SkinnedMeshRenderer>();
                smr.sharedMesh = mesh;
                smr.bones = bones;
                smr.rootBone = rootBone != null ? rootBone : go.transform;
                smr.sharedMaterials = materials;
            }
            else
            {
                MeshFilter filter = go.AddComponent<MeshFilter>();
                filter.sharedMesh = mesh;
                MeshRenderer renderer = go.AddComponent<MeshRenderer>();
                renderer.sharedMaterials = materials;
            }
        }

        // ------------------------------------------------------------------------------------------
        // Meshes

        private static Mesh GetMesh(GlbFile file, int meshIndex, int skinIndex, out bool skinned)
        {
            JToken meshJson = file.Meshes[meshIndex];
            JArray primitives = meshJson["primitives"] as JArray ?? new JArray();

            // A skin only counts when the primitives carry joints and weights.
            skinned = false;
            if (skinIndex >= 0)
            {
                foreach (JToken primitive in primitives)
                {
                    JToken attributes = primitive["attributes"];
                    if (attributes?["JOINTS_0"] != null && attributes["WEIGHTS_0"] != null)
                    {
                        skinned = true;
                        break;
                    }
                }
            }

            string key = meshIndex + ":" + (skinned ? skinIndex : -1);
            if (file.MeshCache.TryGetValue(key, out Mesh cached) && cached != null)
            {
                return cached;
            }

            List<Vector3> positions = new List<Vector3>();
            List<Vector3> normals = new List<Vector3>();
            List<Vector2> uvs = new List<Vector2>();
            List<BoneWeight> weights = new List<BoneWeight>();
            List<int[]> submeshes = new List<int[]>();
            List<int> submeshMaterials = new List<int>();
            bool anyNormals = false;
            bool allNormals = true;
            bool anyUv = false;

            foreach (JToken primitive in primitives)
            {
                int mode = GetInt(primitive, "mode", 4);
                if (mode != 4 && mode != 5 && mode != 6)
                {
                    // Points and lines are not drawn.
                    continue;
                }
                JToken attributes = primitive["attributes"];
                int positionAccessor = GetInt(attributes, "POSITION", -1);
                if (positionAccessor < 0)
                {
                    continue;
                }
                if (primitive["extensions"]?["KHR_draco_mesh_compression"] != null
                    && file.Accessors.Count > positionAccessor && file.Accessors[positionAccessor]["bufferView"] == null)
                {
                    // Draco-only data cannot be decoded here.
                    continue;
                }

                double[] pos = ReadAccessor(file, positionAccessor, out int posComponents);
                if (posComponents != 3)
                {
                    throw new InvalidDataException("POSITION must be VEC3");
                }
                int vertexCount = pos.Length / 3;
                int baseVertex = positions.Count;
                for (int i = 0; i < vertexCount; i++)
                {
                    positions.Add(new Vector3(-(float)pos[i * 3], (float)pos[i * 3 + 1], (float)pos[i * 3 + 2]));
                }

                int normalAccessor = GetInt(attributes, "NORMAL", -1);
                int normalComponents = 0;
                double[] nrm = normalAccessor >= 0 ? ReadAccessor(file, normalAccessor, out normalComponents) : null;
                if (nrm != null && normalComponents == 3 && nrm.Length == vertexCount * 3)
                {
                    anyNormals = true;
                    for (int i = 0; i < vertexCount; i++)
                    {
                        normals.Add(new Vector3(-(float)nrm[i * 3], (float)nrm[i * 3 + 1], (float)nrm[i * 3 + 2]));
                    }
                }
                else
                {
                    allNormals = false;
                    for (int i = 0; i < vertexCount; i++)
                    {
                        normals.Add(new Vector3(0f, 1f, 0f));
                    }
                }

                int uvAccessor = GetInt(attributes, "TEXCOORD_0", -1);
                double[] uv = uvAccessor >= 0 ? ReadAccessor(file, uvAccessor, out int uvComponents) : null;
                bool haveUv = uv != null && uv.Length == vertexCount * 2;
                anyUv |= haveUv;
                for (int i = 0; i < vertexCount; i++)
                {
                    // glTF's UV origin is the top-left corner, Unity's the bottom-left.
                    uvs.Add(haveUv ? new Vector2((float)uv[i * 2], 1f - (float)uv[i * 2 + 1]) : new Vector2(0f, 0f));
                }

                if (skinned)
                {
                    int jointAccessor = GetInt(attributes, "JOINTS_0", -1);
                    int weightAccessor = GetInt(attributes, "WEIGHTS_0", -1);
                    double[] j = jointAccessor >= 0 ? ReadAccessor(file, jointAccessor, out int jointComponents) : null;
                    double[] w = weightAccessor >= 0 ? ReadAccessor(file, weightAccessor, out int weightComponents) : null;
                    bool haveWeights = j != null && w != null && j.Length == vertexCount * 4 && w.Length == vertexCount * 4;
                    int jointCount = GetIntArray(file.Skins[skinIndex], "joints").Length;
                    for (int i = 0; haveWeights && i < j.Length; i++)
                    {
                        if (j[i] < 0 || j[i] >= jointCount)
                        {
                            throw new InvalidDataException("JOINTS_0 refers to a joint the skin does not have");
                        }
                    }
                    for (int i = 0; i < vertexCount; i++)
                    {
                        weights.Add(haveWeights ? MakeBoneWeight(j, w, i * 4) : MakeBoneWeight(null, null, 0));
                    }
                }

                int[] indices;
                int indexAccessor = GetInt(primitive, "indices", -1);
                if (indexAccessor >= 0)
                {
                    double[] raw = ReadAccessor(file, indexAccessor, out int indexComponents);
                    indices = new int[raw.Length];
                    for (int i = 0; i < raw.Length; i++)
                    {
                        if (raw[i] < 0 || raw[i] >= vertexCount)
                        {
                            throw new InvalidDataException("vertex index out of range");
                        }
                        indices[i] = (int)raw[i];
                    }
                }
                else
                {
                    indices = new int[vertexCount];
                    for (int i = 0; i < vertexCount; i++)
                    {
                        indices[i] = i;
                    }
                }

                int[] triangles = Triangulate(indices, mode, baseVertex);
                if (triangles.Length == 0)
                {
                    continue;
                }
                submeshes.Add(triangles);
                submeshMaterials.Add(GetInt(primitive, "material", -1));
            }

            if (submeshes.Count == 0)
            {
                file.MeshSubmeshMaterials[meshIndex] = new int[0];
                return null;
            }

            Mesh mesh = new Mesh();
            string meshName = (string)meshJson["name"];
            mesh.name = string.IsNullOrEmpty(meshName) ? "mesh" + meshIndex : meshName;
            if (positions.Count > 65535)
            {
                mesh.indexFormat = IndexFormat.UInt32;
            }
            mesh.vertices = positions.ToArray();
            if (anyNormals)
            {
                mesh.normals = normals.ToArray();
            }
            if (anyUv)
            {
                mesh.uv = uvs.ToArray();
            }
            mesh.subMeshCount = submeshes.Count;
            for (int i = 0; i < submeshes.Count; i++)
            {
                mesh.SetTriangles(submeshes[i], i);
            }
            if (!allNormals)
            {
                mesh.RecalculateNormals();
            }
            if (skinned)
            {
                mesh.boneWeights = weights.ToArray();
                mesh.bindposes = ReadBindPoses(file, skinIndex);
            }
            mesh.RecalculateBounds();

            file.MeshCache[key] = mesh;
            file.MeshSubmeshMaterials[meshIndex] = submeshMaterials.ToArray();
            return mesh;
        }

        // Triangle lists, strips and fans become lists, with the winding flipped for the mirrored X axis.
        private static int[] Triangulate(int[] indices, int mode, int baseVertex)
        {
            List<int> result = new List<int>();
            if (mode == 4)
            {
                for (int i = 0; i + 2 < indices.Length; i += 3)
                {
                    AddTriangle(result, indices[i], indices[i + 1], indices[i + 2], baseVertex);
                }
            }
            else if (mode == 5)
            {
                for (int i = 0; i + 2 < indices.Length; i++)
                {
                    if ((i & 1) == 0)
                    {
                        AddTriangle(result, indices[i], indices[i + 1], indices[i + 2], baseVertex);
                    }
                    else
                    {
                        AddTriangle(result, indices[i + 1], indices[i], indices[i + 2], baseVertex);
                    }
                }
            }
            else
            {
                for (int i = 1; i + 1 < indices.Length; i++)
                {
                    AddTriangle(result, indices[0], indices[i], indices[i + 1], baseVertex);
                }
            }
            return result.ToArray();
        }

        private static void AddTriangle(List<int> result, int a, int b, int c, int baseVertex)
        {
            result.Add(a + baseVertex);
            result.Add(c + baseVertex);
            result.Add(b + baseVertex);
        }

        // The four joint influences, strongest first, with weights summing to 1.
        private static BoneWeight MakeBoneWeight(double[] joints, double[] weights, int at)
        {
            int[] j = new int[4];
            double[] w = new double[4];
            if (joints != null)
            {
                for (int i = 0; i < 4; i++)
                {
                    j[i] = (int)joints[at + i];
                    w[i] = Math.Max(0.0, weights[at + i]);
                }
            }
            Array.Sort(w, j);
            Array.Reverse(w);
            Array.Reverse(j);
            double sum = w[0] + w[1] + w[2] + w[3];
            if (sum <= 0)
            {
                w[0] = 1;
                w[1] = w[2] = w[3] = 0;
                sum = 1;
            }
            BoneWeight bw = new BoneWeight();
            bw.boneIndex0 = j[0];
            bw.boneIndex1 = j[1];
            bw.boneIndex2 = j[2];
            bw.boneIndex3 = j[3];
            bw.weight0 = (float)(w[0] / sum);
            bw.weight1 = (float)(w[1] / sum);
            bw.weight2 = (float)(w[2] / sum);
            bw.weight3 = (float)(w[3] / sum);
            return bw;
        }

        private static Matrix4x4[] ReadBindPoses(GlbFile file, int skinIndex)
        {
            JToken skin = file.Skins[skinIndex];
            int jointCount = GetIntArray(skin, "joints").Length;
            Matrix4x4[] bindposes = new Matrix4x4[jointCount];
            int accessor = GetInt(skin, "inverseBindMatrices", -1);
            double[] values = accessor >= 0 ? ReadAccessor(file, accessor, out int components) : null;
            if (values != null && values.Length < jointCount * 16)
            {
                throw new InvalidDataException("skin " + skinIndex + " has too few inverseBindMatrices");
            }
            for (int i = 0; i < jointCount; i++)
            {
                double[] m = new double[16];
                if (values != null)
                {
                    Array.Copy(values, i * 16, m, 0, 16);
                    m = MirrorMatrix(m);
                }
                else
                {
                    m[0] = m[5] = m[10] = m[15] = 1;
                }
                bindposes[i] = new Matrix4x4(
                    new Vector4((float)m[0], (float)m[1], (float)m[2], (float)m[3]),
                    new Vector4((float)m[4], (float)m[5], (float)m[6], (float)m[7]),
                    new Vector4((float)m[8], (float)m[9], (float)m[10], (float)m[11]),
                    new Vector4((float)m[12], (float)m[13], (float)m[14], (float)m[15]));
            }
            return bindposes;
        }

        // ------------------------------------------------------------------------------------------
        // Materials and textures

        private static Material GetMaterial(GlbFile file, int materialIndex)
        {
            if (materialIndex >= file.Materials.Count)
            {
                throw new InvalidDataException("material index out of range");
            }
            if (file.MaterialCache.TryGetValue(materialIndex, out Material cached) && cached != null)
            {
                return cached;
            }

            Shader shader = FindValidShader();
            if (shader == null)
            {
                // No usable shader: leave the slot empty rather than build a pink material.
                return null;
            }

            Material material = new Material(shader);
            JToken json = materialIndex >= 0 ? file.Materials[materialIndex] : null;
            string name = json != null ? (string)json["name"] : null;
            material.name = string.IsNullOrEmpty(name) ? (materialIndex >= 0 ? "material" + materialIndex : "default") : name;

            JToken pbr = json?["pbrMetallicRoughness"];
            double[] factor = GetDoubleArray(pbr, "baseColorFactor");
            Color color = factor != null && factor.Length == 4
                ? new Color((float)factor[0], (float)factor[1], (float)factor[2], (float)factor[3])
                : new Color(1f, 1f, 1f, 1f);
            if (material.HasProperty("_Color"))
            {
                material.SetColor("_Color", color);
            }
            if (material.HasProperty("_BaseColor"))
            {
                material.SetColor("_BaseColor", color);
            }

            int textureIndex = GetInt(pbr?["baseColorTexture"], "index", -1);
            Texture2D texture = textureIndex >= 0 ? GetTexture(file, textureIndex) : null;
            if (texture != null)
            {
                if (material.HasProperty("_MainTex"))
                {
                    material.mainTexture = texture;
                }
                if (material.HasProperty("_BaseMap"))
                {
                    material.SetTexture("_BaseMap", texture);
                }
            }

            // glTF defaults: fully metallic, fully rough.
            double metallic = GetDouble(pbr, "metallicFactor", 1.0);
            double roughness = GetDouble(pbr, "roughnessFactor", 1.0);
            if (material.HasProperty("_Metallic"))
            {
                material.SetFloat("_Metallic", (float)metallic);
            }
            if (material.HasProperty("_Glossiness"))
            {
                material.SetFloat("_Glossiness", (float)(1.0 - roughness));
            }

            double[] emissive = GetDoubleArray(json, "emissiveFactor");
            if (emissive != null && emissive.Length == 3 && material.HasProperty("_EmissionColor"))
            {
                material.SetColor("_EmissionColor", new Color((float)emissive[0], (float)emissive[1], (float)emissive[2], 1f));
            }
            if ((string)json?["alphaMode"] == "MASK" && material.HasProperty("_Cutoff"))
            {
                material.SetFloat("_Cutoff", (float)GetDouble(json, "alphaCutoff", 0.5));
            }
            // Valheim's _Hue, _Saturation and _Value keep the shader's own defaults, which leave the colour unchanged.

            file.MaterialCache[materialIndex] = material;
            return material;
        }

        private static Texture2D GetTexture(GlbFile file, int textureIndex)
        {
            if (file.TextureCache.TryGetValue(textureIndex, out Texture2D cached) && cached != null)
            {
                return cached;
            }
            JArray textures = file.Json["textures"] as JArray;
            JArray images = file.Json["images"] as JArray;
            if (textures == null || images == null || textureIndex >= textures.Count)
            {
                return null;
            }
            int imageIndex = GetInt(textures[textureIndex], "source", -1);
            if (imageIndex < 0 || imageIndex >= images.Count)
            {
                return null;
            }

            JToken image = images[imageIndex];
            byte[] bytes;
            int viewIndex = GetInt(image, "bufferView", -1);
            string uri = (string)image["uri"];
            if (viewIndex >= 0 && viewIndex < file.Views.Length)
            {
                BufferView view = file.Views[viewIndex];
                bytes = new byte[view.Length];
                Buffer.BlockCopy(file.Buffers[view.Buffer], view.Offset, bytes, 0, view.Length);
            }
            else if (uri != null)
            {
                bytes = LoadUri(uri, file.Directory);
            }
            else
            {
                return null;
            }
            if (bytes == null || bytes.Length == 0)
            {
                return null;
            }

            Texture2D texture = new Texture2D(2, 2, TextureFormat.RGBA32, true);
            if (!ImageConversion.LoadImage(texture, bytes))
            {
                UnityEngine.Object.Destroy(texture);
                return null;
            }
            string name = (string)image["name"];
            texture.name = string.IsNullOrEmpty(name) ? "image" + imageIndex : name;
            file.TextureCache[textureIndex] = texture;
            return texture;
        }

        // ------------------------------------------------------------------------------------------
        // Small readers

        private static uint ReadU32(byte[] bytes, int offset)
        {
            return BitConverter.ToUInt32(bytes, offset);
        }

        private static int GetInt(JToken token, string property, int fallback)
        {
            JToken value = token?[property];
            if (value == null || (value.Type != JTokenType.Integer && value.Type != JTokenType.Float))
            {
                return fallback;
            }
            double d = (double)value;
            if (d < int.MinValue || d > int.MaxValue)
            {
                throw new InvalidDataException(property + " is out of range");
            }
            return (int)d;
        }

        private static double GetDouble(JToken token, string property, double fallback)
        {
            JToken value = token?[property];
            if (value == null || (value.Type != JTokenType.Integer && value.Type != JTokenType.Float))
            {
                return fallback;
            }
            return (double)value;
        }

        private static int[] GetIntArray(JToken token, string property)
        {
            JArray array = token?[property] as JArray;
            if (array == null)
            {
                return new int[0];
            }
            int[] result = new int[array.Count];
            for (int i = 0; i < array.Count; i++)
            {
                if (array[i].Type != JTokenType.Integer)
                {
                    throw new InvalidDataException(property + " must hold integers");
                }
                result[i] = (int)array[i];
            }
            return result;
        }

        private static double[] GetDoubleArray(JToken token, string property)
        {
            JArray array = token?[property] as JArray;
            if (array == null)
            {
                return null;
            }
            double[] result = new double[array.Count];
            for (int i = 0; i < array.Count; i++)
            {
                if (array[i].Type != JTokenType.Integer && array[i].Type != JTokenType.Float)
                {
                    throw new InvalidDataException(property + " must hold numbers");
                }
                result[i] = (double)array[i];
            }
            return result;
        }
    }
}
