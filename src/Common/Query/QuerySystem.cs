/*
 * Routes typed queries, by string id, to resolvers held in one static table. A caller starts a
 * request, adds parameters, then completes it. Completion looks the resolver up again, lets it
 * fill a fresh result and casts that result to the requested type. Query does both steps for calls
 * that need no parameters.
 */
using System.Collections.Generic;

using UnityEngine;

namespace Common.Query
{
	public delegate void QueryResultResolver(IQueryRequest request, IMutableQueryResult result);

	public static class QuerySystem
	{
		private static readonly Dictionary<string, QueryResultResolver> resolvers = new Dictionary<string, QueryResultResolver>();

		// A scene loaded again registers its resolvers again: the newer replaces the older.
		public static void RegisterResolver(string id, QueryResultResolver resolver)
		{
			if(resolvers.ContainsKey(id)) {
				Debug.Log("QuerySystem: replacing the resolver of " + id);
			}
			resolvers[id] = resolver;
		}

		public static void RemoveResolver(string id)
		{
			resolvers.Remove(id);
		}

		public static bool HasResolver(string id)
		{
			return resolvers.ContainsKey(id);
		}

		public static IQueryRequest Start(string id)
		{
			Assertion.Assert(resolvers.ContainsKey(id), "No resolver for query " + id);
			return new QueryRequest(id);
		}

		public static T Complete<T>(IQueryRequest request)
		{
			// Only requests made by Start can be completed; any other IQueryRequest fails this
			// cast.
			QueryRequest query = (QueryRequest)request;
			QueryResultResolver resolver;
			// The resolver is looked up again because it may have been removed between Start and
			// Complete.
			if(!resolvers.TryGetValue(query.Id, out resolver)) {
				Assertion.Assert(false, "No resolver for query " + query.Id);
				return default(T);
			}
			QueryResult result = new QueryResult();
			resolver(request, result);
			// A resolver that never calls Set leaves Value null. That casts to null for a
			// reference type, but for a value type T the cast throws.
			return (T)result.Value;
		}

		public static T Query<T>(string id)
		{
			return Complete<T>(Start(id));
		}

		private class QueryRequest : IQueryRequest
		{
			private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

			public QueryRequest(string id)
			{
				Id = id;
			}

			public string Id { get; private set; }

			public void AddParameter(string key, object value)
			{
				parameters[key] = value;
			}

			public object GetParameter(string key)
			{
				object value;
				parameters.TryGetValue(key, out value);
				return value;
			}
		}

		private class QueryResult : IMutableQueryResult
		{
			public object Value { get; private set; }

			public void Set(object value)
			{
				Value = value;
			}
		}
	}
}
