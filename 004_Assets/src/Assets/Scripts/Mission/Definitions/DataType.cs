/*
 * Typed handle for one kind of definition, holding a GameID rebuilt from the given id's Guid.
 * IsValid asks the subclass's data manager about this handle, and CompareTo orders handles by
 * Guid.
 */
using Database;
using SharedBaseLib.Core;
using SharedBaseLib.Serialization;
using SolraDor.Utils;

namespace Assets.Scripts.Mission.Definitions
{
    public abstract partial class DataType<TType, TDefinition> : IDataType, System.IComparable<TType> where TType : DataType<TType, TDefinition>, IDataType where TDefinition : class, Data.IDefinition
    {
        private readonly GameID m_gameID;

        protected abstract IDataManager<TType, TDefinition> DataManager { get; }

        protected DataType(GameID _gameID)
        {
            this.m_gameID = new GameID(_gameID.Guid);
        }

        public GameID GameID
        {
            get { return this.m_gameID; }
        }

        public bool IsValid
        {
            // The cast to TType works when the subclass passes itself as TType; a subclass that
            // names another type there throws InvalidCastException here.
            get { return this.DataManager.IsValid((TType)this); }
        }

        /// <summary>
        /// Orders by Guid alone; a null _other throws NullReferenceException.
        /// </summary>
        public int CompareTo(TType _other)
        {
            return this.m_gameID.Guid.CompareTo(_other.m_gameID.Guid);
        }
    }
}
