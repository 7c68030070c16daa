/*
 * Drives a networked steam wagon in Valheim that follows a chosen player, burns fuel, and animates
 * its wheels, driver, exhaust and lamps. The follow flag, target player ID, fuel level and the
 * boiler bin's saved inventory all live in the wagon's ZDO. The client that owns the wagon runs
 * the follow physics in FixedUpdate: aim smoothing, yaw steering, a speed curve, ground posing,
 * then a kinematic move. Every client animates the wheels from the movement it observes.
 * InitializeVisuals has to run first, because it finds the wheels, chair and exhaust stack by
 * child name and builds the driver, exhaust, lamps and bin that Update later looks for. As
 * Hoverable and Interactable, plain Use opens the cargo, Shift or alt Use opens the boiler bin,
 * and using a fuel item stows it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Extensions;
using Jotunn.Managers;
using Jotunn.Utils;
using UnityEngine;

namespace Transporter
{
    /// <summary>
    /// Each instance is registered in AllVehicles from Awake until OnDestroy. The static members
    /// use that list for HUD lookups and to push live settings to every wagon.
    /// </summary>
    public class TransporterVehicle : MonoBehaviour, Hoverable, Interactable
    {
        /// <summary>
        /// When this is missing or its ZDO is invalid, the object is treated as a placement ghost
        /// and most of the logic below stops.
        /// </summary>
        private ZNetView m_nview;
        /// <summary>
        /// Kept kinematic and moved with MovePosition/MoveRotation; when there is no body,
        /// ApplyDrive sets the transform directly.
        /// </summary>
        private Rigidbody m_body;
        /// <summary>
        /// Cargo crate opened by plain Use; its guard-stone flag, background and privacy are copied
        /// onto the boiler bin.
        /// </summary>
        private Container m_container;
        private Piece m_piece;
        /// <summary>
        /// Its m_health is overwritten from config in Awake, ApplyCurrentSettings and Repair.
        /// </summary>
        private WearNTear m_wearNTear;

        // References
        private Transform m_wagonModelTransform;
        private readonly List<Transform> m_allWheels = new List<Transform>();
        /// <summary>
        /// Filled only with children named exactly wheel1 or wheel5; every other wheel only rolls.
        /// PositionLamps treats the first two entries as the front axle.
        /// </summary>
        private readonly List<Transform> m_steerWheels = new List<Transform>();
        /// <summary>
        /// Rest local rotation of each wheel, captured at discovery. UpdateWheels composes spin and
        /// steer on top of it every step, so the model's own wheel orientation is kept.
        /// </summary>
        private readonly Dictionary<Transform, Quaternion> m_wheelBaseRotations = new Dictionary<Transform, Quaternion>();
        private Transform m_chair;
        private Transform m_exhaustStack;

        /// <summary>
        /// Driver model loaded from a glb file and parented under the chair; stays null if loading
        /// fails, which also disables posing and head look.
        /// </summary>
        private GameObject m_driverInstance;
        private GameObject m_exhaustEffectObj;
        /// <summary>
        /// The exhaust copy's particle systems and their starting rates share indices;
        /// UpdateExhaustVFX scales each system from its own base rate.
        /// </summary>
        private ParticleSystem[] m_exhaustParticles;
        private float[] m_baseEmissionRates;

        // Wheel rotation physics
        private Vector3 m_lastPosition;
        private float m_wheelRadius = 0.45f; // Calibrated to Tripo3D mesh wheel radius
        private float m_currentSteerAngle = 0f;
        /// <summary>
        /// Kept inside (-360, 360) by the modulo in UpdateWheels; C#'s % keeps the sign, so rolling
        /// backwards gives negative angles.
        /// </summary>
        private float m_accumulatedWheelSpin = 0f;

        // Follow & Speed State
        private float m_currentSpeed = 0f;

        // ==================== DRIVER HEAD LOOK ====================
        // The driver (Tripo skeletal model) glances at whoever the Transporter is
        // working for — or at nearby players, or just looks around on its own.
        private Transform m_driverHead;   // the bone we rotate
        private Transform m_pelvis;
        private Transform m_spine1;
        private Transform m_spine2;
        private Transform m_thighL;
        private Transform m_thighR;
        private Transform m_calfL;
        private Transform m_calfR;
        private Transform m_upperarmL;
        private Transform m_upperarmR;
        private Transform m_lowerarmL;
        private Transform m_lowerarmR;
        private float m_headLookYaw;      // current yaw (degrees, local space)
        private float m_headLookPitch;    // current pitch
        private float m_targetHeadYaw;
        private float m_targetHeadPitch;
        /// <summary>
        /// Counts down to the next idle glance. While a player is being watched it is held at 0.4
        /// s, so the head lingers briefly after they leave view.
        /// </summary>
        private float m_headIdleTimer;
        /// <summary>
        /// Rest local rotation of every driver transform. Pose and head offsets are re-applied on
        /// top of these values, so repeated calls never accumulate.
        /// </summary>
        private readonly Dictionary<Transform, Quaternion> m_boneBaseRotations = new Dictionary<Transform, Quaternion>();
        /// <summary>
        /// Player being followed, resolved from the ZDO's stored player ID by FindFollowTarget;
        /// null when parked.
        /// </summary>
        private Player m_targetPlayer;
        /// <summary>
        /// Adds up physics time while no target is known, so the target search runs once per second
        /// instead of every step.
        /// </summary>
        private float m_searchTargetTimer = 0f;
        /// <summary>
        /// Smoothed steering point on the ground plane (y = 0). When m_hasAim is false, the next
        /// SmoothAim call snaps to the raw point.
        /// </summary>
        private Vector3 m_smoothedAim;
        private bool m_hasAim = false;
        /// <summary>
        /// Filtered pitch, roll and ground height written by PoseOnGround. When m_hasGround is
        /// false, the next call adopts the sampled values at once.
        /// </summary>
        private float m_smoothedPitch;
        private float m_smoothedRoll;
        private float m_smoothedGroundY;
        private bool m_hasGround;
        /// <summary>
        /// Reused hit buffer for RaycastNonAlloc; any hits beyond 24 under one sample point are
        /// dropped.
        /// </summary>
        private readonly RaycastHit[] m_groundHits = new RaycastHit[24];
        /// <summary>
        /// Last flat player position and the smoothed player pace in m/s, both maintained by
        /// TrackPlayerPace.
        /// </summary>
        private Vector3 m_lastPlayerPlanar;
        private bool m_hasPlayerPlanar;
        private float m_playerPlanarSpeed;
        /// <summary>
        /// Steering heading in degrees, kept apart from the transform so the heading stays level
        /// while the body pitches and rolls.
        /// </summary>
        private float m_yaw;
        private bool m_hasYaw;
        /// <summary>
        /// Water volume probe passed by ref to Floating.GetWaterLevel; the water level only counts
        /// as a surface once this has been set.
        /// </summary>
        private WaterVolume m_waterProbe;

        // ==================== ON-BOARD BOILER FUEL ====================

        private const string FuelBinKey = "Transporter_FuelBin";
        /// <summary>
        /// Boiler bin container on a child object; null until EnsureFuelHold succeeds on a live
        /// wagon.
        /// </summary>
        private Container m_fuelContainer;
        /// <summary>
        /// Set while PullFuelBin reloads the bin, so the inventory-changed callback does not write
        /// the same bytes straight back to the ZDO.
        /// </summary>
        private bool m_suppressFuelSave;
        /// <summary>
        /// Hash of the bin bytes last saved or loaded. It starts at int.MinValue, and HashBytes
        /// returns 0 for empty data, so the first PullFuelBin always loads.
        /// </summary>
        private int m_fuelBinHash = int.MinValue;
        /// <summary>
        /// Seconds until the next boiler feed attempt; reset to 0.75 after each attempt.
        /// </summary>
        private float m_fuelFeedTimer;
        /// <summary>
        /// Seconds until the next low-fuel message; it starts at 0, so the first warning comes at
        /// once.
        /// </summary>
        private float m_lowFuelWarningTimer;

        // Container keeps its open inventory private; we only need to know whether
        // the boiler bin is the one on screen.
        private static FieldInfo s_currentContainerField;

        // ==================== WAGON TAIL / HEAD LAMPS ====================
        private GameObject m_lampsRoot;
        /// <summary>
        /// Tail point light, the two head spot lights and the glass sphere renderers of all three
        /// lamps; all of them are children of m_lampsRoot.
        /// </summary>
        private Light m_tailLight;
        private readonly List<Light> m_headLights = new List<Light>();
        private readonly List<Renderer> m_lampOrbs = new List<Renderer>();
        /// <summary>
        /// One lamp material shared by every wagon; it is rebuilt if its shader turns into the
        /// error shader.
        /// </summary>
        private static Material s_lampMaterial;

        // ==================== REAL-TIME LIVE SETTINGS UPDATE ====================
        public static readonly List<TransporterVehicle> AllVehicles = new List<TransporterVehicle>();
        /// <summary>
        /// Set by ApplyLiveSettings and cleared by the next Update of any wagon, so settings are
        /// applied from Unity's frame loop rather than in the caller.
        /// </summary>
        private static volatile bool s_pendingLiveSettings = false;

        /// <summary>
        /// Nearest registered wagon to the local player by straight-line distance. With no local
        /// player it returns the first registered entry, or null when the list is empty. OnGUI uses
        /// it so that only one wagon draws the HUD.
        /// </summary>
        public static TransporterVehicle NearestInstance
        {
            get
            {
                if (Player.m_localPlayer == null || AllVehicles.Count == 0)
                {
                    return AllVehicles.Count > 0 ? AllVehicles[0] : null;
                }

                Vector3 pos = Player.m_localPlayer.transform.position;
                TransporterVehicle closest = null;
                float closestDist = float.MaxValue;
                for (int i = 0; i < AllVehicles.Count; i++)
                {
                    TransporterVehicle veh = AllVehicles[i];
                    if (veh == null)
                    {
                        continue;
                    }
                    float dist = Vector3.Distance(veh.transform.position, pos);
                    if (dist < closestDist)
                    {
                        closestDist = dist;
                        closest = veh;
                    }
                }
                return closest;
            }
        }

        public Rigidbody Body => m_body;
        public Container CargoContainer => m_container;
        public float CurrentSpeed => m_currentSpeed;
        /// <summary>
        /// Absolute hit points, computed as WearNTear's health fraction times its maximum; without
        /// a WearNTear the configured maximum is reported.
        /// </summary>
        public float Health => m_wearNTear != null ? m_wearNTear.GetHealthPercentage() * m_wearNTear.m_health : TransporterConfig.Data.MaxVehicleHealth;
        /// <summary>
        /// Steam tank level, stored in the ZDO under Transporter_Fuel so every client sees the same
        /// value. It reads 25 when never written. Writes are clamped to 0..MaxFuel and are dropped
        /// when there is no valid ZDO.
        /// </summary>
        public float CurrentFuel
        {
            get
            {
                if (m_nview == null || !m_nview.IsValid())
                {
                    return TransporterConfig.Data.MaxFuel;
                }
                return m_nview.GetZDO().GetFloat("Transporter_Fuel", 25f);
            }

            set
            {
                if (m_nview != null && m_nview.IsValid())
                {
                    m_nview.GetZDO().Set("Transporter_Fuel", Mathf.Clamp(value, 0f, TransporterConfig.Data.MaxFuel));
                }
            }
        }

        /// <summary>
        /// Pool that DriverSay picks from at random when it is called without a line.
        /// </summary>
        private static readonly string[] s_transporterQuotes = new string[]
        {
            "Rule number one: The deal is the deal. Rule number two: No names. Rule number three: Never open the cart.",
            "You put the ore in the back, you pay the coins upfront, and you shut your mouth until we hit the gate.",
            "Seatbelts weren't invented yet. Hold onto the timber and pray to whatever god you fancy.",
            "Look at me. Does it look like I take detours through the Plains for fun?",
            "I don't care if it's fine wood, black metal, or fresh entrails. If it fits on the bed, it ships.",
            "Rule four: Don't ask what's rattling in the crates. You won't like the answer.",
            "Greydwarfs throwing rocks at my chassis? Amateur hour.",
            "I drive. That’s what I do. You want someone to hold your hand and chop birch, hire a dwarf.",
            "One scratch on this finish and your corpse pays for the resin polish.",
            "Troll in the road. Hold your lunch.",
            "I asked for precise coordinates, mate. Not 'past the big spooky tree on the left.'",
            "If Odin himself steps in front of this axle, he'd better have the fare ready.",
            "You broke rule one. You changed the drop point. That's gonna cost you another stack of silver.",
            "Suspension is custom ironwood. Rides rough, hits harder.",
            "Don't look at the package. Looking makes people curious. Curious gets people buried in the Black Forest.",
            "Two minutes ahead of schedule. That’s why you pay me the big coin.",
            "Lox in the middle lane. Time to test the bumper.",
            "I deliver on time, every time. Surviving the pickup was your responsibility.",
            "Put your helmet on, sunshine. We’re taking the shortcut down the mountain.",
            "Never change the deal. Ever.",
            "Engine’s running hot, terrain’s rough, and my patience is paper-thin. Let's move.",
            "You hear that rattle? That's fifty ingots of pure profit shaking in the boot.",
            "I don’t make friends on the road. I make deliveries.",
            "Fog in the Mistlands? Good. Harder for them to see what hit 'em.",
            "Rule five: If you're late to the wagon, you walk back to the longhouse.",
            "Keep your bow drawn and your eyes forward. I don't brake for Neck herds.",
            "They said carts couldn't climb mountains. Clearly, they hadn't met me.",
            "Fuel in the boiler, grease on the axles, and not a single copper coin wasted.",
            "Any luggage over five hundred kilos pays the heavy-haul surcharge.",
            "Smooth road never made a legendary wheelman."
        };
        /// <summary>
        /// Seconds until the next random driver line; the first comes 25 s after spawn.
        /// </summary>
        private float m_speechTimer = 25f;

        /// <summary>
        /// Caches components, makes the body kinematic with no gravity, registers the wagon and
        /// builds its visuals. The hull health is set from config here without the clamp that
        /// ApplyCurrentSettings applies.
        /// </summary>
        private void Awake()
        {
            m_nview = gameObject.GetComponent<ZNetView>();
            m_body = GetComponent<Rigidbody>();
            m_container = GetComponent<Container>();
            m_piece = GetComponent<Piece>();
            m_wearNTear = GetComponent<WearNTear>();

            if (m_wearNTear != null)
            {
                m_wearNTear.m_health = TransporterConfig.Data.MaxVehicleHealth;
            }

            if (m_body != null)
            {
                // Velocities are zeroed only while the body is still dynamic, because Unity does
                // not support setting velocity on a kinematic body.
                if (!m_body.isKinematic)
                {
                    m_body.linearVelocity = Vector3.zero;
                    m_body.angularVelocity = Vector3.zero;
                }
                m_body.isKinematic = true;
                m_body.useGravity = false;
                m_body.interpolation = RigidbodyInterpolation.Interpolate;
                m_body.mass = 800f;
            }

            // Seeds UpdateWheels, so the first step measures movement from here and not from the
            // world origin.
            m_lastPosition = transform.position;

            // Register globally for UI/Interaction lookups and live settings updates
            if (!AllVehicles.Contains(this))
            {
                AllVehicles.Add(this);
            }

            InitializeVisuals();
        }

        /// <summary>
        /// Start runs InitializeVisuals again. Each setup step returns early once built, and
        /// live-only parts that Awake skipped while the view was invalid are built now if it has
        /// become valid.
        /// </summary>
        private void Start()
        {
            InitializeVisuals();
            ApplyCurrentSettings();
        }

        /// <summary>
        /// Unregisters, so NearestInstance and live settings stop reaching destroyed wagons.
        /// </summary>
        private void OnDestroy()
        {
            AllVehicles.Remove(this);
        }

        /// <summary>
        /// With no valid ZDO the wagon is treated as a placement preview: Update stops after the
        /// settings flush, and the exhaust, lamps and fuel bin are never built.
        /// </summary>
        private bool IsPlacementGhost()
        {
            return m_nview == null || !m_nview.IsValid();
        }

        /// <summary>
        /// Sets the wagon up and can be called repeatedly. It finds the scaled model child,
        /// rediscovers parts only when something is missing, and builds the driver. On live wagons
        /// only, it also builds the exhaust, lamps and boiler bin, then applies settings and places
        /// the lamps. The order matters: the driver is parented to the discovered chair, and the
        /// lamps are placed from the discovered steering wheels.
        /// </summary>
        public void InitializeVisuals()
        {
            Transform wagonModelChild = transform.Find("Transporter_WagonModel");
            if (wagonModelChild != null)
            {
                m_wagonModelTransform = wagonModelChild;
            }

            // Discovery clears and refills the wheel lists and rest rotations, so it runs only
            // while a wheel, the chair or the exhaust stack is still unknown.
            if (m_allWheels.Count == 0 || m_exhaustStack == null || m_chair == null)
            {
                DiscoverParts(transform);
            }

            SetupDriver();
            if (!IsPlacementGhost())
            {
                // Exhaust VFX, lamps and the boiler bin only on live wagons — never
                // on the placement ghost.
                SetupExhaustEffects();
                SetupLamps();
                EnsureFuelHold();
            }
            ApplyCurrentSettings();
            PositionLamps();
        }

        /// <summary>
        /// Walks every descendant, inactive ones included, and classifies each by its lowercase
        /// name. The checks run in order, so a name matching both exhaust and wheel becomes the
        /// exhaust stack; for the chair and exhaust, the last match wins. Wheel rest rotations are
        /// captured here, so this has to run while the wheels are still in their rest pose.
        /// </summary>
        private void DiscoverParts(Transform root)
        {
            m_allWheels.Clear();
            m_steerWheels.Clear();
            m_wheelBaseRotations.Clear();
            Transform[] all = root.GetComponentsInChildren<Transform>(true);
            for (int i = 0; i < all.Length; i++)
            {
                Transform t = all[i];
                string name = t.name.ToLowerInvariant();

                if (name == "chair")
                {
                    m_chair = t;
                }
                else if (name == "tripo_part_27" || name.Contains("part_27") || name.Contains("exhaust"))
                {
                    m_exhaustStack = t;
                }
                else if (name.StartsWith("wheel") || name.Contains("wheel"))
                {
                    if (!m_allWheels.Contains(t))
                    {
                        m_allWheels.Add(t);
                        m_wheelBaseRotations[t] = t.localRotation;
                        // Only these two exact names receive a steering angle in UpdateWheels.
                        if (name == "wheel1" || name == "wheel5")
                        {
                            m_steerWheels.Add(t);
                        }
                    }
                }
            }

            TransporterPlugin.Log.LogInfo($"Transporter: Discovered {m_allWheels.Count} wheels, chair: {m_chair != null}, exhaust: {m_exhaustStack != null}");
        }

        /// <summary>
        /// Loads the driver once and parents the loaded object under the chair, or the wagon root,
        /// without keeping its world pose. If the load returns null, a later InitializeVisuals call
        /// tries again.
        /// </summary>
        private void SetupDriver()
        {
            if (m_driverInstance != null)
            {
                return;
            }

            // Driver seat: the chair if found, otherwise the wagon root; placement is dialed in with config values.
            Transform parent = m_chair != null ? m_chair : transform;

            GameObject driverPrefab = TransporterGlb.LoadGlb(TransporterPlugin.GetDriverGlbPath());
            if (driverPrefab == null)
            {
                return;
            }

            m_driverInstance = driverPrefab;
            m_driverInstance.name = "Transporter_Driver";
            m_driverInstance.transform.SetParent(parent, false);
            // Bones are cached before the model is activated, so the stored rotations are the
            // untouched rest pose.
            CacheDriverBones();
            m_driverInstance.SetActive(true);
        }

        // Capture each posing bone's rest-pose and find the ones the posing and
        // head-look code needs, so settings can be re-applied as offsets on top.
        private void CacheDriverBones()
        {
            if (m_driverInstance == null)
            {
                return;
            }

            // Every transform's rest rotation is stored, not just the named bones. Names are
            // matched exactly after lowercasing, and both spine_01 and spine1 spellings are
            // accepted.
            m_boneBaseRotations.Clear();
            Transform[] bones = m_driverInstance.GetComponentsInChildren<Transform>(true);
            for (int i = 0; i < bones.Length; i++)
            {
                Transform bone = bones[i];
                m_boneBaseRotations[bone] = bone.localRotation;
                string name = bone.name.ToLowerInvariant();
                if (name == "head")
                {
                    m_driverHead = bone;
                }
                else if (name == "pelvis")
                {
                    m_pelvis = bone;
                }
                else if (name == "spine_01" || name == "spine1")
                {
                    m_spine1 = bone;
                }
                else if (name == "spine_02" || name == "spine2")
                {
                    m_spine2 = bone;
                }
                else if (name == "thigh_l")
                {
                    m_thighL = bone;
                }
                else if (name == "thigh_r")
                {
                    m_thighR = bone;
                }
                else if (name == "calf_l")
                {
                    m_calfL = bone;
                }
                else if (name == "calf_r")
                {
                    m_calfR = bone;
                }
                else if (name == "upperarm_l")
                {
                    m_upperarmL = bone;
                }
                else if (name == "upperarm_r")
                {
                    m_upperarmR = bone;
                }
                else if (name == "lowerarm_l")
                {
                    m_lowerarmL = bone;
                }
                else if (name == "lowerarm_r")
                {
                    m_lowerarmR = bone;
                }
            }
        }

        /// <summary>
        /// Pushes TransporterConfig.Data onto this wagon: model scale with a matching collider, the
        /// driver's transform and seated pose, hull health, and lamp placement. Every value is set
        /// absolutely from stored rest data, so repeated calls from ProcessPendingLiveSettings give
        /// the same result.
        /// </summary>
        public void ApplyCurrentSettings()
        {
            TransporterSettingsData data = TransporterConfig.Data;

            if (m_wagonModelTransform != null)
            {
                // Example: WagonScale 2 gives a box of (1.1, 1.4, 2.2) centred 0.7 up, so the
                // bottom of the collider stays at the pivot (centre 0.35s minus half height 0.35s
                // = 0).
                float scale = Mathf.Clamp(data.WagonScale, 1.0f, 15.0f);
                m_wagonModelTransform.localScale = Vector3.one * scale;
                BoxCollider box = GetComponent<BoxCollider>();
                if (box != null)
                {
                    box.size = new Vector3(0.55f * scale, 0.70f * scale, 1.1f * scale);
                    box.center = new Vector3(0f, 0.35f * scale, 0f);
                }
            }

            if (m_driverInstance != null)
            {
                // Driver scale is clamped to 0.02..1; the offsets and rotation are in the chair's
                // local space.
                float dscale = Mathf.Clamp(data.DriverScale, 0.02f, 1.0f);
                m_driverInstance.transform.localScale = Vector3.one * dscale;
                m_driverInstance.transform.localPosition = new Vector3(data.DriverOffsetX, data.DriverOffsetY, data.DriverOffsetZ);
                m_driverInstance.transform.localRotation = Quaternion.Euler(data.DriverRotX, data.DriverRotY, data.DriverRotZ);

                // Seated pose: each configured bone offset is applied on top of its
                // rest rotation; the right side mirrors the left on Y and Z.
                if (m_pelvis != null && m_boneBaseRotations.TryGetValue(m_pelvis, out Quaternion pelvisBase))
                {
                    m_pelvis.localRotation = pelvisBase * Quaternion.Euler(data.WaistRotX, data.WaistRotY, data.WaistRotZ);
                }
                if (m_spine1 != null && m_boneBaseRotations.TryGetValue(m_spine1, out Quaternion spine1Base))
                {
                    m_spine1.localRotation = spine1Base * Quaternion.Euler(data.SpineRotX, data.SpineRotY, data.SpineRotZ);
                }
                if (m_thighL != null && m_boneBaseRotations.TryGetValue(m_thighL, out Quaternion thighLBase))
                {
                    m_thighL.localRotation = thighLBase * Quaternion.Euler(data.ThighRotX, data.ThighRotY, data.ThighRotZ);
                }
                if (m_thighR != null && m_boneBaseRotations.TryGetValue(m_thighR, out Quaternion thighRBase))
                {
                    m_thighR.localRotation = thighRBase * Quaternion.Euler(data.ThighRotX, -data.ThighRotY, -data.ThighRotZ);
                }
                if (m_calfL != null && m_boneBaseRotations.TryGetValue(m_calfL, out Quaternion calfLBase))
                {
                    m_calfL.localRotation = calfLBase * Quaternion.Euler(data.CalfRotX, data.CalfRotY, data.CalfRotZ);
                }
                if (m_calfR != null && m_boneBaseRotations.TryGetValue(m_calfR, out Quaternion calfRBase))
                {
                    m_calfR.localRotation = calfRBase * Quaternion.Euler(data.CalfRotX, -data.CalfRotY, -data.CalfRotZ);
                }
                if (m_upperarmL != null && m_boneBaseRotations.TryGetValue(m_upperarmL, out Quaternion armLBase))
                {
                    m_upperarmL.localRotation = armLBase * Quaternion.Euler(data.ArmLeftRotX, data.ArmLeftRotY, data.ArmLeftRotZ);
                }
                // The upper arms are not mirrored; each side reads its own ArmLeft or ArmRight
                // angles.
                if (m_upperarmR != null && m_boneBaseRotations.TryGetValue(m_upperarmR, out Quaternion armRBase))
                {
                    m_upperarmR.localRotation = armRBase * Quaternion.Euler(data.ArmRightRotX, data.ArmRightRotY, data.ArmRightRotZ);
                }
                if (m_lowerarmL != null && m_boneBaseRotations.TryGetValue(m_lowerarmL, out Quaternion lowerLBase))
                {
                    // One ElbowBend value bends both forearms about local Y, with the right side
                    // negated.
                    m_lowerarmL.localRotation = lowerLBase * Quaternion.Euler(0f, data.ElbowBend, 0f);
                }
                if (m_lowerarmR != null && m_boneBaseRotations.TryGetValue(m_lowerarmR, out Quaternion lowerRBase))
                {
                    m_lowerarmR.localRotation = lowerRBase * Quaternion.Euler(0f, -data.ElbowBend, 0f);
                }
            }

            if (m_wearNTear != null)
            {
                // Clamp between 500 safety threshold and 100,000 maximum to protect ZDO limits and structural stability
                m_wearNTear.m_health = Mathf.Clamp(data.MaxVehicleHealth, 500.0f, 100000.0f);
            }

            PositionLamps();
        }

        /// <summary>
        /// Runs WearNTear's repair, then writes the configured maximum both to m_health and to the
        /// ZDO's health key.
        /// </summary>
        public void Repair()
        {
            if (m_wearNTear != null)
            {
                m_wearNTear.Repair();
                m_wearNTear.m_health = TransporterConfig.Data.MaxVehicleHealth;
                if (m_nview != null && m_nview.IsValid())
                {
                    m_nview.GetZDO().Set("health", TransporterConfig.Data.MaxVehicleHealth);
                }
            }
        }

        /// <summary>
        /// Only raises a flag; the next Update of any wagon does the work.
        /// </summary>
        public static void ApplyLiveSettings()
        {
            s_pendingLiveSettings = true;
        }

        /// <summary>
        /// Clears the flag first, then reapplies settings to each registered wagon. A failure on
        /// one wagon is logged and does not stop the rest. Even though every wagon's Update calls
        /// this, each request is applied once.
        /// </summary>
        private static void ProcessPendingLiveSettings()
        {
            if (!s_pendingLiveSettings)
            {
                return;
            }

            s_pendingLiveSettings = false;
            for (int i = 0; i < AllVehicles.Count; i++)
            {
                if (AllVehicles[i] != null)
                {
                    try
                    {
                        AllVehicles[i].ApplyCurrentSettings();
                    }
                    catch (Exception e)
                    {
                        TransporterPlugin.Log.LogWarning("Error applying live settings to vehicle: " + e.Message);
                    }
                }
            }
        }

        // ==================== 10. SMELTER FIDELITY & HIGH PERFORMANCE VFX ====================

        private void SetupExhaustEffects()
        {
            // Builds the exhaust effect once per live wagon while the EnableExhaustVFX setting is
            // on. The effect is parented to the exhaust stack, else to the chair's parent, else to
            // the wagon root.
            if (m_exhaustEffectObj != null || !TransporterPlugin.EnableExhaustVFX.Value)
            {
                return;
            }

            Transform parent = m_exhaustStack != null ? m_exhaustStack : (m_chair != null ? m_chair.parent : transform);

            // 1. Find the most REALISTIC smelter/furnace smoke and fire prefab in the game
            GameObject smelterPrefab = PrefabManager.Instance?.GetPrefab("smelter");
            // Fallback order: smelter through Jotunn then ZNetScene, blastfurnace the same way,
            // then charcoal_kiln and fire_pit from ZNetScene only. If none is found, no exhaust is
            // built.
            if (smelterPrefab == null && ZNetScene.instance != null)
            {
                smelterPrefab = ZNetScene.instance.GetPrefab("smelter");
            }
            if (smelterPrefab == null && PrefabManager.Instance != null)
            {
                smelterPrefab = PrefabManager.Instance.GetPrefab("blastfurnace");
            }
            if (smelterPrefab == null && ZNetScene.instance != null)
            {
                smelterPrefab = ZNetScene.instance.GetPrefab("blastfurnace");
            }
            if (smelterPrefab == null && ZNetScene.instance != null)
            {
                smelterPrefab = ZNetScene.instance.GetPrefab("charcoal_kiln");
            }
            if (smelterPrefab == null && ZNetScene.instance != null)
            {
                smelterPrefab = ZNetScene.instance.GetPrefab("fire_pit");
            }

            if (smelterPrefab == null)
            {
                return;
            }

            Transform sourceEffect = null;

            // Try to find the Smelter's inner fire and smoke object group first
            Smelter smelter = smelterPrefab.GetComponent<Smelter>();
            if (smelter != null && smelter.m_enabledObject != null)
            {
                sourceEffect = smelter.m_enabledObject.transform;
            }

            // If not available, find any particle system child (like fire or chimney smoke)
            if (sourceEffect == null)
            {
                ParticleSystem ps = smelterPrefab.GetComponentInChildren<ParticleSystem>(true);
                if (ps != null)
                {
                    sourceEffect = ps.transform;
                }
            }

            // If neither the smelter's enabled object nor any particle child is found, nothing is
            // instantiated and UpdateExhaustVFX returns at once.
            if (sourceEffect != null)
            {
                m_exhaustEffectObj = UnityEngine.Object.Instantiate(sourceEffect.gameObject, parent, false);
                m_exhaustEffectObj.name = "Transporter_SmelterExhaustVFX";

                // Position gracefully over the back roof chimney! (SCALED by 0.35 to keep tightly proportional)
                m_exhaustEffectObj.transform.localPosition = new Vector3(0f, 0.1f, 0f);
                // -90° about X turns the copy's local +Z to point straight up out of the stack.
                m_exhaustEffectObj.transform.localRotation = Quaternion.Euler(-90f, 0f, 0f);
                m_exhaustEffectObj.transform.localScale = Vector3.one * 0.35f;

                // Disable ALL visual mesh renderers (hides floating wood logs/bonfire barrel)!
                MeshRenderer[] meshes = m_exhaustEffectObj.GetComponentsInChildren<MeshRenderer>(true);
                for (int i = 0; i < meshes.Length; i++)
                {
                    meshes[i].enabled = false;
                }

                // Clear out ALL mesh filters completely as a costs/physics safety measure!
                MeshFilter[] filters = m_exhaustEffectObj.GetComponentsInChildren<MeshFilter>(true);
                for (int i = 0; i < filters.Length; i++)
                {
                    filters[i].sharedMesh = null;
                }

                Collider[] colliders = m_exhaustEffectObj.GetComponentsInChildren<Collider>(true);
                for (int i = 0; i < colliders.Length; i++)
                {
                    UnityEngine.Object.Destroy(colliders[i]);
                }

                // Mute and disable all roaring fire crackle audio sources
                AudioSource[] sources = m_exhaustEffectObj.GetComponentsInChildren<AudioSource>(true);
                for (int i = 0; i < sources.Length; i++)
                {
                    sources[i].enabled = false;
                }

                // Set self-glow light to a subtle safe range
                Light[] lights = m_exhaustEffectObj.GetComponentsInChildren<Light>(true);
                for (int i = 0; i < lights.Length; i++)
                {
                    lights[i].range = 3.0f;
                }

                // Destroy heavy logic components to ensure 100% safety & zero lag
                MonoBehaviour[] behaviours = m_exhaustEffectObj.GetComponentsInChildren<MonoBehaviour>(true);
                // ParticleSystem and Light are components but not MonoBehaviours, so this sweep
                // leaves them running. Object.Destroy takes effect at the end of the frame.
                for (int i = 0; i < behaviours.Length; i++)
                {
                    UnityEngine.Object.Destroy(behaviours[i]);
                }

                // Cache pure particle systems (both the internal fire and the external chimney smoke)
                m_exhaustParticles = m_exhaustEffectObj.GetComponentsInChildren<ParticleSystem>(true);
                if (m_exhaustParticles != null && m_exhaustParticles.Length > 0)
                {
                    m_baseEmissionRates = new float[m_exhaustParticles.Length];
                    for (int i = 0; i < m_exhaustParticles.Length; i++)
                    {
                        ParticleSystem.EmissionModule emission = m_exhaustParticles[i].emission;
                        // Each base rate is the constant rate-over-time, floored at 3 per second,
                        // so even a faint source gives visible exhaust once it is scaled.
                        m_baseEmissionRates[i] = Mathf.Max(emission.rateOverTime.constant, 3.0f);
                        m_exhaustParticles[i].Play();
                    }
                }

                m_exhaustEffectObj.SetActive(true);
                TransporterPlugin.Log.LogInfo("Transporter: Attached Smelter fire & smoke exhaust VFX to chimney stack!");
            }
        }

        /// <summary>
        /// Scales each exhaust system's emission and start speed with wagon speed. There is no
        /// smoke when the fuel system is on and the tank is empty, a light idle puff when parked
        /// with fuel, and up to 2.8× the base rate at 8 m/s.
        /// </summary>
        private void UpdateExhaustVFX()
        {
            if (m_exhaustParticles == null || m_exhaustParticles.Length == 0)
            {
                return;
            }

            // Holds the current speed in m/s; it is compared against 0.4 and divided by 8 below.
            float speedSq = m_currentSpeed;

            // Vent smoke when wheels are actually rolling and the boiler has fuel.
            bool boilerHasSteam = !TransporterConfig.Data.EnableFuelSystem || CurrentFuel > 0.05f;
            bool hasSteam = speedSq > 0.4f && boilerHasSteam;

            // Full boost is reached at 8 m/s
            float emitBoost = hasSteam ? Mathf.Clamp01(speedSq / 8.0f) : 0.0f;

            for (int i = 0; i < m_exhaustParticles.Length; i++)
            {
                ParticleSystem ps = m_exhaustParticles[i];
                if (ps == null)
                {
                    continue;
                }

                ParticleSystem.EmissionModule emission = ps.emission;
                // Falls back to 4 when the base-rate array is missing or shorter than the particle
                // list.
                float baseRate = m_baseEmissionRates != null && i < m_baseEmissionRates.Length ? m_baseEmissionRates[i] : 4.0f;

                // An empty boiler stops emission entirely and leaves start speed as it was.
                if (!boilerHasSteam)
                {
                    emission.rateOverTime = 0f;
                }
                else
                {
                    // Example: base 5 at 4 m/s gives boost 0.5, a rate of Lerp(5, 14, 0.5) = 9.5
                    // and a start speed of 2.85; parked with fuel, the rate is 2 and the start
                    // speed is 1.
                    float targetRate = hasSteam ? Mathf.Lerp(baseRate, baseRate * 2.8f, emitBoost) : baseRate * 0.4f;
                    emission.rateOverTime = targetRate;

                    ParticleSystem.MainModule main = ps.main;
                    main.startSpeed = hasSteam ? Mathf.Lerp(1.5f, 4.2f, emitBoost) : 1.0f;
                }
            }
        }

        /// <summary>
        /// Per-frame upkeep. The live-settings flush runs even on a placement ghost; everything
        /// after the ghost check runs on live wagons only.
        /// </summary>
        private void Update()
        {
            ProcessPendingLiveSettings();

            if (IsPlacementGhost())
            {
                return;
            }

            // High-performance hotkey (F9 default) trigger for nearest transporter
            if (Player.m_localPlayer != null)
            {
                // The hotkey is ignored while chat, console or inventory are open. When
                // Chat.instance is null, the null-conditional yields null, which does not equal
                // false, so the key is ignored then as well.
                if (Chat.instance?.IsChatDialogWindowVisible() == false && !Console.IsVisible() && !InventoryGui.IsVisible())
                {
                    // Each live wagon runs this check in its own Update, so one key press reaches
                    // every wagon within 30 m of the local player.
                    if (Input.GetKeyDown(TransporterPlugin.CommandHotkey.Value))
                    {
                        TryToggleNearestTransporter();
                    }
                }
            }

            // Lines are only scheduled when the interval is above 5 s. The next delay is the
            // interval plus -10 to +15 s; for example, 60 gives 50 to 75 s.
            if (TransporterConfig.Data.EnableDriverVoiceLines && TransporterConfig.Data.SpeechInterval > 5.0f)
            {
                m_speechTimer -= Time.deltaTime;
                if (m_speechTimer <= 0f)
                {
                    m_speechTimer = TransporterConfig.Data.SpeechInterval + UnityEngine.Random.Range(-10f, 15f);
                    DriverSay();
                }
            }

            // EnsureFuelHold runs every frame, so a bin that could not be built earlier is
            // retried; it returns at once once the bin exists.
            UpdateDriverHead();
            UpdateExhaustVFX();
            EnsureFuelHold();
            UpdateLamps();
            UpdateBoilerFeed();
        }

        /// <summary>
        /// Toggles follow for the local player when they are within 30 m; ToggleFollow handles
        /// ownership and the fuel check.
        /// </summary>
        private void TryToggleNearestTransporter()
        {
            if (Player.m_localPlayer == null || IsPlacementGhost())
            {
                return;
            }

            float distToMe = Vector3.Distance(transform.position, Player.m_localPlayer.transform.position);
            if (distToMe <= 30.0f)
            {
                ToggleFollow(Player.m_localPlayer);
            }
        }

        /// <summary>
        /// Only the ZDO owner moves the wagon. While following with fuel, the wagon claims
        /// ownership, finds a target if none is cached and runs the follow physics. Otherwise speed
        /// decays at 10 m/s² and the aim and pace filters are dropped, so a restart does not reuse
        /// stale samples. Wheels animate on every client from the actual position change.
        /// </summary>
        private void FixedUpdate()
        {
            if (m_nview == null || !m_nview.IsValid())
            {
                return;
            }

            // Respect IsFollowing() AND check for actual boiler fuel so vehicle correctly comes to a full stop when empty
            bool isFollowing = IsFollowing();
            // With the fuel system off the wagon always counts as fueled; otherwise it needs more
            // than 0.01 units to drive.
            bool hasFuel = !TransporterConfig.Data.EnableFuelSystem || CurrentFuel > 0.01f;

            if (isFollowing && hasFuel)
            {
                if (!m_nview.IsOwner())
                {
                    m_nview.ClaimOwnership();
                }

                if (m_nview.IsOwner())
                {
                    if (m_targetPlayer == null)
                    {
                        FindFollowTarget();
                    }

                    UpdateFollowPhysics();
                }
            }
            else
            {
                // Smoothly decelerate and stop moving if Parked (No Follow) or Out of Fuel
                m_currentSpeed = Mathf.MoveTowards(m_currentSpeed, 0f, Time.fixedDeltaTime * 10f);
                m_hasAim = false;
                m_hasPlayerPlanar = false;
            }

            UpdateWheels();
        }

        /// <summary>
        /// One physics step for the owner: resolve the target, teleport if it is far ahead, burn
        /// fuel while closing in, then steer, pick a speed, and move along the level heading posed
        /// on the ground.
        /// </summary>
        private void UpdateFollowPhysics()
        {
            // A missing or inactive target is searched for at most once per physics second; until
            // one is found, the wagon does not move.
            if (m_targetPlayer == null || !m_targetPlayer.gameObject.activeInHierarchy)
            {
                // Scan for target once per second (optimized from spamming once per physics frame)
                m_searchTargetTimer += Time.fixedDeltaTime;
                if (m_searchTargetTimer >= 1.0f)
                {
                    m_searchTargetTimer = 0f;
                    FindFollowTarget();
                }

                if (m_targetPlayer == null)
                {
                    return;
                }
            }

            Vector3 playerPos = m_targetPlayer.transform.position;
            Vector3 myPos = transform.position;
            float playerDist = Vector3.Distance(myPos, playerPos);

            // When enabled and farther than TeleportDistance, the wagon jumps 4.5 m behind the
            // player, 0.15 m above the ground when ZoneSystem reports a height. It takes the
            // player's rotation and stops. The filters are reset so smoothing starts from the new
            // spot instead of easing back from the old one.
            if (TransporterPlugin.AllowTeleportCatchup.Value && playerDist > TransporterPlugin.TeleportDistance.Value)
            {
                Vector3 nextPos = playerPos - m_targetPlayer.transform.forward * 4.5f + Vector3.up * 0.5f;
                if (ZoneSystem.instance != null && ZoneSystem.instance.GetGroundHeight(nextPos, out float groundY))
                {
                    nextPos.y = groundY + 0.15f;
                }
                ResetMotionFilters(nextPos, m_targetPlayer.transform.rotation);
                m_currentSpeed = 0f;
                ApplyDrive(nextPos, m_targetPlayer.transform.rotation);
                return;
            }

            // --- Steer with a lookahead point so small fidgets in the player's
            // position don't snap the wagon's heading.
            float dt = Time.fixedDeltaTime;
            // Stop distance never goes below 1.5 m, whatever the config says.
            float stopDist = Mathf.Max(1.5f, TransporterConfig.Data.StopDistance);

            // Ground-plane distance to the player, so height differences don't count.
            Vector3 flatToPlayer = playerPos - myPos;
            flatToPlayer.y = 0f;
            float flatDist = flatToPlayer.magnitude;

            // Fuel: only burn while we're actually driving to the operator.
            if (flatDist > stopDist && TransporterConfig.Data.EnableFuelSystem)
            {
                // Consumes fuel proportionally to physical seconds elapsed!
                float fuelToConsume = dt / Mathf.Max(1.0f, TransporterConfig.Data.SecondsPerFuelUnit);
                // Example: SecondsPerFuelUnit 60 and a 0.02 s step burn about 0.00033 units, which
                // is one unit per minute of driving; values below 1 are treated as 1.
                CurrentFuel = Mathf.Max(0f, CurrentFuel - fuelToConsume);

                // Running dry returns before the wagon moves. The next FixedUpdate sees no fuel
                // and takes the decelerate branch, so this message is shown once per drain.
                if (CurrentFuel <= 0.01f)
                {
                    m_targetPlayer.Message(MessageHud.MessageType.Center, "The Transporter is out of steam fuel. Shift+E, add coal or wood.");
                    DriverSay("We're bone dry. Put some coal in the belly or start walking.");
                    return;
                }

                // Below 5 units, a top-left warning repeats every 45 s; the timer only counts down
                // while the wagon is driving.
                if (CurrentFuel < 5f)
                {
                    m_lowFuelWarningTimer -= dt;
                    if (m_lowFuelWarningTimer <= 0f)
                    {
                        m_lowFuelWarningTimer = 45f;
                        m_targetPlayer.Message(MessageHud.MessageType.TopLeft, "The Transporter is low on fuel. Refuel soon.");
                    }
                }
            }

            // Order matters: pace is measured first so DesiredFollowSpeed sees this step's value,
            // and the aim point is smoothed before SteerYaw turns toward it.
            TrackPlayerPace(playerPos, dt);
            Vector3 aim = SmoothAim(playerPos, stopDist, dt);
            float yaw = SteerYaw(aim, myPos, flatDist, stopDist, dt);

            // --- Speed follows the approach distance: glide in, never pile up.
            float maxSpeed = m_targetPlayer.IsRunning()
                ? TransporterConfig.Data.SprintSpeed
                : TransporterConfig.Data.FollowSpeed;
            // The speed cap comes from SprintSpeed while the target runs and from FollowSpeed
            // otherwise.
            float desiredSpeed = DesiredFollowSpeed(flatDist, stopDist, maxSpeed);

            // Accelerates at 5.5 m/s² and brakes at 7.5 m/s², so the wagon never
            // snaps into an accelerate/brake seesaw behind the player.
            float accel = desiredSpeed > m_currentSpeed ? 5.5f : 7.5f;
            // Example: from rest to 5 m/s takes about 0.91 s, and braking from 5 m/s to 0 takes
            // about 0.67 s.
            m_currentSpeed = Mathf.MoveTowards(m_currentSpeed, desiredSpeed, accel * dt);

            // --- Drive along the current heading, glued to the ground and pitched
            // to match the slope. Ramps still work because the heading stays level.
            Vector3 forward = Quaternion.Euler(0f, yaw, 0f) * Vector3.forward;
            Vector3 nextPosition = myPos + forward * (m_currentSpeed * dt);
            // PoseOnGround samples at the next position, so pitch and roll match where the wagon
            // is about to be.
            Quaternion nextRotation = PoseOnGround(nextPosition, yaw, forward, dt);

            // PoseOnGround already produced a smoothed ground height; use the same
            // height for the kinematic body so hull and wheels agree.
            nextPosition.y = m_smoothedGroundY;

            ApplyDrive(nextPosition, nextRotation);
        }

        /// <summary>
        /// Snaps every filter to the given pose so the next step starts from it. The aim goes to
        /// the position itself (flattened), the ground to its height, pitch and roll to level, and
        /// yaw to the rotation's yaw; pace is measured again from scratch.
        /// </summary>
        private void ResetMotionFilters(Vector3 pos, Quaternion rot)
        {
            m_smoothedAim = pos;
            m_smoothedAim.y = 0f;
            m_hasAim = true;
            m_smoothedGroundY = pos.y;
            m_hasGround = true;
            m_smoothedPitch = 0f;
            m_smoothedRoll = 0f;
            m_yaw = rot.eulerAngles.y;
            m_hasYaw = true;
            m_hasPlayerPlanar = false;
            m_playerPlanarSpeed = 0f;
        }

        // How fast the player is walking/running on the ground (metres per second).
        // Smoothed so that terrain steps and jitter don't produce spikes.
        private void TrackPlayerPace(Vector3 playerPos, float dt)
        {
            Vector3 planar = playerPos;
            planar.y = 0f;
            // The first sample after a reset only records the position. Later speeds are capped at
            // 30 m/s and blended with t = 1 - e^(-6·dt), about 0.11 per 0.02 s step, so a sudden
            // jump fades out within roughly half a second.
            if (!m_hasPlayerPlanar || dt <= 0.0001f)
            {
                m_lastPlayerPlanar = planar;
                m_hasPlayerPlanar = true;
                return;
            }

            float measured = Mathf.Min(30f, Vector3.Distance(planar, m_lastPlayerPlanar) / dt);
            m_lastPlayerPlanar = planar;
            float t = 1f - Mathf.Exp(-6f * dt);
            m_playerPlanarSpeed = Mathf.Lerp(m_playerPlanarSpeed, measured, t);
        }

        // A point a little *behind* the player along their facing, smoothed over time.
        // Steering for this point instead of the player's exact position is what
        // keeps the chassis from jerking when the player fidgets or jumps.
        private Vector3 SmoothAim(Vector3 playerPos, float stopDist, float dt)
        {
            Vector3 aim = playerPos;
            Vector3 runDir = m_targetPlayer.transform.forward;
            runDir.y = 0f;
            // The offset behind the player is 30% of the stop distance, capped at 1.6 m: a 3 m
            // stop distance aims 0.9 m behind, and 6 m gives 1.6 m. If the flattened facing has a
            // squared length of 0.01 or less, the aim stays on the player.
            if (runDir.sqrMagnitude > 0.01f)
            {
                aim -= runDir.normalized * Mathf.Min(1.6f, stopDist * 0.3f);
            }
            aim.y = 0f;

            // The first sample, or a jump of more than 25 m such as after a teleport, snaps
            // instead of easing across the gap.
            if (!m_hasAim || Vector3.Distance(m_smoothedAim, aim) > 25f)
            {
                m_smoothedAim = aim;
                m_hasAim = true;
                return m_smoothedAim;
            }

            // The blend is time-based, so smoothing feels the same at any physics rate; t is about
            // 0.104 for a 0.02 s step.
            float t = 1f - Mathf.Exp(-5.5f * dt);
            m_smoothedAim = Vector3.Lerp(m_smoothedAim, aim, t);
            return m_smoothedAim;
        }

        // Rotates towards 'aim', but caps how fast the yaw can change based on how
        // far off the heading is. Small error = gentle heading change,
        // sharp corner = faster turn. Never spins on the spot.
        private float SteerYaw(Vector3 aim, Vector3 myPos, float playerDist, float stopDist, float dt)
        {
            // The heading is seeded from the transform the first time, and again after the filters
            // are cleared.
            if (!m_hasYaw)
            {
                m_yaw = transform.eulerAngles.y;
                m_hasYaw = true;
            }

            float current = m_yaw;
            // When the wagon is nearly stopped and within 0.35 m of the stop distance, the heading
            // is held, so it does not swivel in place as the player moves around it.
            if (m_currentSpeed < 0.3f && playerDist <= stopDist + 0.35f)
            {
                return current;
            }

            Vector3 flatToAim = aim - myPos;
            flatToAim.y = 0f;
            // Aim points closer than 0.6 m (0.36 squared) are ignored for the same reason.
            if (flatToAim.sqrMagnitude < 0.36f)
            {
                return current;
            }

            float want = Mathf.Atan2(flatToAim.x, flatToAim.z) * Mathf.Rad2Deg;
            float diff = Mathf.Abs(Mathf.DeltaAngle(current, want));
            // Errors under 0.75° snap straight to the target heading.
            if (diff < 0.75f)
            {
                m_yaw = want;
                return m_yaw;
            }

            // Damp the turn rate by the remaining heading error: small errors are
            // squared up slowly, large ones turn at the full configured rate.
            float baseTurn = Mathf.Clamp(TransporterConfig.Data.TurnSpeed, 45.0f, 360.0f);
            // Example: TurnSpeed 90 and an 11° error give alignment 0.7, so 63°/s, or 1.26° per
            // 0.02 s step; errors of 22° or more turn at the full 90°/s. TurnSpeed itself is
            // clamped to 45..360.
            float alignment = Mathf.Lerp(0.4f, 1.0f, Mathf.Clamp01(diff / 22f));
            m_yaw = Mathf.MoveTowardsAngle(current, want, baseTurn * alignment * dt);
            return m_yaw;
        }

        // Target speed for the current gap to the player. Gentle "glide in" curve:
        // keep pace with them at range, then ease off smoothly and arrive softly
        // instead of braking in a hard line at the stop distance.
        private float DesiredFollowSpeed(float playerDist, float stopDist, float maxSpeed)
        {
            // Example: stop distance 3 m, player 6 m away, pace 2 m/s, max 5: the excess is 3,
            // SmoothStep gives 0.5, and the speed is Lerp(2, 5, 0.5) = 3.5 m/s. Inside the stop
            // distance the result is 0, and the pace is clamped to the maximum.
            float excess = playerDist - stopDist;
            if (excess <= 0f)
            {
                return 0f;
            }

            // 0 at the stop distance, 1 once at least ~6m out.
            float approach = Mathf.SmoothStep(0f, 1f, Mathf.Clamp01(excess / 6.0f));
            return Mathf.Lerp(Mathf.Clamp(m_playerPlanarSpeed, 0f, maxSpeed), maxSpeed, approach);
        }

        // Pitch (nose up/down) and roll (banks into the slope) computed from samples
        // of the ground under the body: one at the middle, one ahead to pick
        // up pitch, and one to each side for roll. This is the bit that stops
        // the wheels clipping into hills. Small changes below a threshold are
        // ignored and larger ones are ramped in at a capped rate.
        private Quaternion PoseOnGround(Vector3 pos, float yaw, Vector3 flatForward, float dt)
        {
            // Horizontal axis across the wagon for the two side samples; a degenerate forward
            // falls back to world right.
            Vector3 side = Vector3.Cross(flatForward, Vector3.up);
            if (side.sqrMagnitude < 0.001f)
            {
                side = Vector3.right;
            }
            else
            {
                side.Normalize();
            }

            // Each sample picks the surface nearest a reference height. The middle sample uses the
            // filtered ground height, and the other three use the middle result, so a bridge or
            // deck under the wheels wins over terrain far below it.
            float reference = m_hasGround ? m_smoothedGroundY : pos.y;
            float midY = SampleSurface(pos, reference);
            float aheadY = SampleSurface(pos + flatForward * 2.4f, midY);
            float leftY = SampleSurface(pos - side * 1.5f, midY);
            float rightY = SampleSurface(pos + side * 1.5f, midY);

            // Example: ground 0.5 m higher 2.4 m ahead gives atan(0.5/2.4) ≈ 11.8°, negated to a
            // nose-up pitch of -11.8°. Pitch is clamped to ±18° and roll to ±12°. Roll divides by
            // 3.0, the 1.5 m + 1.5 m spacing of the side samples.
            float targetPitch = Mathf.Clamp(-Mathf.Atan2(aheadY - midY, 2.4f) * Mathf.Rad2Deg, -18f, 18f);
            float targetRoll = Mathf.Clamp(Mathf.Atan2(rightY - leftY, 3.0f) * Mathf.Rad2Deg, -12f, 12f);

            // The first sample after a reset is adopted as is, so the wagon does not ease in from
            // a stale pose.
            if (!m_hasGround)
            {
                m_smoothedGroundY = midY;
                m_smoothedPitch = targetPitch;
                m_smoothedRoll = targetRoll;
                m_hasGround = true;
            }
            else
            {
                // Move carefully. Ignore noise and do not intentionally run a
                // separate vertical animation that can lag behind rigidbody motion.
                float maxVertical = Mathf.Max(3.5f, m_currentSpeed * 1.45f);
                // Height follows at max(3.5, 1.45 × speed) m/s, for example 7.25 m/s at 5 m/s.
                // Changes under 2.5 cm are ignored, so terrain noise does not make the hull bob.
                if (Mathf.Abs(midY - m_smoothedGroundY) >= 0.025f)
                {
                    m_smoothedGroundY = Mathf.MoveTowards(m_smoothedGroundY, midY, maxVertical * dt);
                }

                // Pitch and roll ease at 32°/s, which is 0.64° per 0.02 s step, and changes under
                // 0.4° are ignored.
                const float tiltRateDeg = 32f;
                if (Mathf.Abs(Mathf.DeltaAngle(m_smoothedPitch, targetPitch)) >= 0.4f)
                {
                    m_smoothedPitch = Mathf.MoveTowardsAngle(m_smoothedPitch, targetPitch, tiltRateDeg * dt);
                }
                if (Mathf.Abs(Mathf.DeltaAngle(m_smoothedRoll, targetRoll)) >= 0.4f)
                {
                    m_smoothedRoll = Mathf.MoveTowardsAngle(m_smoothedRoll, targetRoll, tiltRateDeg * dt);
                }
            }

            // Compose yaw with pitch/roll directly.
            return Quaternion.Euler(0f, yaw, 0f) * Quaternion.Euler(m_smoothedPitch, 0f, m_smoothedRoll);
        }

        // The surface under `pos` closest in height to 'referenceY', from raycast
        // hits, terrain height and water level.
        private float SampleSurface(Vector3 pos, float referenceY)
        {
            // Starts at the reference height, so with no surfaces found the reference comes back
            // unchanged.
            float best = referenceY;
            float bestDelta = float.MaxValue;
            bool found = false;

            // The ray starts 8 m above the reference and reaches 24 m, so surfaces from 8 m above
            // to 16 m below are seen; triggers are skipped.
            int hitCount = Physics.RaycastNonAlloc(new Vector3(pos.x, referenceY + 8f, pos.z), Vector3.down,
                m_groundHits, 24f, Physics.DefaultRaycastLayers, QueryTriggerInteraction.Ignore);
            for (int i = 0; i < hitCount; i++)
            {
                Collider hitColl = m_groundHits[i].collider;
                if (hitColl == null)
                {
                    continue;
                }

                Transform ht = hitColl.transform;
                // The wagon's own colliders and any Character are skipped, so the wagon neither
                // climbs itself nor rides up onto whoever stands beside it.
                if (ht == transform || ht.IsChildOf(transform) || ht.GetComponentInParent<Character>() != null)
                {
                    continue;
                }

                ConsiderSurface(m_groundHits[i].point.y, referenceY, ref best, ref bestDelta, ref found);
            }

            // Also consider the engine's terrain height and the water level, for
            // spots where the raycast finds no collider.
            if (ZoneSystem.instance != null && ZoneSystem.instance.GetGroundHeight(pos, out float terrainY))
            {
                ConsiderSurface(terrainY, referenceY, ref best, ref bestDelta, ref found);
            }
            // Water only counts once the probe has found a water volume, which lets the wagon ride
            // a water surface when that is nearest the reference.
            float waterY = Floating.GetWaterLevel(pos, ref m_waterProbe);
            if (m_waterProbe != null)
            {
                ConsiderSurface(waterY, referenceY, ref best, ref bestDelta, ref found);
            }

            return found ? best : referenceY;
        }

        /// <summary>
        /// Keeps the candidate closest to the reference. On a tie the earlier candidate stays, so
        /// collider hits beat terrain height and terrain beats water.
        /// </summary>
        private static void ConsiderSurface(float y, float referenceY, ref float best, ref float bestDelta, ref bool found)
        {
            float delta = Mathf.Abs(y - referenceY);
            if (delta < bestDelta)
            {
                bestDelta = delta;
                best = y;
                found = true;
            }
        }

        /// <summary>
        /// MovePosition and MoveRotation on the kinematic body let its interpolation smooth the
        /// move between physics steps.
        /// </summary>
        private void ApplyDrive(Vector3 nextPos, Quaternion nextRot)
        {
            if (m_body != null)
            {
                m_body.MovePosition(nextPos);
                m_body.MoveRotation(nextRot);
            }
            else
            {
                transform.SetPositionAndRotation(nextPos, nextRot);
            }
        }

        /// <summary>
        /// Falls back to the local player when no ID is stored, or when that player is not in
        /// Player.GetAllPlayers() on this client.
        /// </summary>
        private void FindFollowTarget()
        {
            // Look up the player by the stable Valheim player ID we persisted.
            long targetID = m_nview.GetZDO().GetLong("Transporter_TargetPlayer", 0L);

            if (targetID != 0L)
            {
                foreach (Player p in Player.GetAllPlayers())
                {
                    if (p.GetPlayerID() == targetID)
                    {
                        m_targetPlayer = p;
                        return;
                    }
                }
            }

            m_targetPlayer = Player.m_localPlayer;
        }

        /// <summary>
        /// Runs every physics step on every client. Spin comes from real movement along the body's
        /// forward axis, so wheels roll backwards when the wagon goes back and stay still when it
        /// is moved sideways. Example: 0.1 m forward over a 0.45 m radius is 0.222 rad ≈ 12.7°.
        /// </summary>
        private void UpdateWheels()
        {
            Vector3 currentPos = transform.position;
            Vector3 moveVector = currentPos - m_lastPosition;
            m_lastPosition = currentPos;

            // Calculate linear displacement distance projected onto body's forward heading
            float distanceMoved = Vector3.Dot(moveVector, transform.forward);

            // Rotational spin of wheel (rad -> degrees) based on radius
            float spin = distanceMoved / m_wheelRadius * Mathf.Rad2Deg;
            m_accumulatedWheelSpin = (m_accumulatedWheelSpin + spin) % 360f;

            // Steering angle for the front wheels.
            float targetWheelSteer = 0f;
            // Front wheels point at the same smoothed aim point as the body, measured from the
            // level steering heading rather than the pitched transform, and are clamped to ±35°. A
            // parked wagon steers back to straight.
            if (IsFollowing() && m_targetPlayer != null)
            {
                // Steer towards the same (smoothed) point the body is driving for.
                Vector3 aimWorld = m_hasAim ? m_smoothedAim : m_targetPlayer.transform.position;
                Vector3 toTarget = aimWorld - transform.position;
                toTarget.y = 0f;

                Vector3 forward = m_hasYaw
                    ? Quaternion.Euler(0f, m_yaw, 0f) * Vector3.forward
                    : transform.forward;
                forward.y = 0f;
                if (toTarget.sqrMagnitude > 0.04f && forward.sqrMagnitude > 0.0001f)
                {
                    targetWheelSteer = Vector3.SignedAngle(forward, toTarget, Vector3.up);
                    targetWheelSteer = Mathf.Clamp(targetWheelSteer, -35f, 35f);
                }
            }

            // Inside FixedUpdate, Time.deltaTime equals the fixed step, so the steer eases about 5
            // × step per call, for example 0.1 at 0.02 s.
            m_currentSteerAngle = Mathf.Lerp(m_currentSteerAngle, targetWheelSteer, Time.deltaTime * 5f);

            // Rotate every wheel: preserve base model offset, roll on X-axis, steer on Y-axis!
            foreach (Transform wheel in m_allWheels)
            {
                if (wheel == null) continue;

                Quaternion baseRot = m_wheelBaseRotations.TryGetValue(wheel, out Quaternion stored) ? stored : Quaternion.identity;
                bool isSteerWheel = m_steerWheels.Contains(wheel);

                Quaternion rollRot = Quaternion.Euler(m_accumulatedWheelSpin, 0f, 0f);
                Quaternion steerRot = isSteerWheel ? Quaternion.Euler(0f, m_currentSteerAngle, 0f) : Quaternion.identity;

                // Roll is applied first and steer after it, so each wheel rolls about its own
                // steered axle on top of its rest orientation.
                wheel.localRotation = baseRot * steerRot * rollRot;
            }
        }
        // ==================== DRIVER HEAD LOOK ====================

        // Points the driver's head at whatever he's supposed to be watching.
        // Priority: the player being followed → the local player standing close by →
        // idle glances around the road ahead.
        private void UpdateDriverHead()
        {
            // Needs the head bone, its parent (TryAimHead and HeadYawToward work in parent space)
            // and the bone's rest rotation.
            if (m_driverHead == null || m_driverHead.parent == null)
            {
                return;
            }

            if (!m_boneBaseRotations.TryGetValue(m_driverHead, out Quaternion headBase))
            {
                return;
            }

            bool hasLookTarget = false;
            Player lookAt = null;
            // The followed player comes first. Otherwise the local player is watched when within 7
            // m. Either way the target must lie within 70° of straight ahead, or the driver falls
            // back to idle glances.
            if (IsFollowing() && m_targetPlayer != null && m_targetPlayer.gameObject.activeInHierarchy)
            {
                lookAt = m_targetPlayer;
            }
            else if (Player.m_localPlayer != null && Vector3.Distance(transform.position, Player.m_localPlayer.transform.position) < 7f)
            {
                lookAt = Player.m_localPlayer;
            }

            if (lookAt != null && TryAimHead(lookAt.GetHeadPoint(), 70f, out float aimYaw, out float aimPitch))
            {
                m_targetHeadYaw = aimYaw;
                m_targetHeadPitch = aimPitch;
                hasLookTarget = true;
                // While a player is tracked, the idle timer is held at 0.4 s, so a new glance
                // starts 0.4 s after the player leaves view.
                m_headIdleTimer = 0.4f;
            }

            if (!hasLookTarget)
            {
                m_headIdleTimer -= Time.deltaTime;
                if (m_headIdleTimer <= 0f)
                {
                    // Idle glances come every 1.4 to 3.2 s. Each picks one of five yaws (±42°,
                    // ±20° or straight) relative to the road heading, capped at ±75°, with a
                    // random pitch from -10° to 14°.
                    m_headIdleTimer = UnityEngine.Random.Range(1.4f, 3.2f);
                    float roadYaw = HeadYawToward(transform.forward);
                    float glance;
                    switch (UnityEngine.Random.Range(0, 5))
                    {
                        case 0:
                            glance = -42f;
                            break;
                        case 1:
                            glance = 42f;
                            break;
                        case 2:
                            glance = -20f;
                            break;
                        case 3:
                            glance = 20f;
                            break;
                        default:
                            glance = 0f;
                            break;
                    }
                    m_targetHeadYaw = Mathf.Clamp(roadYaw + glance, -75f, 75f);
                    m_targetHeadPitch = UnityEngine.Random.Range(-10f, 14f);
                }
            }

            // The easing is frame-rate independent, with t ≈ 0.072 at 60 fps. Pitch goes on X and
            // yaw on Y, on top of the rest rotation.
            float t = 1f - Mathf.Exp(-4.5f * Time.deltaTime);
            m_headLookYaw = Mathf.Lerp(m_headLookYaw, m_targetHeadYaw, t);
            m_headLookPitch = Mathf.Lerp(m_headLookPitch, m_targetHeadPitch, t);
            m_driverHead.localRotation = headBase * Quaternion.Euler(m_headLookPitch, m_headLookYaw, 0f);
        }

        // Aim the head so the driver faces the target. Yaw turns about parent-local
        // up, pitch is computed from the negated up component so the driver tilts
        // his face toward a player below him.
        private bool TryAimHead(Vector3 worldPoint, float maxYaw, out float yaw, out float pitch)
        {
            // Both outputs are zeroed first, so a rejected target still returns defined values.
            yaw = 0f;
            pitch = 0f;

            Vector3 localDir = m_driverHead.parent.InverseTransformDirection(worldPoint - m_driverHead.position);
            if (localDir.sqrMagnitude < 0.0001f)
            {
                return false;
            }

            yaw = Mathf.Atan2(localDir.x, localDir.z) * Mathf.Rad2Deg;
            float horizontal = Mathf.Sqrt(localDir.x * localDir.x + localDir.z * localDir.z);
            // Horizontal distance is floored at 5 cm, so a point almost straight above or below
            // still gives a finite pitch, later clamped to ±28°. A target below gives positive
            // pitch, and positive X rotation tilts the head forward and down.
            pitch = Mathf.Atan2(-localDir.y, Mathf.Max(0.05f, horizontal)) * Mathf.Rad2Deg;

            // Targets beyond maxYaw are rejected rather than clamped, so the caller switches to
            // idle glances.
            if (Mathf.Abs(yaw) > maxYaw)
            {
                return false;
            }

            yaw = Mathf.Clamp(yaw, -maxYaw, maxYaw);
            pitch = Mathf.Clamp(pitch, -28f, 28f);
            return true;
        }

        // Yaw toward an absolute world direction, still limited by the neck.
        private float HeadYawToward(Vector3 worldDirection)
        {
            // Converts a world direction to parent space and returns its yaw clamped to ±55°; a
            // near-zero direction gives 0.
            Vector3 localDir = m_driverHead.parent.InverseTransformDirection(worldDirection);
            if (localDir.sqrMagnitude < 0.0001f)
            {
                return 0f;
            }
            return Mathf.Clamp(Mathf.Atan2(localDir.x, localDir.z) * Mathf.Rad2Deg, -55f, 55f);
        }

        // Speech bubble over the wagon, plus a message when the local player is near.
        public void DriverSay(string line = null)
        {
            // Fixed lines passed by callers are also dropped when voice lines are turned off.
            if (!TransporterConfig.Data.EnableDriverVoiceLines)
            {
                return;
            }

            if (string.IsNullOrEmpty(line))
            {
                line = s_transporterQuotes[UnityEngine.Random.Range(0, s_transporterQuotes.Length)];
            }

            // Bubble height scales with the plugin's WagonScale setting clamped to 0.5..5, which
            // is 2.2 m at scale 1.
            Vector3 head = Vector3.up * (2.2f * Mathf.Clamp(TransporterPlugin.WagonScale.Value, 0.5f, 5.0f));
            if (Chat.instance != null)
            {
                // Valheim's NPC speech bubble, given 30 m as its cull distance and 6.5 s as its
                // lifetime.
                Chat.instance.SetNpcText(gameObject, head, 30.0f, 6.5f, "The Driver", line, false);
            }

            // The chat-log copy only reaches the local player within 18 m.
            if (Player.m_localPlayer != null && Vector3.Distance(transform.position, Player.m_localPlayer.transform.position) < 18.0f)
            {
                Player.m_localPlayer.Message(MessageHud.MessageType.TopLeft, "The Driver: \"" + line + "\"");
            }
        }

        // ==================== FOLLOW & INTERACTION ====================

        public bool IsFollowing()
        {
            // Reads the synced flag, so every client agrees on it; false when the view is invalid.
            return m_nview != null && m_nview.IsValid() && m_nview.GetZDO().GetBool("Transporter_Follow", false);
        }

        /// <summary>
        /// Flips the synced follow flag and stores the requesting player's ID as the target, or 0
        /// when parking. Starting is refused when the fuel system is on and the tank is at or below
        /// 0.05; parking is always allowed.
        /// </summary>
        public void ToggleFollow(Player player)
        {
            if (m_nview == null || !m_nview.IsValid() || player == null)
            {
                return;
            }

            // Ownership is claimed first, so the ZDO writes below come from the owner.
            if (!m_nview.IsOwner())
            {
                m_nview.ClaimOwnership();
            }

            bool newState = !IsFollowing();
            if (newState && TransporterConfig.Data.EnableFuelSystem && CurrentFuel <= 0.05f)
            {
                player.Message(MessageHud.MessageType.Center, "Cannot drive. Out of steam fuel. Shift+E, add coal or wood.");
                DriverSay("Boiler's empty, sunshine. No fuel, no wheels.");
                return;
            }

            m_nview.GetZDO().Set("Transporter_Follow", newState);
            if (newState)
            {
                m_nview.GetZDO().Set("Transporter_TargetPlayer", player.GetPlayerID());
                m_targetPlayer = player;
                player.Message(MessageHud.MessageType.Center, "The Transporter is now following you.");
                DriverSay("Engine’s running hot, terrain’s rough, and my patience is paper-thin. Let's move.");
            }
            else
            {
                m_nview.GetZDO().Set("Transporter_TargetPlayer", 0L);
                m_targetPlayer = null;
                player.Message(MessageHud.MessageType.Center, "The Transporter is now staying put.");
                DriverSay("Never change the deal. Ever.");
            }
        }

        public string GetHoverName()
        {
            return "The Transporter";
        }

        public float GetHoverOffset()
        {
            return 0.5f;
        }

        public string GetHoverText()
        {
            // Builds the hover text from the synced follow state, tank level and hull health, so
            // it matches what other clients show.
            bool isFollowing = IsFollowing();
            string status = isFollowing
                ? "<color=green>Following " + (m_targetPlayer != null ? m_targetPlayer.GetPlayerName() : "Master") + "</color>"
                : "<color=orange>Parked / Staying</color>";
            string hotKeyName = TransporterPlugin.CommandHotkey.Value.ToString();

            float activeFuel = CurrentFuel;
            float maxFuel = TransporterConfig.Data.MaxFuel;
            // Example: 30 of 100 fuel gives 30%, shown orange because it is over 20 but not over
            // 50.
            int fuelPercent = Mathf.RoundToInt((activeFuel / maxFuel) * 100f);
            string fuelColor = fuelPercent > 50 ? "green" : (fuelPercent > 20 ? "orange" : "red");
            string fuelStatus = TransporterConfig.Data.EnableFuelSystem 
                ? $"<color={fuelColor}>♨️ Boiler Steam: {fuelPercent}% ({activeFuel:0}/{maxFuel:0})</color>" 
                : "<color=cyan>♨️ Infinite Steam Power</color>";

            float health = Health;
            float maxHealth = TransporterConfig.Data.MaxVehicleHealth;
            // The health percentage divides by at least 1.
            int healthPercent = Mathf.RoundToInt((health / Mathf.Max(1f, maxHealth)) * 100f);

            // Localize expands the $KEY_Use token into the player's bound Use key.
            return Localization.instance.Localize(
                "[<color=yellow><b>The Transporter</b></color>]\n" +
                "[<color=yellow><b>$KEY_Use</b></color>] Open Cargo\n" +
                "[<color=yellow><b>LeftShift + $KEY_Use</b></color>] Open Boiler\n" +
                "[<color=yellow><b>LeftAlt + L</b></color>] Lamps: " + TransporterConfig.NormalizeLightMode(TransporterConfig.Data.LightMode) + "\n" +
                "[<color=yellow><b>" + hotKeyName + "</b></color>] " + (isFollowing ? "Stay Here" : "Follow Me") + "\n" +
                $"Status: {status} | {fuelStatus} | <color=#38bdf8>❤️ {health:0}/{maxHealth:0} HP ({healthPercent}%)</color>");
        }

        /// <summary>
        /// Hold-interactions and non-player users are refused. Alt, or either Shift key, opens the
        /// boiler bin; plain Use opens the cargo crate.
        /// </summary>
        public bool Interact(Humanoid user, bool hold, bool alt)
        {
            if (hold)
            {
                return false;
            }

            // Only players can open either container.
            if (!(user is Player player))
            {
                return false;
            }

            // Alt-use or Shift+Use opens the on-board boiler; plain Use opens the
            // cargo crate. Either Shift key counts.
            if (alt || Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
            {
                EnsureFuelHold();
                if (m_fuelContainer == null)
                {
                    return false;
                }
                // Pulls the latest saved bin contents before opening, so the GUI shows what other
                // clients stored; once the bin is open, PullFuelBin stops overwriting it.
                PullFuelBin();
                return m_fuelContainer.Interact(user, false, false);
            }

            // Falls back to false when there is no cargo container.
            return m_container != null && m_container.Interact(user, hold, alt);
        }

        /// <summary>
        /// Using any item on the wagon is routed to fuel handling; items worth no fuel are refused.
        /// </summary>
        public bool UseItem(Humanoid user, ItemDrop.ItemData item)
        {
            if (!(user is Player player) || item == null)
            {
                return false;
            }

            return TryAddFuelItem(player, item);
        }

        // ==================== BRIDGE OVERLAY UI ====================

        private void OnGUI()
        {
            // Draws the HUD only when it is enabled, on a live wagon, and with a local player
            // present.
            if (!TransporterConfig.Data.ShowFuelHud || IsPlacementGhost() || Player.m_localPlayer == null)
            {
                return;
            }

            // Only the nearest wagon draws, so several wagons never stack HUD boxes; it must also
            // be within 30 m or currently following.
            if (NearestInstance != this)
            {
                return;
            }

            float distToMe = Vector3.Distance(transform.position, Player.m_localPlayer.transform.position);
            bool isFollowing = IsFollowing();
            if (distToMe > 30.0f && !isFollowing)
            {
                return;
            }

            DrawTransporterHud();
        }

        /// <summary>
        /// Draws a fixed 270 × 120 box at the configured screen position, with rows at offsets 6,
        /// 28, 42, 60, 78 and 96.
        /// </summary>
        private void DrawTransporterHud()
        {
            float x = TransporterConfig.Data.HudPositionX;
            float y = TransporterConfig.Data.HudPositionY;
            float width = 270f;
            float height = 120f;

            GUI.backgroundColor = new Color(0.08f, 0.10f, 0.14f, 0.88f);
            GUI.Box(new Rect(x, y, width, height), GUIContent.none);

            GUIStyle titleStyle = new GUIStyle(GUI.skin.label)
            {
                fontSize = 13,
                fontStyle = FontStyle.Bold,
                richText = false,
                normal = { textColor = new Color(0.95f, 0.70f, 0.29f) }
            };

            GUIStyle labelStyle = new GUIStyle(GUI.skin.label)
            {
                fontSize = 11,
                richText = true,
                normal = { textColor = new Color(0.90f, 0.92f, 0.95f) }
            };

            GUIStyle smallStyle = new GUIStyle(GUI.skin.label)
            {
                fontSize = 11,
                normal = { textColor = new Color(0.60f, 0.65f, 0.7f) }
            };

            bool isFollowing = IsFollowing();
            string stateStr = isFollowing ? "FOLLOWING" : "PARKED";
            Color stateColor = isFollowing ? new Color(0.29f, 0.87f, 0.50f) : new Color(0.96f, 0.62f, 0.04f);
            // Title and state share one rectangle; the state style is right-aligned so both fit on
            // the first row.
            GUIStyle stateStyle = new GUIStyle(titleStyle) { alignment = TextAnchor.MiddleRight, normal = { textColor = stateColor } };

            float speed = m_currentSpeed;

            GUI.Label(new Rect(x + 10, y + 6, width - 20, 20), "THE TRANSPORTER", titleStyle);
            GUI.Label(new Rect(x + 10, y + 6, width - 20, 20), stateStr, stateStyle);

            // Fuel bar
            float currentFuel = CurrentFuel;
            float maxFuel = TransporterConfig.Data.MaxFuel;
            float fuelRatio = Mathf.Clamp01(currentFuel / maxFuel);

            float barX = x + 10, barY = y + 28, barW = width - 20, barH = 12f;
            GUI.backgroundColor = new Color(0.15f, 0.18f, 0.22f, 1f);
            GUI.Box(new Rect(barX, barY, barW, barH), GUIContent.none);
            GUI.backgroundColor = fuelRatio > 0.4f ? new Color(0.95f, 0.65f, 0.20f) : new Color(0.92f, 0.30f, 0.25f);
            // The fill sits inside the frame with a 1 px inset, and its width scales with the fuel
            // ratio. It turns red at or below 40%.
            GUI.Box(new Rect(barX + 1, barY + 1, (barW - 2) * fuelRatio, barH - 2), GUIContent.none);

            // Example: 12.5 units at 60 s per unit is 750 s, shown as 12m 30s.
            float burnSeconds = currentFuel * TransporterConfig.Data.SecondsPerFuelUnit;
            int mins = (int)(burnSeconds / 60);
            int secs = (int)(burnSeconds % 60);
            GUI.Label(new Rect(x + 10, y + 42, width - 20, 18), $"♨️ Steam: {currentFuel:0}/{maxFuel:0} ({fuelRatio * 100:0}%) — {mins}m {secs}s left", labelStyle);

            // Health Bar
            float health = Health;
            float maxHealth = TransporterConfig.Data.MaxVehicleHealth;
            int healthPercent = Mathf.RoundToInt((health / Mathf.Max(1f, maxHealth)) * 100f);
            // Above 50% is green, above 25% amber, and the rest red.
            string healthColor = healthPercent > 50 ? "#4ade80" : (healthPercent > 25 ? "#f59e0b" : "#f87171");
            GUI.Label(new Rect(x + 10, y + 60, width - 20, 18), $"❤️ Hull: <color={healthColor}>{health:0}/{maxHealth:0} HP ({healthPercent}%)</color>", labelStyle);

            // Both values read 0 without a cargo container or inventory; NrOfItems counts
            // inventory entries, one per stack.
            int slots = m_container != null && m_container.GetInventory() != null ? m_container.GetInventory().NrOfItems() : 0;
            float weight = m_container != null && m_container.GetInventory() != null ? m_container.GetInventory().GetTotalWeight() : 0f;

            GUI.Label(new Rect(x + 10, y + 78, width - 20, 18), $"📦 Cargo: {slots}/32 slots ({weight:0} kg)", labelStyle);
            GUI.Label(new Rect(x + 10, y + 96, width - 20, 18), $"Speed: {speed:0.0} m/s | Hotkey: [{TransporterPlugin.CommandHotkey.Value}]", smallStyle);
        }
        // ==================== ON-BOARD BOILER FUEL ====================
        //
        // A real Valheim Container is attached to the wagon on a child object with
        // its own non-persistent ZNetView. Its contents are saved into the wagon's
        // ZDO; UpdateBoilerFeed() then burns fuel items out of it into the steam tank.

        private void EnsureFuelHold()
        {
            // Creates or adopts the boiler bin once per live wagon. An existing child is reused
            // only if its Container has an inventory; otherwise it is destroyed and rebuilt. An
            // exception leaves m_fuelContainer null, so the next frame tries again.
            if (m_fuelContainer != null || !IsLiveWagon())
            {
                return;
            }

            Transform existingHold = transform.Find("Transporter_FuelHold");
            if (existingHold != null)
            {
                Container existingBin = existingHold.GetComponent<Container>();
                if (existingBin != null && existingBin.GetInventory() != null)
                {
                    m_fuelContainer = existingBin;
                    // Subscribes before pulling, so later edits by the player are saved into the
                    // wagon's ZDO.
                    existingBin.GetInventory().m_onChanged += OnFuelInventoryChanged;
                    PullFuelBin();
                    return;
                }
                UnityEngine.Object.Destroy(existingHold.gameObject);
            }

            try
            {
                GameObject hold = new GameObject("Transporter_FuelHold");
                hold.transform.SetParent(transform, false);
                // Components added to an inactive object run Awake only on activation. The
                // ZNetView is therefore marked non-persistent before it wakes, and its ZDO too, so
                // the bin is never saved as its own world object; the bin's contents persist only
                // through the wagon's ZDO.
                hold.SetActive(false);
                ZNetView holdView = hold.AddComponent<ZNetView>();
                holdView.m_persistent = false;
                hold.SetActive(true);
                ZDO holdZdo = holdView.GetZDO();
                if (holdZdo != null)
                {
                    holdZdo.Persistent = false;
                }

                // Deactivated again, so the Container's Awake sees the width, height and other
                // fields below; 4 × 3 gives 12 slots.
                hold.SetActive(false);
                Container bin = hold.AddComponent<Container>();
                bin.m_name = "Boiler Fuel";
                bin.m_width = 4;
                bin.m_height = 3;
                bin.m_autoDestroyEmpty = false;
                // The guard-stone check, background and privacy follow the cargo container; with
                // no cargo container the check stays on.
                bin.m_checkGuardStone = m_container == null || m_container.m_checkGuardStone;
                bin.m_open = null;
                bin.m_closed = null;
                if (m_container != null)
                {
                    bin.m_bkg = m_container.m_bkg;
                    bin.m_privacy = m_container.m_privacy;
                }
                hold.SetActive(true);

                m_fuelContainer = bin;
                Inventory binInv = bin.GetInventory();
                if (binInv != null)
                {
                    binInv.m_onChanged += OnFuelInventoryChanged;
                }
                PullFuelBin();
                TransporterPlugin.Log.LogInfo("Transporter: boiler fuel bin ready.");
            }
            catch (Exception e)
            {
                TransporterPlugin.Log.LogWarning("Transporter: boiler fuel bin failed: " + e.Message);
            }
        }

        /// <summary>
        /// Called on every bin inventory change; skipped while PullFuelBin is loading, so a reload
        /// is not echoed back as a save.
        /// </summary>
        private void OnFuelInventoryChanged()
        {
            if (!m_suppressFuelSave)
            {
                SaveFuelBin();
            }
        }

        /// <summary>
        /// Serialises the bin inventory into the wagon's ZDO under FuelBinKey. Ownership is claimed
        /// first so the write comes from the owner, and the hash is recorded so the next
        /// PullFuelBin sees nothing new.
        /// </summary>
        private void SaveFuelBin()
        {
            if (m_suppressFuelSave || m_fuelContainer == null || m_nview == null || !m_nview.IsValid())
            {
                return;
            }

            Inventory inv = m_fuelContainer.GetInventory();
            if (inv == null)
            {
                return;
            }

            if (!m_nview.IsOwner())
            {
                m_nview.ClaimOwnership();
            }

            ZPackage pkg = new ZPackage();
            inv.Save(pkg);
            byte[] bytes = pkg.GetArray();
            m_nview.GetZDO().Set(FuelBinKey, bytes);
            m_fuelBinHash = HashBytes(bytes);
        }

        /// <summary>
        /// Reloads the bin from the ZDO when the stored bytes have changed, but never while the bin
        /// is open on this client, so an open GUI is not rebuilt under the player. Missing or empty
        /// bytes clear the bin.
        /// </summary>
        private void PullFuelBin()
        {
            if (m_fuelContainer == null || m_nview == null || !m_nview.IsValid() || FuelBinOpen())
            {
                return;
            }

            Inventory inv = m_fuelContainer.GetInventory();
            if (inv == null)
            {
                return;
            }

            byte[] bytes = m_nview.GetZDO().GetByteArray(FuelBinKey);
            int hash = HashBytes(bytes);
            if (hash == m_fuelBinHash)
            {
                return;
            }

            // Loading fires inventory change callbacks; this flag keeps them from saving the same
            // bytes back.
            m_suppressFuelSave = true;
            try
            {
                inv.RemoveAll();
                if (bytes != null && bytes.Length > 0)
                {
                    inv.Load(new ZPackage(bytes));
                }
            }
            finally
            {
                m_suppressFuelSave = false;
                // The hash is recorded even if Load throws, so the same bytes are not retried on
                // every tick.
                m_fuelBinHash = hash;
            }
        }

        /// <summary>
        /// Reads InventoryGui's private current-container field by reflection, caches the field
        /// statically and compares it with this bin; returns false if the field cannot be found.
        /// </summary>
        private bool FuelBinOpen()
        {
            if (m_fuelContainer == null)
            {
                return false;
            }

            InventoryGui gui = InventoryGui.instance;
            if (gui == null || !gui.IsContainerOpen())
            {
                return false;
            }

            if (s_currentContainerField == null)
            {
                s_currentContainerField = typeof(InventoryGui).GetField("m_currentContainer",
                    BindingFlags.Instance | BindingFlags.NonPublic);
            }

            return s_currentContainerField != null && s_currentContainerField.GetValue(gui) == m_fuelContainer;
        }

        /// <summary>
        /// True when any item in the bin has a positive fuel value; UpdateLamps uses it to keep the
        /// lamps lit while fuel waits in the bin.
        /// </summary>
        private bool BinHasFuel()
        {
            Inventory inv = m_fuelContainer != null ? m_fuelContainer.GetInventory() : null;
            if (inv == null)
            {
                return false;
            }

            List<ItemDrop.ItemData> items = inv.GetAllItems();
            for (int i = 0; i < items.Count; i++)
            {
                if (FuelValue(items[i]) > 0f)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// On the owner only, every 0.75 s, moves one fuel item from the bin into the steam tank.
        /// Feeding stops when less than 0.05 units of room remain.
        /// </summary>
        private void UpdateBoilerFeed()
        {
            if (!TransporterConfig.Data.EnableFuelSystem || m_fuelContainer == null)
            {
                return;
            }

            if (m_nview == null || !m_nview.IsValid() || !m_nview.IsOwner())
            {
                return;
            }

            m_fuelFeedTimer -= Time.deltaTime;
            if (m_fuelFeedTimer > 0f)
            {
                return;
            }
            m_fuelFeedTimer = 0.75f;

            // The bin is refreshed from the ZDO first, and the open check is repeated after that,
            // so a bin open in this client's GUI is never fed from.
            if (!FuelBinOpen())
            {
                PullFuelBin();
            }
            if (FuelBinOpen())
            {
                return;
            }

            Inventory inv = m_fuelContainer.GetInventory();
            if (inv == null)
            {
                return;
            }

            float room = TransporterConfig.Data.MaxFuel - CurrentFuel;
            if (room <= 0.05f)
            {
                return;
            }

            // Feed with the best item that still fits, so a near-full tank tops off
            // with a smaller value instead of wasting a larger one.
            List<ItemDrop.ItemData> items = inv.GetAllItems();
            ItemDrop.ItemData best = null;
            float bestValue = 0f;
            for (int i = 0; i < items.Count; i++)
            {
                float value = FuelValue(items[i]);
                // Example: with 8 units of room and items worth 10 and 5, the 10 does not fit, so
                // the 5 is fed. The 0.01 tolerance lets an exact fit pass despite rounding.
                if (value > 0f && value <= room + 0.01f && value > bestValue)
                {
                    best = items[i];
                    bestValue = value;
                }
            }

            if (best == null)
            {
                return;
            }

            // One item per 0.75 s tick, so at most 80 items a minute reach the tank.
            AddFuel(bestValue);
            inv.RemoveOneItem(best);
        }

        // Cheap change-detection for the saved bin bytes.
        private static int HashBytes(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                return 0;
            }
            unchecked
            {
                int hash = data.Length;
                for (int i = 0; i < data.Length; i++)
                {
                    hash = hash * 31 + data[i];
                }
                return hash;
            }
        }
        // ==================== WAGON TAIL / HEAD LAMPS ====================
        //
        // Two warm head lamps by the front steering wheels and a warm tail lamp
        // behind them. They only light when the boiler has fuel, so "out of fuel"
        // reads at a glance. All visual — never gameplay or network state — so
        // every client builds their own lamps.

        private bool IsLiveWagon()
        {
            // False for placement ghosts, before ZNet and ZNetScene exist, and for the registered
            // prefab object itself, so setup never adds lamps or a bin to the prefab.
            if (IsPlacementGhost() || ZNet.instance == null || ZNetScene.instance == null)
            {
                return false;
            }
            // Compares this object with the prefab that ZNetScene registers under the same prefab
            // name.
            GameObject standing = ZNetScene.instance.GetPrefab(Utils.GetPrefabName(gameObject));
            return standing != null && standing != gameObject;
        }

        /// <summary>
        /// Builds the lamp root once per live wagon; the lamps themselves are created inside
        /// PositionLamps.
        /// </summary>
        private void SetupLamps()
        {
            if (m_lampsRoot != null || !IsLiveWagon())
            {
                return;
            }

            m_lampsRoot = new GameObject("Transporter_Lamps");
            m_lampsRoot.transform.SetParent(transform, false);
            PositionLamps();
        }

        // Placed from the discovered steering wheel transforms, in wagon-local space.
        private void PositionLamps()
        {
            // Creates or moves the head and tail lamps, and is called again after every scale
            // change, so the lamps track the model.
            if (m_lampsRoot == null)
            {
                return;
            }

            // The front axle is whichever end the model's own wheel transforms
            // say, not a hard-coded "+Z".
            Vector3 w1;
            Vector3 w2;
            Vector3 fwd;
            if (m_steerWheels.Count >= 2 && m_steerWheels[0] != null && m_steerWheels[1] != null)
            {
                // Steering wheel positions are converted to wagon-local space, so the lamps follow
                // wagon scale and the model's own front.
                w1 = transform.InverseTransformPoint(m_steerWheels[0].position);
                w2 = transform.InverseTransformPoint(m_steerWheels[1].position);
                fwd = w1 + w2; // direction from the wagon origin toward the steering wheels
            }
            else
            {
                // Without two steering wheels, fixed spots scaled by the model scale are used,
                // facing +Z.
                float scale = m_wagonModelTransform != null ? m_wagonModelTransform.localScale.x : 1f;
                w1 = new Vector3(-0.22f * scale, 0.28f * scale, 0.42f * scale);
                w2 = new Vector3(0.22f * scale, 0.28f * scale, 0.42f * scale);
                fwd = Vector3.forward;
            }

            fwd.y = 0f;
            // If the steering wheels sit level with the origin in the ground plane, there is no
            // usable direction, so +Z is used.
            if (fwd.sqrMagnitude < 0.01f)
            {
                fwd = Vector3.forward;
            }
            fwd.Normalize();

            // Head lamps raised and a fraction ahead of the wheels, tilted down a
            // few degrees so the road ahead lights up.
            Vector3 h1 = w1;
            Vector3 h2 = w2;
            h1.y += 0.55f;
            h2.y += 0.55f;
            h1 += fwd * 0.35f;
            h2 += fwd * 0.35f;
            // 16° about X tilts the spot lights down toward the road.
            Quaternion lookRot = Quaternion.LookRotation(fwd, Vector3.up) * Quaternion.Euler(16f, 0f, 0f);
            EnsureHeadLamp(0, "HeadLamp_L", h1, lookRot);
            EnsureHeadLamp(1, "HeadLamp_R", h2, lookRot);

            // Tail lamp centred at the back, mirrored from the front wheel distance.
            Vector3 tailMid = (w1 + w2) * 0.5f;
            tailMid.y = 0f;
            float spread = Mathf.Max(tailMid.magnitude, 0.45f);
            Vector3 tail = -fwd * (spread * 1.25f);
            tail.y = (w1.y + w2.y) * 0.5f + 0.55f;

            if (m_tailLight == null)
            {
                m_tailLight = CreateLamp("TailLamp", tail, Quaternion.identity, false);
            }
            else
            {
                m_tailLight.transform.localPosition = tail;
            }
        }

        /// <summary>
        /// Pads the list with nulls up to the index, then creates the lamp or just moves it, so
        /// repeated calls never add duplicates.
        /// </summary>
        private void EnsureHeadLamp(int index, string name, Vector3 localPos, Quaternion localRot)
        {
            while (m_headLights.Count <= index)
            {
                m_headLights.Add(null);
            }

            if (m_headLights[index] == null)
            {
                m_headLights[index] = CreateLamp(name, localPos, localRot, true);
            }
            else
            {
                m_headLights[index].transform.localPosition = localPos;
                m_headLights[index].transform.localRotation = localRot;
            }
        }

        /// <summary>
        /// Builds a lamp: an empty parented under the lamp root, a glass sphere and a Light, either
        /// a warm spot head lamp or an orange point tail lamp.
        /// </summary>
        private Light CreateLamp(string name, Vector3 localPos, Quaternion localRot, bool spot)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(m_lampsRoot.transform, false);
            go.transform.localPosition = localPos;
            go.transform.localRotation = localRot;

            GameObject orb = GameObject.CreatePrimitive(PrimitiveType.Sphere);
            orb.name = name + "_Glass";
            orb.transform.SetParent(go.transform, false);
            orb.transform.localScale = Vector3.one * (spot ? 0.16f : 0.2f);

            // The collider is removed so the glass adds no physics to the wagon.
            Collider col = orb.GetComponent<Collider>();
            if (col != null)
            {
                UnityEngine.Object.Destroy(col);
            }

            Renderer orbRenderer = orb.GetComponent<Renderer>();
            if (orbRenderer != null)
            {
                orbRenderer.sharedMaterial = LampMaterial();
                m_lampOrbs.Add(orbRenderer);
            }

            Light light = go.AddComponent<Light>();
            light.type = spot ? LightType.Spot : LightType.Point;
            light.color = spot ? new Color(1.0f, 0.93f, 0.78f) : new Color(1.0f, 0.62f, 0.28f);
            light.range = spot ? 20.0f : 8.0f;
            light.intensity = spot ? 2.2f : 1.3f;
            // spotAngle only affects the spot head lamps. No lamp casts shadows, and all are
            // forced to per-pixel lighting.
            light.spotAngle = 52f;
            light.shadows = LightShadows.None;
            light.renderMode = LightRenderMode.ForcePixel;

            return light;
        }

        // A Valheim-shader material, because a bare Standard material renders
        // pink next to every other wagon part. Borrowed from the model's own
        // meshes, then given the lamp's glow colour — same borrow-a-working-one
        // fallback TransporterGlb uses.
        private Material LampMaterial()
        {
            // Reuses the shared material unless its shader has turned into the error shader.
            if (s_lampMaterial != null && s_lampMaterial.shader != null && s_lampMaterial.shader.name != "Hidden/InternalErrorShader")
            {
                return s_lampMaterial;
            }

            Material template = null;
            if (m_wagonModelTransform != null)
            {
                Renderer[] renderers = m_wagonModelTransform.GetComponentsInChildren<Renderer>(true);
                for (int i = 0; i < renderers.Length; i++)
                {
                    Material mat = renderers[i] != null ? renderers[i].sharedMaterial : null;
                    // Takes the first model material whose shader is not hidden, so the lamp glass
                    // uses the same shader as the wagon.
                    if (mat != null && mat.shader != null && mat.shader.name != "Hidden/InternalErrorShader" && !mat.shader.name.StartsWith("Hidden/"))
                    {
                        template = mat;
                        break;
                    }
                }
            }

            Shader shader = template != null ? template.shader : TransporterGlb.FindValidShader();
            if (shader == null || shader.name == "Hidden/InternalErrorShader")
            {
                // With no usable shader, null is returned and the glass gets no material.
                return null;
            }

            Material mat2 = new Material(shader);
            mat2.name = "Transporter_Lamp";
            mat2.shaderKeywords = Array.Empty<string>();
            CopyFloat(template, mat2, "_Hue");
            CopyFloat(template, mat2, "_Saturation");
            CopyFloat(template, mat2, "_Value");
            // _Value is copied first, then raised to 1.6 to brighten the glow.
            if (mat2.HasProperty("_Value"))
            {
                mat2.SetFloat("_Value", 1.6f);
            }
            if (mat2.HasProperty("_Glossiness"))
            {
                mat2.SetFloat("_Glossiness", 0.35f);
            }
            if (mat2.HasProperty("_Metallic"))
            {
                mat2.SetFloat("_Metallic", 0f);
            }

            // The shader multiplies its albedo texture by the colour, so supply a
            // small white texture for the glow colour to tint.
            Color glow = new Color(1.0f, 0.62f, 0.22f, 1.0f);
            // A 4 × 4 white texture is enough, since the glow comes from tinting it.
            Texture2D white = new Texture2D(4, 4, TextureFormat.RGBA32, false);
            Color[] whitePx = new Color[16];
            for (int i = 0; i < whitePx.Length; i++)
            {
                whitePx[i] = Color.white;
            }
            white.SetPixels(whitePx);
            // The makeNoLongerReadable argument drops the CPU copy of the pixels after upload.
            white.Apply(false, true);
            mat2.mainTexture = white;
            if (mat2.HasProperty("_MainTex"))
            {
                mat2.SetTexture("_MainTex", white);
            }
            mat2.color = glow;
            if (mat2.HasProperty("_Color"))
            {
                mat2.SetColor("_Color", glow);
            }
            if (mat2.HasProperty("_BaseColor"))
            {
                mat2.SetColor("_BaseColor", glow);
            }

            s_lampMaterial = mat2;
            return mat2;
        }

        private static void CopyFloat(Material from, Material to, string property)
        {
            if (from != null && to != null && from.HasProperty(property) && to.HasProperty(property))
            {
                to.SetFloat(property, from.GetFloat(property));
            }
        }

        // Lamps only burn while the steam tank or the boiler bin has something in it.
        private void UpdateLamps()
        {
            if (m_lampsRoot == null)
            {
                return;
            }

            // Power counts a tank above 0.05 or fuel waiting in the bin, then passes through
            // TransporterConfig.LampsPowered, which has the final say.
            bool powered = TransporterConfig.LampsPowered(!TransporterConfig.Data.EnableFuelSystem || CurrentFuel > 0.05f || BinHasFuel());
            bool driving = m_currentSpeed > 0.4f;
            // Tiny deterministic flicker — an oil lamp, not a strobe.
            float flicker = 0.9f + Mathf.PerlinNoise(Time.time * 5.5f, 1.7f) * 0.18f;
            // Head lamps run at 2.8 above 0.4 m/s and at 1.35 otherwise, without flicker.
            float headIntensity = !powered ? 0f : (driving ? 2.8f : 1.35f);
            float tailIntensity = powered ? 1.25f * flicker : 0f;

            for (int i = 0; i < m_headLights.Count; i++)
            {
                Light light = m_headLights[i];
                if (light == null)
                {
                    continue;
                }
                light.intensity = headIntensity;
                // Lights at or below 0.05 intensity are disabled rather than left on at zero.
                light.enabled = headIntensity > 0.05f;
            }
            if (m_tailLight != null)
            {
                m_tailLight.intensity = tailIntensity;
                m_tailLight.enabled = tailIntensity > 0.05f;
            }

            // The glass follows power alone, so the orbs stay visible while parked.
            bool orbOn = powered;
            for (int i = 0; i < m_lampOrbs.Count; i++)
            {
                if (m_lampOrbs[i] != null)
                {
                    m_lampOrbs[i].enabled = orbOn;
                }
            }
        }

        // ==================== FUEL SYSTEM ====================
        public void AddFuel(float amount)
        {
            // Adds to the synced tank, clamped to 0..MaxFuel; negative amounts drain it.
            CurrentFuel = Mathf.Clamp(CurrentFuel + amount, 0f, TransporterConfig.Data.MaxFuel);
        }

        /// <summary>
        /// Using a fuel item drops one of it into the boiler bin when a bin exists. The tank is
        /// filled directly only when no bin could be made.
        /// </summary>
        public bool TryAddFuelItem(Player player, ItemDrop.ItemData item)
        {
            if (item == null || item.m_shared == null)
            {
                return false;
            }

            float fuelValue = FuelValue(item);

            if (fuelValue <= 0f)
            {
                return false;
            }

            // Using a fuel item on the wagon drops one into the boiler bin: still
            // plain fuel in plain sight — anyone near the wagon may take it back out.
            EnsureFuelHold();
            Inventory binInv = m_fuelContainer != null ? m_fuelContainer.GetInventory() : null;
            if (binInv != null)
            {
                // A clone with a stack of 1 goes into the bin, and one item is removed from the
                // player only after the add succeeds.
                ItemDrop.ItemData one = item.Clone();
                one.m_stack = 1;
                if (!binInv.AddItem(one))
                {
                    player.Message(MessageHud.MessageType.Center, "The boiler bin is full.");
                    return false;
                }

                player.GetInventory().RemoveOneItem(item);
                // Saved explicitly, so the wagon's ZDO holds the new item straight away.
                SaveFuelBin();
                player.Message(MessageHud.MessageType.Center, "Stowed in the boiler. Shift+E to open it.");
                return true;
            }

            // Without a bin, a full tank refuses the item, so nothing is consumed.
            if (CurrentFuel >= TransporterConfig.Data.MaxFuel)
            {
                player.Message(MessageHud.MessageType.Center, "The Transporter boiler is already full.");
                return false;
            }

            player.GetInventory().RemoveOneItem(item);
            AddFuel(fuelValue);

            int percent = Mathf.RoundToInt((CurrentFuel / TransporterConfig.Data.MaxFuel) * 100f);
            player.Message(MessageHud.MessageType.Center, $"Boiler refueled. +{fuelValue:0} fuel, {CurrentFuel:0}/{TransporterConfig.Data.MaxFuel:0} ({percent}%).");
            return true;
        }

        /// <summary>
        /// Matches by substring on the lowercase shared name or drop prefab name. The first match
        /// wins, in the order coal, wood, surtling; anything else is worth 0.
        /// </summary>
        private static float FuelValue(ItemDrop.ItemData item)
        {
            if (item == null || item.m_shared == null)
            {
                return 0f;
            }

            string name = item.m_shared.m_name.ToLowerInvariant();
            string prefab = item.m_dropPrefab != null ? item.m_dropPrefab.name.ToLowerInvariant() : "";

            // Coal is checked first, so a name matching both coal and wood gets the coal value.
            if (name.Contains("coal") || prefab.Contains("coal"))
            {
                return TransporterConfig.Data.CoalFuelValue;
            }

            if (name.Contains("wood") || prefab.Contains("wood"))
            {
                return TransporterConfig.Data.WoodFuelValue;
            }

            if (name.Contains("surtling") || prefab.Contains("surtlingcore"))
            {
                return TransporterConfig.Data.SurtlingCoreFuelValue;
            }

            return 0f;
        }
    }
}
