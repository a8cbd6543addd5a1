// Stand-in for Unity's UnityEngine.NavMeshAgent: follows straight-line paths; the PlayerLoop moves an
// enabled agent toward its destination at its speed each frame (after Update).
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Agents register themselves on construction, and UpdateAgents drops destroyed ones and steps
    /// each active, enabled one. A step spends a distance budget of speed * deltaTime along the
    /// remaining corners and can pass several corners in one frame. With speed 3.5 and deltaTime
    /// 0.1 the budget is 0.35, so a corner 0.2 away is reached and 0.15 carries on toward the next.
    /// It halts stoppingDistance short of the last corner only. Unlike Unity's agent, it ignores
    /// acceleration, angularSpeed, avoidance and radius: velocity is the frame's displacement over
    /// deltaTime, and rotation snaps to the horizontal direction moved. isOnNavMesh is always true,
    /// pathPending and isPathStale are always false, there are no off-mesh links,
    /// SamplePathPosition always returns false, and area costs stay 1.
    /// </summary>
    public sealed class NavMeshAgent : Behaviour
    {
        internal static readonly List<NavMeshAgent> s_agents = new List<NavMeshAgent>();

        private NavMeshPath m_path = new NavMeshPath();
        private int m_corner;
        private Vector3 m_destination;
        private Vector3 m_velocity;
        private bool m_stopped;

        public NavMeshAgent()
        {
            s_agents.Add(this);
        }

        public float speed { get; set; } = 3.5f;
        public float angularSpeed { get; set; } = 120f;
        public float acceleration { get; set; } = 8f;
        public float stoppingDistance { get; set; }
        public bool autoBraking { get; set; } = true;
        public bool autoRepath { get; set; } = true;
        public bool autoTraverseOffMeshLink { get; set; } = true;
        public bool updatePosition { get; set; } = true;
        public bool updateRotation { get; set; } = true;
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public float baseOffset { get; set; }
        public ObstacleAvoidanceType obstacleAvoidanceType { get; set; } = ObstacleAvoidanceType.HighQualityObstacleAvoidance;
        public int avoidancePriority { get; set; } = 50;
        public int areaMask { get; set; } = NavMesh.AllAreas;
        public int walkableMask { get { return areaMask; } set { areaMask = value; } }
        public bool isOnNavMesh { get { return true; } }
        public bool isOnOffMeshLink { get { return false; } }
        public bool isPathStale { get { return false; } }
        public bool pathPending { get { return false; } }
        public OffMeshLinkData currentOffMeshLinkData { get { return new OffMeshLinkData(); } }
        public OffMeshLinkData nextOffMeshLinkData { get { return new OffMeshLinkData(); } }
        public Vector3 velocity { get { return m_velocity; } set { m_velocity = value; } }
        public Vector3 nextPosition { get { return transform.position; } set { transform.position = value; } }
        public Vector3 desiredVelocity { get { return hasPath && !m_stopped ? (steeringTarget - transform.position).normalized * speed : Vector3.zero; } }
        public bool hasPath { get { return m_path.m_corners.Length > 0 && m_corner < m_path.m_corners.Length; } }
        public NavMeshPathStatus pathStatus { get { return m_path.status; } }
        public Vector3 pathEndPosition { get { return hasPath ? m_path.m_corners[m_path.m_corners.Length - 1] : transform.position; } }

        public bool isStopped
        {
            get { return m_stopped; }
            set { m_stopped = value; }
        }

        public NavMeshPath path
        {
            get { return m_path; }
            set { SetPath(value); }
        }

        public Vector3 destination
        {
            get { return m_destination; }
            set { SetDestination(value); }
        }

        public Vector3 steeringTarget
        {
            get { return hasPath ? m_path.m_corners[m_corner] : transform.position; }
        }

        public float remainingDistance
        {
            get
            {
                if (!hasPath)
                {
                    return 0f;
                }
                float d = Vector3.Distance(transform.position, m_path.m_corners[m_corner]);
                for (int i = m_corner + 1; i < m_path.m_corners.Length; i++)
                {
                    d += Vector3.Distance(m_path.m_corners[i - 1], m_path.m_corners[i]);
                }
                return d;
            }
        }

        public bool SetDestination(Vector3 target)
        {
            m_destination = target;
            var p = new NavMeshPath();
            NavMesh.CalculatePath(transform.position, target, areaMask, p);
            return SetPath(p);
        }

        public bool SetPath(NavMeshPath path)
        {
            m_path = path ?? new NavMeshPath();
            m_corner = m_path.m_corners.Length > 1 ? 1 : 0;
            if (m_path.m_corners.Length > 0)
            {
                m_destination = m_path.m_corners[m_path.m_corners.Length - 1];
            }
            return m_path.status != NavMeshPathStatus.PathInvalid;
        }

        public bool CalculatePath(Vector3 targetPosition, NavMeshPath path)
        {
            return NavMesh.CalculatePath(transform.position, targetPosition, areaMask, path);
        }

        public void ResetPath()
        {
            m_path = new NavMeshPath();
            m_corner = 0;
            m_velocity = Vector3.zero;
        }

        public void Stop() { m_stopped = true; m_velocity = Vector3.zero; }
        public void Stop(bool stopUpdates) { Stop(); }
        public void Resume() { m_stopped = false; }

        public bool Warp(Vector3 newPosition)
        {
            transform.position = newPosition;
            ResetPath();
            return true;
        }

        public void Move(Vector3 offset)
        {
            transform.position += offset;
        }

        public void CompleteOffMeshLink() { }
        public void ActivateCurrentOffMeshLink(bool activated) { }

        public bool Raycast(Vector3 targetPosition, out NavMeshHit hit)
        {
            return NavMesh.Raycast(transform.position, targetPosition, out hit, areaMask);
        }

        public bool FindClosestEdge(out NavMeshHit hit)
        {
            return NavMesh.FindClosestEdge(transform.position, out hit, areaMask);
        }

        public bool SamplePathPosition(int areaMask, float maxDistance, out NavMeshHit hit)
        {
            hit = new NavMeshHit { position = transform.position, mask = 1 };
            return false;
        }

        public float GetAreaCost(int areaIndex) { return 1f; }
        public void SetAreaCost(int areaIndex, float areaCost) { }

        /// <summary>Moves the agents along their paths (called by the PlayerLoop).</summary>
        internal static void UpdateAgents(float deltaTime)
        {
            s_agents.RemoveAll(a => a.m_destroyed);
            foreach (NavMeshAgent a in s_agents.ToArray())
            {
                if (a.gameObject != null && a.isActiveAndEnabled)
                {
                    a.Step(deltaTime);
                }
            }
        }

        private void Step(float deltaTime)
        {
            if (!hasPath || m_stopped)
            {
                m_velocity = Vector3.zero;
                return;
            }
            float budget = speed * deltaTime;
            Vector3 pos = transform.position;
            Vector3 start = pos;
            while (budget > 0f && hasPath)
            {
                bool last = m_corner == m_path.m_corners.Length - 1;
                Vector3 target = m_path.m_corners[m_corner];
                Vector3 delta = target - pos;
                float dist = delta.magnitude;
                float stopAt = last ? stoppingDistance : 0f;
                if (dist - stopAt <= budget)
                {
                    pos = dist > stopAt && dist > 0f ? pos + delta / dist * (dist - stopAt) : pos;
                    budget -= Mathf.Max(0f, dist - stopAt);
                    m_corner++;
                }
                else
                {
                    pos += delta / dist * budget;
                    budget = 0f;
                }
            }
            m_velocity = deltaTime > 0f ? (pos - start) / deltaTime : Vector3.zero;
            if (updatePosition)
            {
                transform.position = pos;
            }
            if (updateRotation && (pos - start).sqrMagnitude > 1E-8f)
            {
                Vector3 flat = new Vector3(pos.x - start.x, 0f, pos.z - start.z);
                if (flat.sqrMagnitude > 1E-8f)
                {
                    transform.rotation = Quaternion.LookRotation(flat);
                }
            }
        }
    }
}
