/*
 * Base for components that serve typed requests: a subclass names the message types it accepts,
 * takes requests in BeginRead and works them off in the UpdateAsync coroutine that Start launches
 * after setting Running.
 */
using SharedBaseLib.Core;
using UnityEngine;
using System.Collections;
using System;

namespace FensaZa.Communication
{
	public abstract class IProvider : MonoBehaviour
    {
        #region Members

		protected const float TimeBetweenUpdates	= 0.1f;
		protected BBDictionary<Type, Request> m_requests = new BBDictionary<Type, Request>();

		private bool m_bRunning;
		private QueryResult m_result;

		#endregion

        #region Properties

		public bool Running	{ get { return m_bRunning; } private set { m_bRunning = value; }}
		protected QueryResult Result	{ get { return m_result; } set {m_result = value;} }
        #endregion

        public abstract void Initialize();
		public abstract bool Accepts(Type _type);

        protected abstract IEnumerator UpdateAsync();

		protected virtual void Start()
		{
			Running = true;
			StartCoroutine(UpdateAsync());
		}

		public virtual void OnDestroy()
		{
			// Clearing Running lets loops that test it end, and removing this requester lets the
			// bundle manager unload bundles that no other requester still holds.
			Running = false;
			FensaZa.AssetBundles.AssetBundleManager.Instance.RemoveRequester(this);
		}

		public abstract bool BeginRead<T>(Request _request)
			where T : Message;
	}
}
