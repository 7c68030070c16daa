// A plain stand-in for Unity's physics types (Rigidbody, Collider, BoxCollider, SphereCollider, Physics, RaycastHit),
// written from the callers in src/Transporter. There is no physics world: bodies are data holders, MovePosition and
// MoveRotation place the transform at once, and raycasts hit nothing.
namespace UnityEngine
{
    public sealed class Rigidbody : Component
    {
        [field: SerializeField] public float mass { get; set; } = 1f;
        [field: SerializeField] public bool isKinematic { get; set; }
        [field: SerializeField] public bool useGravity { get; set; } = true;
        [field: SerializeField] public RigidbodyInterpolation interpolation { get; set; }
        public Vector3 linearVelocity { get; set; }
        public Vector3 angularVelocity { get; set; }

        public void MovePosition(Vector3 position)
        {
            transform.position = position;
        }

        public void MoveRotation(Quaternion rot)
        {
            transform.rotation = rot;
        }
    }

    public enum RigidbodyInterpolation
    {
        Interpolate = 1
    }

    public class Collider : Component
    {
        [SerializeField] private bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }
    }

    public sealed class BoxCollider : Collider
    {
        [field: SerializeField] public Vector3 size { get; set; } = Vector3.one;
        [field: SerializeField] public Vector3 center { get; set; }
    }

    public sealed class SphereCollider : Collider
    {
    }

    public struct RaycastHit
    {
        public Collider collider { get; }
        public Vector3 point { get; }
    }

    public enum QueryTriggerInteraction
    {
        Ignore = 1
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;

        /// <summary>No colliders are simulated, so no ray hits anything.</summary>
        public static int RaycastNonAlloc(Vector3 origin, Vector3 direction, RaycastHit[] results, float maxDistance, int layerMask, QueryTriggerInteraction queryTriggerInteraction)
        {
            return 0;
        }
    }
}
