/*
 * Turns the bytes of a binary glTF file into a Unity GameObject hierarchy. LoadGlb parses each
 * file once per full path into a cached GlbFile that holds the JSON arrays and the BIN chunk.
 * BuildScene then creates a Transform for every node of the default scene before it attaches any
 * renderer, so a skin can look up its bone Transforms by node index. GetMesh, GetMaterial and
 * GetTexture read data through ReadAccessor and store what they build in the GlbFile's
 * dictionaries, so later loads of the same file share those assets while still getting new
 * GameObjects. Positions, normals, node transforms and bind poses get the same X mirroring, which
 * keeps meshes and skeletons in agreement.
 */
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

        /// <summary>
        /// Keyed by full path. It holds parsed files together with the meshes, materials and
        /// textures built from them, so a second load of a path skips both reading the file and
        /// rebuilding those assets.
        /// </summary>
        private static readonly Dictionary<string, GlbFile> s_cache = new Dictionary<string, GlbFile>();

        /// <summary>
        /// Loads a .glb file into a new, inactive GameObject tree and returns its root, or null when the
        /// file is missing, unreadable or not a valid glTF 2.0 binary. Never throws.
        /// </summary>
        public static GameObject LoadGlb(string path)
        {
            // Declared outside the try so the catch can destroy a half-built tree.
            GameObject root = null;
            try
            {
                if (string.IsNullOrEmpty(path) || !File.Exists(path))
                {
                    return null;
                }

                // The full path is the key, so a relative and an absolute spelling of the same
                // file share one cache entry.
                string fullPath = Path.GetFullPath(path);
                if (!s_cache.TryGetValue(fullPath, out GlbFile file))
                {
                    // Parse throws on a bad header before the assignment below, so a file that
                    // fails to parse is never cached and is read again on the next call.
                    file = Parse(File.ReadAllBytes(fullPath));
                    s_cache[fullPath] = file;
                }

                root = new GameObject(Path.GetFileNameWithoutExtension(path));
                // Deactivated before any child or renderer is added, so the tree stays inactive
                // until the caller activates it.
                root.SetActive(false);
                // If building fails, the parsed file stays in the cache, but the partial tree is
                // destroyed in the catch below.
                BuildScene(file, root);
                return root;
            }
            catch (Exception ex)
            {
                // A malformed file fails somewhere in the reading below; any failure means "bad file".
                TransporterPlugin.Log?.LogWarning($"Transporter: could not load GLB '{path}': {ex.Message}");
                if (root != null)
                {
                    // Destroying the root also destroys every node GameObject already parented
                    // under it.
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
            // The first acceptable entry wins, so the order of s_shaderPreference sets the
            // priority. This runs again for each material that is not yet cached.
            for (int i = 0; i < s_shaderPreference.Length; i++)
            {
                Shader shader = Shader.Find(s_shaderPreference[i]);
                // Shader.Find returns null for an unknown name. The name checks also turn away the
                // error shader that Unity can hand back in place of a broken one.
                if (shader != null && !string.IsNullOrEmpty(shader.name) && !shader.name.StartsWith("Hidden/"))
                {
                    return shader;
                }
            }
            return null;
        }

        // ------------------------------------------------------------------------------------------
        // File parsing

        /// <summary>A parsed GLB file: its JSON, BIN chunk, and the Unity assets built from it so far.</summary>
        private sealed class GlbFile
        {
            /// <summary>
            /// The whole JSON document. GetTexture reads its "textures" and "images" arrays
            /// straight from it.
            /// </summary>
            public JObject Json;
            /// <summary>
            /// The BIN chunk's data, or null when the file has none. Every bufferView offset is
            /// read from this one array.
            /// </summary>
            public byte[] Bin;
            /// <summary>
            /// The arrays below fall back to empty JArrays when the JSON omits them, so loops over
            /// them simply run zero times.
            /// </summary>
            public JArray Views;
            public JArray Nodes;
            public JArray Meshes;
            public JArray Skins;
            public JArray Accessors;
            public JArray Materials;
            /// <summary>
            /// Keys are "mesh:skin" strings, because the same glTF mesh needs a separate Unity Mesh
            /// when it is skinned.
            /// </summary>
            public readonly Dictionary<string, Mesh> MeshCache = new Dictionary<string, Mesh>();
            /// <summary>
            /// Keyed by glTF material index. The key -1 holds the default material used by
            /// primitives that name no material.
            /// </summary>
            public readonly Dictionary<int, Material> MaterialCache = new Dictionary<int, Material>();
            public readonly Dictionary<int, Texture2D> TextureCache = new Dictionary<int, Texture2D>();
            /// <summary>
            /// For each mesh index, the material index of each submesh in submesh order. GetMesh
            /// fills it and AttachMesh reads it.
            /// </summary>
            public readonly Dictionary<int, int[]> MeshSubmeshMaterials = new Dictionary<int, int[]>();
        }

        // A 12-byte header (magic, version 2, length), a JSON chunk, then the BIN chunk that holds the one buffer.
        private static GlbFile Parse(byte[] bytes)
        {
            // The header holds the magic at byte 0, the version at 4 and the total length at 8,
            // which is not read. The first chunk's length is at 12, its type at 16 and its data at
            // 20.
            if (ReadU32(bytes, 0) != GlbMagic || ReadU32(bytes, 4) != 2 || ReadU32(bytes, 16) != ChunkJson)
            {
                throw new InvalidDataException("not a glTF 2.0 binary");
            }
            int jsonLength = (int)ReadU32(bytes, 12);
            // The JSON chunk may end with space padding, which the JSON parser skips as
            // whitespace.
            JObject json = JObject.Parse(Encoding.UTF8.GetString(bytes, 20, jsonLength));

            // Chunk lengths include their padding, so the BIN chunk starts right after the JSON.
            byte[] bin = null;
            // Example: a JSON length of 1000 puts the BIN chunk header at byte 1020: its length at
            // 1020, its type at 1024 and its data from 1028.
            int binAt = 20 + jsonLength;
            // Without enough bytes or without the BIN type, bin stays null. Any accessor read then
            // fails, and LoadGlb catches that as a bad file.
            if (binAt + 8 <= bytes.Length && ReadU32(bytes, binAt + 4) == ChunkBin)
            {
                bin = new byte[ReadU32(bytes, binAt)];
                Buffer.BlockCopy(bytes, binAt + 8, bin, 0, bin.Length);
            }

            // Compressed or quantized data (Draco, meshopt, ...) comes as a required extension.
            if (json["extensionsRequired"] is JArray required && required.Count > 0)
            {
                // Any required extension rejects the file. Only the first one is named in the
                // message.
                throw new InvalidDataException("required extension not supported: " + (string)required[0]);
            }
            // Accessors never look at a buffer index and always read file.Bin, so a buffer that
            // points to an outside file cannot be honoured.
            foreach (JToken buffer in json["buffers"] as JArray ?? new JArray())
            {
                if (buffer["uri"] != null)
                {
                    throw new InvalidDataException("external buffers are not supported");
                }
            }

            GlbFile file = new GlbFile();
            file.Json = json;
            file.Bin = bin;
            file.Views = json["bufferViews"] as JArray ?? new JArray();
            file.Nodes = json["nodes"] as JArray ?? new JArray();
            file.Meshes = json["meshes"] as JArray ?? new JArray();
            file.Skins = json["skins"] as JArray ?? new JArray();
            file.Accessors = json["accessors"] as JArray ?? new JArray();
            file.Materials = json["materials"] as JArray ?? new JArray();
            return file;
        }

        // ------------------------------------------------------------------------------------------
        // Accessors

        private static int ComponentCount(string type)
        {
            // These are the element shapes that ReadAccessor supports. MAT4 is what a skin's
            // inverseBindMatrices use.
            switch (type)
            {
                case "SCALAR": return 1;
                case "VEC2": return 2;
                case "VEC3": return 3;
                case "VEC4": return 4;
                case "MAT4": return 16;
                default: throw new InvalidDataException("unsupported accessor type " + type);
            }
        }

        /// <summary>
        /// The byte size of one component. Together with ComponentCount it gives the default stride
        /// of a tightly packed element.
        /// </summary>
        private static int ComponentSize(int componentType)
        {
            switch (componentType)
            {
                case 5121: return 1;
                case 5123: return 2;
                case 5125: case 5126: return 4;
                default: throw new InvalidDataException("unsupported accessor componentType " + componentType);
            }
        }

        /// <summary>
        /// Returns every component type as a double. Only the one-byte and two-byte integer types
        /// are scaled to 0..1 when the accessor says normalized.
        /// </summary>
        private static double ReadComponent(byte[] data, int offset, int componentType, bool normalized)
        {
            switch (componentType)
            {
                case 5121:
                    // Normalized example: a byte of 128 becomes about 0.502.
                    return normalized ? data[offset] / 255.0 : data[offset];
                case 5123:
                {
                    ushort v = BitConverter.ToUInt16(data, offset);
                    return normalized ? v / 65535.0 : v;
                }
                case 5125:
                    return BitConverter.ToUInt32(data, offset);
                // This branch is reached only for the four-byte float type, because ComponentSize
                // has already rejected every other value.
                default:
                    return BitConverter.ToSingle(data, offset);
            }
        }

        /// <summary>Reads an accessor as doubles (count × components), honouring byte stride and normalized integers.</summary>
        private static double[] ReadAccessor(GlbFile file, int index)
        {
            // Each index here comes straight from the JSON. An index outside its array throws,
            // which makes LoadGlb return null.
            JToken accessor = file.Accessors[index];
            JToken view = file.Views[GetInt(accessor, "bufferView", -1)];
            int componentType = GetInt(accessor, "componentType", -1);
            int components = ComponentCount((string)accessor["type"]);
            int count = GetInt(accessor, "count", 0);
            bool normalized = (bool?)accessor["normalized"] ?? false;

            int componentSize = ComponentSize(componentType);
            // A byteStride on the view means interleaved data. Example: VEC3 floats packed tightly
            // use 12 bytes, but with a stride of 32, element i starts at start + 32·i.
            int stride = GetInt(view, "byteStride", componentSize * components);
            // The view's offset and the accessor's offset add up. Both count from the start of the
            // BIN chunk's data.
            int start = GetInt(view, "byteOffset", 0) + GetInt(accessor, "byteOffset", 0);
            // The output is flat: element i, component c sits at i·components + c, so callers
            // index VEC3 data as i*3, i*3+1, i*3+2.
            double[] values = new double[count * components];
            for (int i = 0; i < count; i++)
            {
                int at = start + stride * i;
                for (int c = 0; c < components; c++)
                {
                    values[i * components + c] = ReadComponent(file.Bin, at + c * componentSize, componentType, normalized);
                }
            }
            return values;
        }

        // ------------------------------------------------------------------------------------------
        // Scene building

        private static void BuildScene(GlbFile file, GameObject root)
        {
            // One GameObject per node in the default scene, with its local transform, parented as in the file.
            Transform[] transforms = new Transform[file.Nodes.Count];
            // Without any scenes no node is created, and the root stays an empty GameObject.
            JArray scenes = file.Json["scenes"] as JArray;
            if (scenes != null && scenes.Count > 0)
            {
                // The "scene" property picks the default scene and falls back to the first one.
                foreach (int n in GetIntArray(scenes[GetInt(file.Json, "scene", 0)], "nodes"))
                {
                    CreateNode(file, n, root.transform, transforms);
                }
            }

            // Renderers once every Transform exists, so skins can find their bones.
            for (int i = 0; i < transforms.Length; i++)
            {
                // Nodes outside the default scene keep a null Transform and are skipped here.
                int meshIndex = GetInt(file.Nodes[i], "mesh", -1);
                if (transforms[i] != null && meshIndex >= 0)
                {
                    // This must run after every CreateNode call, because AttachMesh maps skin
                    // joints to entries of transforms.
                    AttachMesh(file, transforms[i].gameObject, transforms, meshIndex, GetInt(file.Nodes[i], "skin", -1));
                }
            }
        }

        /// <summary>
        /// Builds node index and its subtree depth-first and records each Transform at its node
        /// index.
        /// </summary>
        private static void CreateNode(GlbFile file, int index, Transform parent, Transform[] transforms)
        {
            // Each node is built once, so a node listed twice (or a cycle) cannot recurse forever.
            if (transforms[index] != null)
            {
                return;
            }
            JToken node = file.Nodes[index];
            string name = (string)node["name"];
            // An unnamed node gets "node" plus its index, for example "node7".
            GameObject go = new GameObject(string.IsNullOrEmpty(name) ? "node" + index : name);
            Transform t = go.transform;
            // With worldPositionStays false, the values that ApplyLocalTransform sets next stay
            // relative to the parent.
            t.SetParent(parent, false);
            ApplyLocalTransform(node, t);
            transforms[index] = t;

            foreach (int child in GetIntArray(node, "children"))
            {
                CreateNode(file, child, t, transforms);
            }
        }

        private static void ApplyLocalTransform(JToken node, Transform t)
        {
            // A node has either a matrix or translation/rotation/scale. When a matrix is present
            // the TRS properties are not read.
            double[] matrix = GetDoubleArray(node, "matrix");
            if (matrix != null)
            {
                // Column-major; mirror across X on both sides (S·M·S with S = diag(-1,1,1,1)).
                double[] m = MirrorMatrix(matrix);
                // In column-major order the last column holds the translation, and its X has
                // already been negated by MirrorMatrix.
                Vector3 translation = new Vector3((float)m[12], (float)m[13], (float)m[14]);
                // Each of the first three columns is a rotation axis times its scale, so the
                // column lengths are the scales. Example: a diagonal matrix of 2, 3, 4 gives scale
                // (2, 3, 4).
                double sx = Math.Sqrt(m[0] * m[0] + m[1] * m[1] + m[2] * m[2]);
                double sy = Math.Sqrt(m[4] * m[4] + m[5] * m[5] + m[6] * m[6]);
                double sz = Math.Sqrt(m[8] * m[8] + m[9] * m[9] + m[10] * m[10]);
                // This is the determinant of the upper 3×3 block. A negative value means the
                // matrix also mirrors, which a pure rotation cannot represent.
                double det = m[0] * (m[5] * m[10] - m[9] * m[6]) - m[4] * (m[1] * m[10] - m[9] * m[2]) + m[8] * (m[1] * m[6] - m[5] * m[2]);
                if (det < 0)
                {
                    // The reflection is put into the X scale, which leaves a proper rotation for
                    // RotationFromMatrix to convert.
                    sx = -sx;
                }
                t.localPosition = translation;
                t.localRotation = RotationFromMatrix(m, sx, sy, sz);
                t.localScale = new Vector3((float)sx, (float)sy, (float)sz);
                return;
            }

            double[] translationValues = GetDoubleArray(node, "translation");
            if (translationValues != null)
            {
                // Mirroring across X flips only the X translation. Example: (1, 2, 3) becomes (-1,
                // 2, 3).
                t.localPosition = new Vector3(-(float)translationValues[0], (float)translationValues[1], (float)translationValues[2]);
            }
            double[] rotation = GetDoubleArray(node, "rotation");
            if (rotation != null)
            {
                // Mirroring keeps the turn about X but reverses the turns about Y and Z, so the Y
                // and Z parts of the quaternion change sign while W stays.
                t.localRotation = NormalizedQuaternion(rotation[0], -rotation[1], -rotation[2], rotation[3]);
            }
            double[] scale = GetDoubleArray(node, "scale");
            if (scale != null)
            {
                // A diagonal scale is unchanged by mirroring on both sides, so it is copied as it
                // is. Properties that are absent keep the identity values of a new Transform.
                t.localScale = new Vector3((float)scale[0], (float)scale[1], (float)scale[2]);
            }
        }

        // S·M·S for column-major M and S = diag(-1,1,1,1): negate every element in exactly one of row 0 and column 0.
        private static double[] MirrorMatrix(double[] m)
        {
            // Works on a copy, so the caller's array is left untouched.
            double[] r = (double[])m.Clone();
            for (int col = 0; col < 4; col++)
            {
                for (int row = 0; row < 4; row++)
                {
                    // m00 lies in both row 0 and column 0, so it would be negated twice and is
                    // left alone. Example: index 12, at column 3 and row 0, is negated, which is
                    // translation X.
                    if ((row == 0) != (col == 0))
                    {
                        r[col * 4 + row] = -r[col * 4 + row];
                    }
                }
            }
            return r;
        }

        /// <summary>
        /// Turns the scaled 3×3 block into a rotation by dividing each column by its scale, then
        /// uses the usual matrix-to-quaternion conversion.
        /// </summary>
        private static Quaternion RotationFromMatrix(double[] m, double sx, double sy, double sz)
        {
            // A zero scale would divide by zero, so such a node gets the identity rotation.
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
            // Each branch builds s from the largest of the trace and the diagonal, which keeps s
            // well away from zero. Example: the identity matrix gives trace 3 and s = 4, so w = 1
            // and x = y = z = 0.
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
            // Rounding in the matrix can leave the result slightly off unit length, so it is
            // normalized again.
            return NormalizedQuaternion(x, y, z, w);
        }

        private static Quaternion NormalizedQuaternion(double x, double y, double z, double w)
        {
            double length = Math.Sqrt(x * x + y * y + z * z + w * w);
            // A quaternion of zero length or NaN, from bad input, falls back to identity rather
            // than sending an invalid rotation to Unity.
            if (length < 1e-9 || double.IsNaN(length))
            {
                return new Quaternion(0f, 0f, 0f, 1f);
            }
            return new Quaternion((float)(x / length), (float)(y / length), (float)(z / length), (float)(w / length));
        }

        private static void AttachMesh(GlbFile file, GameObject go, Transform[] transforms, int meshIndex, int skinIndex)
        {
            // GetMesh must come first: it is what fills MeshSubmeshMaterials for this mesh index,
            // which the next lines read.
            Mesh mesh = GetMesh(file, meshIndex, skinIndex);
            if (mesh == null)
            {
                return;
            }

            int[] materialIndices = file.MeshSubmeshMaterials[meshIndex];
            Material[] materials = new Material[materialIndices.Length];
            for (int i = 0; i < materialIndices.Length; i++)
            {
                // One material per submesh, in the same order as the submeshes. A slot is null
                // when no shader could be found.
                materials[i] = GetMaterial(file, materialIndices[i]);
            }

            if (skinIndex >= 0)
            {
                JToken skin = file.Skins[skinIndex];
                int[] joints = GetIntArray(skin, "joints");
                // The bones are in joint order, because the bone indices in each BoneWeight and
                // the order of bindposes both refer to positions in the skin's joints list.
                Transform[] bones = new Transform[joints.Length];
                for (int i = 0; i < joints.Length; i++)
                {
                    // A joint node that lies outside the default scene has no Transform, so its
                    // entry stays null.
                    bones[i] = transforms[joints[i]];
                }

                // The skeleton node when given, else the first joint.
                int skeleton = GetInt(skin, "skeleton", -1);
                Transform rootBone = skeleton >= 0 ? transforms[skeleton] : bones.Length > 0 ? bones[0] : null;

                SkinnedMeshRenderer smr = go.AddComponent<SkinnedMeshRenderer>();
                smr.sharedMesh = mesh;
                smr.bones = bones;
                // With no skeleton and no joints, the node's own Transform serves as the root
                // bone.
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

        // One Mesh per glTF mesh (and skin), its triangle-list primitives as submeshes.
        private static Mesh GetMesh(GlbFile file, int meshIndex, int skinIndex)
        {
            // Example: mesh 3 drawn without a skin is "3:-1", and drawn with skin 0 it is "3:0".
            // These are two separate Mesh objects.
            string key = meshIndex + ":" + skinIndex;
            // Unity objects that have been destroyed compare equal to null, so a destroyed cached
            // mesh is rebuilt here.
            if (file.MeshCache.TryGetValue(key, out Mesh cached) && cached != null)
            {
                return cached;
            }

            JToken meshJson = file.Meshes[meshIndex];
            List<Vector3> positions = new List<Vector3>();
            List<Vector3> normals = new List<Vector3>();
            List<Vector2> uvs = new List<Vector2>();
            List<BoneWeight> weights = new List<BoneWeight>();
            List<int[]> submeshes = new List<int[]>();
            List<int> submeshMaterials = new List<int>();
            bool allNormals = true;
            bool anyUv = false;

            foreach (JToken primitive in meshJson["primitives"] as JArray ?? new JArray())
            {
                // A missing mode counts as 4, the triangle list.
                if (GetInt(primitive, "mode", 4) != 4)
                {
                    // Only triangle lists are read; points, lines, strips and fans are skipped.
                    continue;
                }
                JToken attributes = primitive["attributes"];
                double[] pos = ReadAccessor(file, GetInt(attributes, "POSITION", -1));
                int vertexCount = pos.Length / 3;
                // All primitives share one vertex list. baseVertex moves each primitive's indices
                // past the vertices added before it, so with 100 earlier vertices, index 0 becomes
                // 100.
                int baseVertex = positions.Count;
                for (int i = 0; i < vertexCount; i++)
                {
                    // X is negated to match the mirroring of node transforms.
                    positions.Add(new Vector3(-(float)pos[i * 3], (float)pos[i * 3 + 1], (float)pos[i * 3 + 2]));
                }

                int normalAccessor = GetInt(attributes, "NORMAL", -1);
                if (normalAccessor >= 0)
                {
                    double[] nrm = ReadAccessor(file, normalAccessor);
                    for (int i = 0; i < vertexCount; i++)
                    {
                        normals.Add(new Vector3(-(float)nrm[i * 3], (float)nrm[i * 3 + 1], (float)nrm[i * 3 + 2]));
                    }
                }
                else
                {
                    // When even one primitive has no normals, the normal list no longer lines up
                    // with the vertices, so further down the whole mesh gets calculated normals.
                    allNormals = false;
                }

                int uvAccessor = GetInt(attributes, "TEXCOORD_0", -1);
                double[] uv = uvAccessor >= 0 ? ReadAccessor(file, uvAccessor) : null;
                anyUv |= uv != null;
                for (int i = 0; i < vertexCount; i++)
                {
                    // glTF's UV origin is the top-left corner, Unity's the bottom-left.
                    uvs.Add(uv != null ? new Vector2((float)uv[i * 2], 1f - (float)uv[i * 2 + 1]) : new Vector2(0f, 0f));
                }

                if (skinIndex >= 0)
                {
                    // JOINTS_0 and WEIGHTS_0 are VEC4 accessors, so the four values of vertex i
                    // start at i*4.
                    double[] j = ReadAccessor(file, GetInt(attributes, "JOINTS_0", -1));
                    double[] w = ReadAccessor(file, GetInt(attributes, "WEIGHTS_0", -1));
                    for (int i = 0; i < vertexCount; i++)
                    {
                        weights.Add(MakeBoneWeight(j, w, i * 4));
                    }
                }

                int indexAccessor = GetInt(primitive, "indices", -1);
                double[] indices = indexAccessor >= 0 ? ReadAccessor(file, indexAccessor) : null;
                // Without an index accessor the vertices are taken three at a time in order.
                int indexCount = indices != null ? indices.Length : vertexCount;
                // A trailing partial triangle is dropped. Example: 7 indices give 6 triangle
                // indices.
                int[] triangles = new int[indexCount - indexCount % 3];
                for (int i = 0; i < triangles.Length; i += 3)
                {
                    // Winding flipped (a, c, b) for the mirrored X axis.
                    triangles[i] = baseVertex + (indices != null ? (int)indices[i] : i);
                    // Example: source indices 0, 1, 2 become 0, 2, 1, so faces still point outward
                    // after X is negated.
                    triangles[i + 1] = baseVertex + (indices != null ? (int)indices[i + 2] : i + 2);
                    triangles[i + 2] = baseVertex + (indices != null ? (int)indices[i + 1] : i + 1);
                }
                submeshes.Add(triangles);
                // A primitive without a material records -1, and GetMaterial builds the default
                // white material for it.
                submeshMaterials.Add(GetInt(primitive, "material", -1));
            }

            // This is stored before the early return, so AttachMesh can look up this mesh index
            // even when the mesh has no triangles.
            file.MeshSubmeshMaterials[meshIndex] = submeshMaterials.ToArray();
            if (submeshes.Count == 0)
            {
                // A mesh made only of points, lines, strips or fans produces no Mesh, and the node
                // gets no renderer.
                return null;
            }

            Mesh mesh = new Mesh();
            string meshName = (string)meshJson["name"];
            mesh.name = string.IsNullOrEmpty(meshName) ? "mesh" + meshIndex : meshName;
            if (positions.Count > 65535)
            {
                // The default 16-bit index buffer cannot address more than 65535 vertices.
                mesh.indexFormat = IndexFormat.UInt32;
            }
            // The vertices must be set before SetTriangles, because Unity rejects triangles that
            // point past the current vertex count.
            mesh.vertices = positions.ToArray();
            if (anyUv)
            {
                // Only set when some primitive had UVs, so a mesh with no UVs at all gets no UV
                // channel.
                mesh.uv = uvs.ToArray();
            }
            mesh.subMeshCount = submeshes.Count;
            for (int i = 0; i < submeshes.Count; i++)
            {
                mesh.SetTriangles(submeshes[i], i);
            }
            if (allNormals)
            {
                mesh.normals = normals.ToArray();
            }
            else
            {
                // Calculated from the triangles, so this has to come after SetTriangles.
                mesh.RecalculateNormals();
            }
            if (skinIndex >= 0)
            {
                // The lists hold one entry per vertex, the same count as positions.
                mesh.boneWeights = weights.ToArray();
                mesh.bindposes = ReadBindPoses(file, skinIndex);
            }
            // Run last so the bounds cover every vertex set above.
            mesh.RecalculateBounds();

            file.MeshCache[key] = mesh;
            return mesh;
        }

        // The four joint influences, strongest first, with weights summing to 1.
        private static BoneWeight MakeBoneWeight(double[] joints, double[] weights, int at)
        {
            int[] j = new int[4];
            double[] w = new double[4];
            for (int i = 0; i < 4; i++)
            {
                j[i] = (int)joints[at + i];
                // Negative weights count as zero.
                w[i] = Math.Max(0.0, weights[at + i]);
            }
            // Array.Sort orders the weights ascending and moves each joint together with its
            // weight. Reversing both arrays gives descending order. Example: weights (0.1, 0.6, 0,
            // 0.3) with joints (5, 7, 1, 2) become (0.6, 7), (0.3, 2), (0.1, 5), (0, 1).
            Array.Sort(w, j);
            Array.Reverse(w);
            Array.Reverse(j);
            double sum = w[0] + w[1] + w[2] + w[3];
            // When every weight is zero, the first joint after sorting takes the whole weight, so
            // the vertex still follows a bone.
            if (sum <= 0)
            {
                w[0] = 1;
                sum = 1;
            }
            BoneWeight bw = new BoneWeight();
            bw.boneIndex0 = j[0];
            bw.boneIndex1 = j[1];
            bw.boneIndex2 = j[2];
            bw.boneIndex3 = j[3];
            // Dividing by the sum makes the four weights add up to 1. Example: weights of 1.0 and
            // 1.0 become 0.5 and 0.5.
            bw.weight0 = (float)(w[0] / sum);
            bw.weight1 = (float)(w[1] / sum);
            bw.weight2 = (float)(w[2] / sum);
            bw.weight3 = (float)(w[3] / sum);
            return bw;
        }

        // One bind pose per joint from inverseBindMatrices (identity when the skin has none), mirrored like the nodes.
        private static Matrix4x4[] ReadBindPoses(GlbFile file, int skinIndex)
        {
            JToken skin = file.Skins[skinIndex];
            // One bind pose per joint, in the same order as the bones array built in AttachMesh.
            int jointCount = GetIntArray(skin, "joints").Length;
            int accessor = GetInt(skin, "inverseBindMatrices", -1);
            double[] values = accessor >= 0 ? ReadAccessor(file, accessor) : null;
            Matrix4x4[] bindposes = new Matrix4x4[jointCount];
            for (int i = 0; i < jointCount; i++)
            {
                double[] m = new double[16];
                if (values != null)
                {
                    // Each inverse bind matrix is 16 values in column-major order, starting at
                    // i*16 in the flat accessor.
                    Array.Copy(values, i * 16, m, 0, 16);
                    // Mirrored the same way as node matrices, so the bind pose matches the
                    // mirrored skeleton and mesh.
                    m = MirrorMatrix(m);
                }
                else
                {
                    m[0] = m[5] = m[10] = m[15] = 1;
                }
                // Unity's Matrix4x4 constructor takes columns, so each group of four column-major
                // values becomes one column.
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

        // Base colour factor and texture only; the lamp borrows the shader and its _Hue/_Saturation/_Value,
        // which keep the shader's own defaults (they leave the colour unchanged).
        private static Material GetMaterial(GlbFile file, int materialIndex)
        {
            // Materials are cached by index, -1 included, so every submesh with the same index
            // shares one Material.
            if (file.MaterialCache.TryGetValue(materialIndex, out Material cached) && cached != null)
            {
                return cached;
            }

            Shader shader = FindValidShader();
            // This result is not cached, so a later call looks for a shader again.
            if (shader == null)
            {
                // No usable shader: leave the slot empty rather than build a pink material.
                return null;
            }

            Material material = new Material(shader);
            JToken json = materialIndex >= 0 ? file.Materials[materialIndex] : null;
            string name = json != null ? (string)json["name"] : null;
            // Example names: "material2" for an unnamed material at index 2, and "default" for
            // index -1.
            material.name = string.IsNullOrEmpty(name) ? (materialIndex >= 0 ? "material" + materialIndex : "default") : name;

            JToken pbr = json?["pbrMetallicRoughness"];
            double[] factor = GetDoubleArray(pbr, "baseColorFactor");
            // Some shaders in the preference list have no _Color property, so the colour is set
            // only when the shader offers one. Without a factor it is white.
            if (material.HasProperty("_Color"))
            {
                material.color = factor != null
                    ? new Color((float)factor[0], (float)factor[1], (float)factor[2], (float)factor[3])
                    : Color.white;
            }
            // The texture reference is optional. A missing pbr block or baseColorTexture gives -1,
            // and no texture is loaded.
            int textureIndex = GetInt(pbr?["baseColorTexture"], "index", -1);
            Texture2D texture = textureIndex >= 0 ? GetTexture(file, textureIndex) : null;
            if (texture != null && material.HasProperty("_MainTex"))
            {
                material.mainTexture = texture;
            }

            file.MaterialCache[materialIndex] = material;
            return material;
        }

        // An image embedded in the BIN chunk (PNG or JPEG); an image kept outside the file is left out.
        private static Texture2D GetTexture(GlbFile file, int textureIndex)
        {
            // As with meshes, a destroyed cached texture compares equal to null and is loaded
            // again.
            if (file.TextureCache.TryGetValue(textureIndex, out Texture2D cached) && cached != null)
            {
                return cached;
            }
            // A texture points to an image through "source", and the image holds its bytes in a
            // bufferView.
            int imageIndex = GetInt(file.Json["textures"][textureIndex], "source", -1);
            JToken image = file.Json["images"][imageIndex];
            int viewIndex = GetInt(image, "bufferView", -1);
            // An image given by "uri" rather than a bufferView is not read, and the material keeps
            // no texture.
            if (viewIndex < 0)
            {
                return null;
            }

            JToken view = file.Views[viewIndex];
            byte[] bytes = new byte[GetInt(view, "byteLength", 0)];
            Buffer.BlockCopy(file.Bin, GetInt(view, "byteOffset", 0), bytes, 0, bytes.Length);
            // The 2×2 size is only a starting value. LoadImage resizes the texture to the decoded
            // image. Mipmaps are requested.
            Texture2D texture = new Texture2D(2, 2, TextureFormat.RGBA32, true);
            // If decoding fails, the texture is destroyed and nothing is cached, so a later
            // request tries again.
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
            // BitConverter uses the machine's byte order. The GLB header is little-endian, so
            // these reads are correct on little-endian hosts.
            return BitConverter.ToUInt32(bytes, offset);
        }

        /// <summary>
        /// Returns the fallback when the token or the property is missing. Callers use -1 as
        /// "absent" for index properties.
        /// </summary>
        private static int GetInt(JToken token, string property, int fallback)
        {
            JToken value = token?[property];
            return value != null ? (int)value : fallback;
        }

        private static int[] GetIntArray(JToken token, string property)
        {
            // A missing array comes back empty rather than null, so callers can loop over the
            // result straight away.
            return (token?[property] as JArray)?.ToObject<int[]>() ?? new int[0];
        }

        private static double[] GetDoubleArray(JToken token, string property)
        {
            // Unlike GetIntArray this returns null when the property is missing. Callers test for
            // that to tell an absent value from a given one.
            return (token?[property] as JArray)?.ToObject<double[]>();
        }
    }
}
