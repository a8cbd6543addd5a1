namespace Assets.Scripts.Mission.Logic
{
    public partial struct EntityId
    {
        /// <summary>
        /// The number of the id.
        /// </summary>
        public uint Id
        {
            get { return m_id; }
        }

        /// <summary>
        /// The registered entity with this id, or null.
        /// </summary>
        public IEntity GetEntity()
        {
            return LogicMain.GetEntity(this);
        }

        /// <summary>
        /// The registered entity with this id when it is a T, or null.
        /// </summary>
        public T GetEntity<T>() where T : class
        {
            return LogicMain.GetEntity(this) as T;
        }
    }
}
