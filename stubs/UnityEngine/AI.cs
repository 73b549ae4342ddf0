// Stand-in for the Unity engine: navigation (UnityEngine.AI); the walkable ground is a square on y = 0.
namespace UnityEngine.AI
{
    public struct NavMeshHit
    {
        public Vector3 position;
    }

    public static class NavMesh
    {
        // Stand-in only: the host sets the walkable square, |x| and |z| up to this, as Unity bakes it for a scene.
        public static float walkableHalfSize;

        // The nearest walkable point; false when it is farther than maxDistance.
        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            hit = new NavMeshHit { position = new Vector3(Mathf.Clamp(sourcePosition.x, -walkableHalfSize, walkableHalfSize), 0f,
                Mathf.Clamp(sourcePosition.z, -walkableHalfSize, walkableHalfSize)) };
            return Vector3.Distance(sourcePosition, hit.position) <= maxDistance;
        }

        public static int GetAreaFromName(string areaName) { return areaName == "Walkable" ? 0 : -1; }
    }

    // Walks its object straight to the destination each frame and stops within stoppingDistance.
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public float stoppingDistance;
        public bool updatePosition = true;
        public bool updateRotation = true;
        Vector3 target;
        bool hasPath;

        public float remainingDistance
        {
            get { return hasPath ? Vector3.Distance(Flat(transform.position), Flat(target)) : 0f; }
        }

        public Vector3 desiredVelocity
        {
            get
            {
                if (!enabled || !hasPath || remainingDistance <= stoppingDistance)
                {
                    return Vector3.zero;
                }
                return Vector3.Normalize(Flat(target) - Flat(transform.position)) * speed;
            }
        }

        public bool SetDestination(Vector3 target)
        {
            if (!enabled)
            {
                Debug.LogError("\"SetDestination\" can only be called on an active agent that has been placed on a NavMesh.");
                return false;
            }
            this.target = target;
            hasPath = true;
            return true;
        }

        static Vector3 Flat(Vector3 v) { return new Vector3(v.x, 0f, v.z); }

        internal override void Tick(float dt)
        {
            Vector3 velocity = desiredVelocity;
            if (velocity == Vector3.zero)
            {
                return;
            }
            float step = System.Math.Min(speed * dt, remainingDistance);
            if (updatePosition)
            {
                transform.position += Vector3.Normalize(velocity) * step;
            }
            if (updateRotation)
            {
                transform.rotation = Quaternion.LookRotation(velocity);
            }
        }
    }
}
