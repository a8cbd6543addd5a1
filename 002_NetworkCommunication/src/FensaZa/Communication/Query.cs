/*
 * A request whose outcome reaches the caller through one callback: Progress reports an in-progress
 * result with no model, and EndRead reports the final status together with the model.
 */
using System;

namespace FensaZa.Communication
{
	public class Query<T> : Request
		where T : Model
	{
		public delegate void TQueryCallback(QueryResult _result, T _type);

		public TQueryCallback QueryCallback	{ get { return m_QueryCallback; } private set { m_QueryCallback = value; } }

		bool Ended	{ set { m_Ended = value; } }

		TQueryCallback m_QueryCallback = null;

		bool m_Ended = false;

		public Query(Params _param, TQueryCallback _callback = null)
			: base(_param)
		{
			QueryCallback = _callback;
		}
		
		public void EndRead(RequestResult _result, T _type)
		{
			// Ended is recorded even without a callback; a null callback makes both reports
			// silent.
			Ended = true;
			if (QueryCallback!=null)
			{
				QueryCallback(new QueryResult(this, _result), _type);
			}
		}

		public void Progress(float _progress)
		{
			if (QueryCallback != null)
			{
				QueryCallback(new QueryResult(this, new RequestResult(RequestResult.Status.InProgress, _progress)), null);
			}
		}
	}
}
