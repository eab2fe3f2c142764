/*
 * What a query resolver sees: the request's parameters and a result to set.
 */
namespace Common.Query
{
	public interface IQueryRequest
	{
		void AddParameter(string key, object value);

		object GetParameter(string key);
	}

	public interface IMutableQueryResult
	{
		void Set(object value);
	}
}
