/*
 * Builds a buildable wagon piece by cloning a vanilla chest prefab, or a cart prefab if the chest
 * is missing, then reconfiguring its components, swapping its visuals for a loaded GLB model and
 * attaching TransporterVehicle. Registration runs in stages. Initialize hooks Jotunn's
 * vanilla-prefabs event, which tries the clone. Update, called each frame by the plugin, retries
 * the clone about once a second; once ZNetScene and ObjectDB are ready, it adds the piece to the
 * Hammer table, sets its category, cost and icon, and unlocks it for the local player. Static
 * flags mark finished stages so none repeats, and Shutdown clears them and the item cache.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Managers;

namespace Transporter
{
    public static class TransporterPiece
    {
        /// <summary>
        /// Key used for every later PrefabManager lookup of the cloned prefab, so it must match
        /// between registration, content setup and the player unlock.
        /// </summary>
        public const string PrefabName = "ELVOTIA_Transporter";
        /// <summary>
        /// Looked up first in Jotunn's PrefabManager, then in ZNetScene; the fallback below is
        /// tried the same way only when both lookups fail.
        /// </summary>
        private const string BaseSourcePrefab = "piece_chest_wood";
        private const string FallbackSourcePrefab = "piece_cart";
        private const string DisplayName = "The Transporter";
        private const string Description = "An automated steam wagon. It follows you, hauls cargo, and burns coal or wood from its boiler. E opens the hold, Shift+E opens the boiler.";

        /// <summary>
        /// Resolved build-requirement items keyed by prefab name. Entries are re-validated on every
        /// read and cleared by Shutdown.
        /// </summary>
        private static readonly Dictionary<string, ItemDrop> s_cachedRequirementItems = new Dictionary<string, ItemDrop>();

        /// <summary>
        /// Set only after PrefabManager.AddPrefab succeeds, so a thrown exception mid-clone leaves
        /// it false and the next attempt clones again.
        /// </summary>
        private static bool s_prefabRegistered;
        /// <summary>
        /// The next two flags let a later failure in TryRegisterContent retry without adding the
        /// piece or table entry a second time.
        /// </summary>
        private static bool s_pieceManagerAdded;
        private static bool s_pieceTableRegistered;
        /// <summary>
        /// Final stage flag. Once true, TryRegisterContent stops running and
        /// EnsureLocalPlayerKnownPiece is allowed to act.
        /// </summary>
        private static bool s_pieceRegistered;
        /// <summary>
        /// Keeps the missing-source warning to one log line across the repeated attempts, until a
        /// successful registration resets it.
        /// </summary>
        private static bool s_registrationWarningLogged;
        /// <summary>
        /// Countdown in seconds that throttles TryRegisterContent. At zero or below, the next
        /// Update makes an attempt and resets it to one second.
        /// </summary>
        private static float s_registrationTimer;

        /// <summary>
        /// Reflection handles looked up on first use and kept for later calls. Shutdown does not
        /// clear them.
        /// </summary>
        private static System.Reflection.MethodInfo s_addKnownPieceMethod;
        private static System.Reflection.MethodInfo s_updateAvailablePiecesListMethod;

        public static void Initialize()
        {
            // Only subscribes here. No prefab work happens until Jotunn raises the event or the
            // per-frame Update runs.
            PrefabManager.OnVanillaPrefabsAvailable += OnVanillaPrefabsAvailable;
        }

        public static void Shutdown()
        {
            // Resets every stage flag and the timer so a later Initialize and Update run redo the
            // whole registration from the first stage.
            PrefabManager.OnVanillaPrefabsAvailable -= OnVanillaPrefabsAvailable;
            s_cachedRequirementItems.Clear();
            s_prefabRegistered = false;
            s_pieceManagerAdded = false;
            s_pieceTableRegistered = false;
            s_pieceRegistered = false;
            s_registrationWarningLogged = false;
            s_registrationTimer = 0f;
        }

        public static void Update()
        {
            if (!TransporterPlugin.Enabled.Value) return;

            // The second call keeps retrying the unlock on later frames, because the local player
            // may not exist yet on the frame registration finishes.
            TryRegisterContent();
            EnsureLocalPlayerKnownPiece();
        }

        private static void OnVanillaPrefabsAvailable()
        {
            // Zeroing the timer makes the next Update attempt content registration at once instead
            // of waiting out the remaining second.
            s_registrationTimer = 0f;
            TryRegisterPrefab();
        }

        private static void TryRegisterPrefab()
        {
            if (!TransporterPlugin.Enabled.Value || s_prefabRegistered) return;

            try
            {
                // 1. Locate base prefab source
                GameObject sourcePrefab = PrefabManager.Instance.GetPrefab(BaseSourcePrefab);
                // ZNetScene is only consulted once it exists, so an early call can fail here and
                // succeed on a later retry.
                if (sourcePrefab == null && ZNetScene.instance != null)
                {
                    sourcePrefab = ZNetScene.instance.GetPrefab(BaseSourcePrefab);
                }

                if (sourcePrefab == null)
                {
                    sourcePrefab = PrefabManager.Instance.GetPrefab(FallbackSourcePrefab);
                }

                if (sourcePrefab == null && ZNetScene.instance != null)
                {
                    sourcePrefab = ZNetScene.instance.GetPrefab(FallbackSourcePrefab);
                }

                // Returns without setting any flag, so TryRegisterContent retries the whole lookup
                // on its next one-second tick.
                if (sourcePrefab == null)
                {
                    if (!s_registrationWarningLogged)
                    {
                        TransporterPlugin.Log.LogWarning("TransporterPiece: could not find base piece prefab to clone.");
                        s_registrationWarningLogged = true;
                    }
                    return;
                }

                // 2. Clone source prefab cleanly
                bool sourceWasActive = sourcePrefab.activeSelf;
                // The source is deactivated during cloning so the copy is created inactive; the
                // source's original state is restored right after.
                if (sourceWasActive) sourcePrefab.SetActive(false);

                GameObject prefab = PrefabManager.Instance.CreateClonedPrefab(PrefabName, sourcePrefab);

                if (sourceWasActive) sourcePrefab.SetActive(true);

                if (prefab == null)
                {
                    TransporterPlugin.Log.LogError("TransporterPiece: failed to clone " + sourcePrefab.name);
                    return;
                }
                prefab.SetActive(true);

                // 3. Configure Piece Component
                Piece piece = prefab.GetComponent<Piece>();
                // Clearing the crafting station means no station is needed nearby to place the
                // piece. The same values are written again by FinalizePiece after registration.
                if (piece != null)
                {
                    piece.m_name = DisplayName;
                    piece.m_description = Description;
                    piece.m_canBeRemoved = true;
                    piece.m_groundPiece = false;
                    piece.m_clipGround = false;
                    piece.m_groundOnly = false;
                    piece.m_waterPiece = false;
                    piece.m_noInWater = false;
                    piece.m_craftingStation = null;
                }

                // 4. Configure Container Component
                Container container = prefab.GetComponent<Container>();
                // A Container is added if the source prefab has none. The two null checks only
                // guard against AddComponent failing.
                if (container == null) container = prefab.AddComponent<Container>();
                if (container != null)
                {
                    container.m_name = "The Transporter Cargo";
                    // Sizes are clamped, so a configured width of 12 becomes 10 columns and a
                    // height of 1 becomes 2 rows. With the defaults of 8 by 4, the hold has 32
                    // slots.
                    container.m_width = Mathf.Clamp(TransporterPlugin.StorageWidth.Value, 4, 10);
                    container.m_height = Mathf.Clamp(TransporterPlugin.StorageHeight.Value, 2, 8);
                    container.m_autoDestroyEmpty = false;
                    container.m_checkGuardStone = true;
                    // With no open or closed objects assigned, opening the hold toggles no visual
                    // child of the cloned chest.
                    container.m_open = null;
                    container.m_closed = null;
                }

                // 5. Configure WearNTear Component
                WearNTear wnt = prefab.GetComponent<WearNTear>();
                if (wnt == null) wnt = prefab.AddComponent<WearNTear>();
                if (wnt != null)
                {
                    wnt.m_noSupportWear = true;
                    wnt.m_noRoofWear = true;
                    wnt.m_staticPosition = false;
                    wnt.m_supports = false;
                    wnt.m_health = 2500f;

                    // Clearing every damage-state object stops WearNTear from switching the source
                    // prefab's hidden meshes back on as health changes.
                    wnt.m_new = null;
                    wnt.m_worn = null;
                    wnt.m_broken = null;
                    wnt.m_wet = null;
                    wnt.m_snow = null;
                    wnt.m_snowWorn = null;
                    wnt.m_snowBroken = null;
                }

                // 6. Configure Physics Rigidbody
                Rigidbody rb = prefab.GetComponent<Rigidbody>();
                if (rb == null) rb = prefab.AddComponent<Rigidbody>();

                rb.mass = 400f;
                rb.interpolation = RigidbodyInterpolation.Interpolate;
                // Kinematic with gravity off, so the physics simulation neither drops nor pushes
                // the wagon; interpolation smooths motion applied to the body.
                rb.isKinematic = true;
                rb.useGravity = false;

                // 7. Hide vanilla mesh
                Renderer sourceRenderer = sourcePrefab.GetComponentInChildren<Renderer>(true);
                if (sourceRenderer != null)
                {
                    Material _ = sourceRenderer.sharedMaterial;
                }


                // Runs before the model is attached, so every mesh, renderer and child collider
                // inherited from the source is hidden or disabled.
                HideVanillaVisuals(prefab);

                // 8. Load custom Wagon GLB model
                string glbPath = TransporterPlugin.GetWagonGlbPath();
                // A null result is logged below and registration continues, leaving a piece with
                // no visible mesh.
                GameObject customModel = TransporterGlb.LoadGlb(glbPath);

                if (customModel != null)
                {
                    customModel.name = "Transporter_WagonModel";
                    customModel.transform.SetParent(prefab.transform, false);
                    customModel.transform.localPosition = Vector3.zero;
                    customModel.transform.localRotation = Quaternion.identity;
                    // Clamp keeps the scale within 0.5 to 5; the default config value of 5.6
                    // becomes 5.
                    float scale = Mathf.Clamp(TransporterPlugin.WagonScale.Value, 0.5f, 5.0f);
                    customModel.transform.localScale = Vector3.one * scale;
                    customModel.SetActive(true);

                    // Ensure clear footprint interaction colliders
                    BoxCollider bc = prefab.GetComponent<BoxCollider>();
                    if (bc == null) bc = prefab.AddComponent<BoxCollider>();
                    // The box collider grows with the model; at scale 5 it is 2.5 by 3.25 by 5.25
                    // units, centred 2.1 units up.
                    bc.size = new Vector3(0.5f * scale, 0.65f * scale, 1.05f * scale);
                    bc.center = new Vector3(0, 0.42f * scale, 0);

                    // Adjust layer to match piece
                    int pieceLayer = prefab.layer;
                    // Every model descendant is moved onto the piece's layer so it matches the
                    // root object's layer.
                    foreach (Transform child in customModel.GetComponentsInChildren<Transform>(true))
                    {
                        child.gameObject.layer = pieceLayer;
                    }
                }
                else
                {
                    TransporterPlugin.Log.LogError("TransporterPiece: Wagon GLB model could not be loaded from " + glbPath);
                }

                // 11. Attach TransporterVehicle AI logic
                if (prefab.GetComponent<TransporterVehicle>() == null)
                {
                    prefab.AddComponent<TransporterVehicle>();
                }

                // The prefab is handed to Jotunn before the flag is set, so a failure on any
                // earlier line leaves registration to be retried.
                PrefabManager.Instance.AddPrefab(prefab);
                s_prefabRegistered = true;
                s_registrationWarningLogged = false;
                TransporterPlugin.Log.LogInfo("TransporterPiece: registered prefab " + PrefabName);
            }
            catch (Exception ex)
            {
                TransporterPlugin.Log.LogError("TransporterPiece: Error registering piece prefab: " + ex);
            }
        }

        private static void TryRegisterContent()
        {
            if (!TransporterPlugin.Enabled.Value || s_pieceRegistered) return;

            // Example: with the timer at 0, one frame of 0.016 s takes it to -0.016, the attempt
            // proceeds and the timer resets to 1, so the next roughly 60 frames return here.
            s_registrationTimer -= Time.deltaTime;
            if (s_registrationTimer > 0f) return;
            s_registrationTimer = 1.0f;

            // Repeats the clone attempt on each tick until it succeeds; after that it returns at
            // its first guard.
            TryRegisterPrefab();

            ZNetScene scene = ZNetScene.instance;
            // Waits for a populated ZNetScene and an ObjectDB, because requirement items are
            // resolved through ObjectDB in FinalizePiece.
            if (!s_prefabRegistered || scene == null || scene.m_prefabs == null || scene.m_prefabs.Count == 0 || ObjectDB.instance == null)
            {
                return;
            }

            GameObject prefab = PrefabManager.Instance.GetPrefab(PrefabName);
            if (prefab == null) return;

            try
            {
                // Called on every attempt; the returned category id is what FinalizePiece writes
                // into the piece.
                Piece.PieceCategory elvotiaCategory = PieceManager.Instance.AddPieceCategory("ELVOTIA");

                if (!s_pieceManagerAdded)
                {
                    PieceConfig config = new PieceConfig
                    {
                        Name = DisplayName,
                        Description = Description,
                        PieceTable = "Hammer",
                        Category = "ELVOTIA",
                        Enabled = true
                    };

                    // The prefab is passed as built, with Jotunn's reference fixing turned off.
                    PieceManager.Instance.AddPiece(new CustomPiece(prefab, fixReference: false, config));
                    s_pieceManagerAdded = true;
                }

                if (!s_pieceTableRegistered)
                {
                    PieceManager.Instance.RegisterPieceInPieceTable(prefab, "Hammer", "ELVOTIA");
                    s_pieceTableRegistered = true;
                }

                // An exception before the flag below leaves the piece unregistered for a retry in
                // one second, while the completed earlier stages are skipped.
                FinalizePiece(prefab, elvotiaCategory);
                s_pieceRegistered = true;

                TransporterPlugin.Log.LogInfo("The Transporter: added to live Hammer PieceTable in category 'ELVOTIA' (id=" + ((int)elvotiaCategory) + ").");
                // The categories are refreshed before the unlock so the piece's category is in
                // place when the local player gains the piece.
                RefreshPieceCategories();
                EnsureLocalPlayerKnownPiece();
            }
            catch (Exception ex)
            {
                TransporterPlugin.Log.LogError("The Transporter: piece registration failed: " + ex);
            }
        }

        /// <summary>
        /// Reapplies the piece settings after registration and sets the category id, the build cost
        /// and the icon. It does nothing if the prefab has no Piece component.
        /// </summary>
        private static void FinalizePiece(GameObject prefab, Piece.PieceCategory categoryId)
        {
            Piece piece = prefab.GetComponent<Piece>();
            if (piece == null)
            {
                return;
            }

            piece.m_name = DisplayName;
            piece.m_description = Description;
            piece.m_category = categoryId;
            piece.m_craftingStation = null;
            piece.m_groundPiece = false;
            piece.m_clipGround = false;
            piece.m_groundOnly = false;
            piece.m_waterPiece = false;
            piece.m_noInWater = false;
            piece.m_canBeRemoved = true;
            // Costs are read from config only here. Because registration then stops, later config
            // changes do not reach the prefab.
            piece.m_resources = BuildRequirements();

            WearNTear wnt = prefab.GetComponent<WearNTear>();
            if (wnt != null)
            {
                wnt.m_noSupportWear = true;
                wnt.m_noRoofWear = true;
                wnt.m_staticPosition = false;
                wnt.m_supports = false;
                wnt.m_health = 2500f;
                wnt.m_new = null;
                wnt.m_worn = null;
                wnt.m_broken = null;
                wnt.m_wet = null;
                wnt.m_snow = null;
                wnt.m_snowWorn = null;
                wnt.m_snowBroken = null;
            }

            // If no icon file loads, the icon inherited from the cloned source prefab stays in
            // place.
            Sprite icon = LoadIcon();
            if (icon != null)
            {
                piece.m_icon = icon;
            }
        }

        private static Piece.Requirement[] BuildRequirements()
        {
            // With the default costs of 20, 10, 4 and 1 this yields four entries; setting one cost
            // to 0 drops that entry, and an all-zero config gives an empty array.
            List<Piece.Requirement> requirements = new List<Piece.Requirement>();

            AddRequirement(requirements, "FineWood", TransporterPlugin.BuildFineWoodCost.Value);
            AddRequirement(requirements, "BronzeNails", TransporterPlugin.BuildBronzeNailsCost.Value);
            AddRequirement(requirements, "DeerHide", TransporterPlugin.BuildDeerHideCost.Value);
            AddRequirement(requirements, "SurtlingCore", TransporterPlugin.BuildSurtlingCoreCost.Value);

            return requirements.ToArray();
        }

        private static void AddRequirement(List<Piece.Requirement> requirements, string itemName, int amount)
        {
            // Zero or negative amounts mean the item is not required at all.
            if (amount <= 0) return;

            ItemDrop itemDrop = ResolveRequirementItem(itemName);
            if (itemDrop == null || itemDrop.m_itemData == null || itemDrop.m_itemData.m_shared == null)
            {
                TransporterPlugin.Log.LogWarning("Transporter: build requirement " + itemName + " could not be resolved.");
                return;
            }

            // m_recover is set so the resources can be recovered when the piece is removed.
            requirements.Add(new Piece.Requirement
            {
                m_resItem = itemDrop,
                m_amount = amount,
                m_recover = true
            });
        }

        /// <summary>
        /// Looks in three places in order: the cache, then ObjectDB's item prefabs, then the
        /// requirement lists of every loaded Piece, matched by object name. It returns null if none
        /// has valid item data.
        /// </summary>
        private static ItemDrop ResolveRequirementItem(string prefabName)
        {
            // A cached entry is reused only while its item data is still intact; a destroyed Unity
            // object compares equal to null and falls through.
            if (s_cachedRequirementItems.TryGetValue(prefabName, out ItemDrop cached) && cached != null && cached.m_itemData != null && cached.m_itemData.m_shared != null)
            {
                return cached;
            }

            if (ObjectDB.instance != null)
            {
                GameObject prefabObj = ObjectDB.instance.GetItemPrefab(prefabName);
                if (prefabObj != null)
                {
                    ItemDrop drop = prefabObj.GetComponent<ItemDrop>();
                    if (drop != null && drop.m_itemData != null && drop.m_itemData.m_shared != null)
                    {
                        s_cachedRequirementItems[prefabName] = drop;
                        return drop;
                    }
                }
            }

            // FindObjectsOfTypeAll also returns inactive objects and prefab assets, so vanilla
            // build pieces can supply the item before ObjectDB has it. The first match wins.
            Piece[] alive = Resources.FindObjectsOfTypeAll<Piece>();
            for (int i = 0; i < alive.Length; i++)
            {
                Piece p = alive[i];
                if (p == null || p.m_resources == null)
                {
                    continue;
                }
                for (int r = 0; r < p.m_resources.Length; r++)
                {
                    Piece.Requirement req = p.m_resources[r];
                    if (req == null || req.m_resItem == null) continue;
                    if (req.m_resItem.name != prefabName) continue;
                    if (req.m_resItem.m_itemData == null || req.m_resItem.m_itemData.m_shared == null) continue;
                    s_cachedRequirementItems[prefabName] = req.m_resItem;
                    return req.m_resItem;
                }
            }

            return null;
        }

        private static void EnsureLocalPlayerKnownPiece()
        {
            // IsRecipeKnown is checked against DisplayName, the same value written to the piece's
            // m_name. While it stays false, this path runs on every frame.
            if (!s_pieceRegistered || Player.m_localPlayer == null) return;
            if (!Player.m_localPlayer.IsRecipeKnown(DisplayName))
            {
                GameObject piecePrefab = PrefabManager.Instance.GetPrefab(PrefabName);
                Piece pieceComp = piecePrefab != null ? piecePrefab.GetComponent<Piece>() : null;
                if (pieceComp != null)
                {
                    // The Player methods are found by reflection, including non-public ones; if
                    // either is missing, the null-conditional call below silently skips it.
                    if (s_addKnownPieceMethod == null)
                    {
                        s_addKnownPieceMethod = typeof(Player).GetMethod("AddKnownPiece",
                            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
                    }
                    if (s_updateAvailablePiecesListMethod == null)
                    {
                        s_updateAvailablePiecesListMethod = typeof(Player).GetMethod("UpdateAvailablePiecesList",
                            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
                    }
                    try
                    {
                        s_addKnownPieceMethod?.Invoke(Player.m_localPlayer, new object[] { pieceComp });
                        // The available-pieces list is rebuilt right after the piece is added,
                        // then the categories are refreshed.
                        s_updateAvailablePiecesListMethod?.Invoke(Player.m_localPlayer, null);
                        RefreshPieceCategories();
                        TransporterPlugin.Log.LogInfo("The Transporter: unlocked in Hammer menu for local player.");
                    }
                    catch (Exception ex)
                    {
                        TransporterPlugin.Log.LogWarning("The Transporter: error adding known piece to player: " + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the non-public RefreshCategories on PieceManager on every call. A missing
        /// method is a no-op, and any thrown error only logs a warning.
        /// </summary>
        private static void RefreshPieceCategories()
        {
            try
            {
                System.Reflection.MethodInfo refresh = typeof(PieceManager).GetMethod("RefreshCategories",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                if (refresh != null) refresh.Invoke(PieceManager.Instance, null);
            }
            catch (Exception ex)
            {
                TransporterPlugin.Log.LogWarning("Transporter: could not refresh categories: " + ex.Message);
            }
        }

        private static void HideVanillaVisuals(GameObject pieceObj)
        {
            MeshFilter[] filters = pieceObj.GetComponentsInChildren<MeshFilter>(true);
            for (int i = 0; i < filters.Length; i++)
            {
                // The name check spares only an object named Transporter_WagonModel or its direct
                // children, and clearing the shared mesh acts on this filter only.
                if (filters[i].gameObject.name != "Transporter_WagonModel" && filters[i].transform.parent?.name != "Transporter_WagonModel")
                {
                    filters[i].sharedMesh = null;
                }
            }

            Renderer[] renderers = pieceObj.GetComponentsInChildren<Renderer>(true);
            for (int i = 0; i < renderers.Length; i++)
            {
                if (renderers[i].gameObject.name != "Transporter_WagonModel" && renderers[i].transform.parent?.name != "Transporter_WagonModel")
                {
                    renderers[i].enabled = false;
                }
            }

            Collider[] colliders = pieceObj.GetComponentsInChildren<Collider>(true);
            for (int i = 0; i < colliders.Length; i++)
            {
                // The root's own colliders stay enabled, including the box collider added later,
                // while every child collider is turned off.
                if (colliders[i].gameObject != pieceObj)
                {
                    colliders[i].enabled = false;
                }
            }
        }

        /// <summary>
        /// Tries an icon file beside the plugin assembly, then a generic icon name, then the
        /// Transporter folder under the plugins path. The first file that exists and decodes
        /// becomes a centre-pivot sprite; otherwise it returns null.
        /// </summary>
        private static Sprite LoadIcon()
        {
            try
            {
                string dir = Path.GetDirectoryName(typeof(TransporterPiece).Assembly.Location) ?? "";
                string[] candidates = new[]
                {
                    Path.Combine(dir, "transporter_icon.png"),
                    Path.Combine(dir, "icon.png"),
                    Path.Combine(BepInEx.Paths.PluginPath ?? "", "Transporter", "transporter_icon.png")
                };

                foreach (string candidate in candidates)
                {
                    if (File.Exists(candidate))
                    {
                        byte[] bytes = File.ReadAllBytes(candidate);
                        // The 2 by 2 texture is only a starting size; LoadImage resizes it to the
                        // image's dimensions when decoding succeeds.
                        Texture2D tex = new Texture2D(2, 2, TextureFormat.RGBA32, false);
                        if (ImageConversion.LoadImage(tex, bytes))
                        {
                            return Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TransporterPlugin.Log.LogWarning($"TransporterPiece: Could not load custom icon: {ex.Message}");
            }
            return null;
        }
    }
}
