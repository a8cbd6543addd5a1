using UnityEngine;

namespace Assets.Scripts.Mission
{
    /// <summary>
    /// An actor of a scripted sequence: its fixed movable walks it straight ahead once started.
    /// </summary>
    public class StandardActor : MonoBehaviour
    {
        /// <summary>
        /// A scripted straight walk at a fixed speed.
        /// </summary>
        public class Movable
        {
            public float Speed = 1.5f;

            public bool IsMovingStraight { get; private set; }

            /// <summary>The actor walks straight ahead.</summary>
            public void StartMoveStraight()
            {
                // Nothing in this class sets the flag back to false, so once started the walk
                // lasts as long as the movable.
                IsMovingStraight = true;
            }
        }

        private readonly Movable m_fixedMovable = new Movable();

        public Movable FixedMovable { get { return m_fixedMovable; } }

        private void Update()
        {
            if (m_fixedMovable.IsMovingStraight)
            {
                // Scaling by Time.deltaTime makes Speed a rate per second, so 1.5 moves the actor
                // 1.5 units each second whatever the frame rate.
                transform.position += transform.forward * m_fixedMovable.Speed * Time.deltaTime;
            }
        }
    }
}
