namespace FensaZa.Communication
{
	/// <summary>
	/// What a provider answers about a request; the request keeps its latest RequestResult.
	/// </summary>
	public class QueryResult
	{
		readonly Request m_request;

		public Request Request	{ get { return m_request; } }

		public QueryResult(Request _request, RequestResult _result)
		{
			m_request = _request;
			// With a null request, the result is dropped and Request stays null.
			if (_request != null)
			{
				_request.RequestResult = _result;
			}
		}
	}
}
