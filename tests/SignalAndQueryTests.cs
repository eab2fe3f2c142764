/*
 * Tests the signal and query systems themselves. For PREPARE_CANDIDATES it checks that a listener
 * added twice is called once, that a removed listener is not called, and that a parameter set
 * earlier is cleared when setup dispatches. For queries it checks that the resolver registered
 * last answers, using the request's parameters, and that a removed resolver answers null.
 */
using System.Collections.Generic;
using Common.Query;
using Common.Signal;
using Example;
using Game;
using Xunit;

namespace Tests
{
	public class SignalAndQueryTests
	{
		[Fact]
		public void SetupSendsBothCandidatesAndParametersStayUntilCleared()
		{
			MainScene.Build();
			List<string> received = new List<string>();
			// Records the first candidate's name and whether the earlier "Stale" parameter was
			// still present.
			SignalListener listener = parameters => received.Add(((CandidateData)parameters.GetParameter("Candidate1")).Name + "," + parameters.HasParameter("Stale"));
			Signal prepare = GameSignals.PREPARE_CANDIDATES;
			prepare.AddListener(listener);
			prepare.AddListener(listener);
			prepare.AddParameter("Stale", true);

			GameSignals.BEGIN_SETUP.Dispatch();
			prepare.RemoveListener(listener);
			GameSignals.BEGIN_SETUP.Dispatch();

			// One call although added twice, none once removed, and the earlier parameter cleared.
			Assert.Equal(new[] { "Reyes,False" }, received);
			Assert.Equal("Ramos", ((CandidateData)prepare.GetParameter("Candidate2")).Name);
			Assert.Null(prepare.GetParameter("Candidate3"));
		}

		[Fact]
		public void QueriesAreAnsweredByTheLatestResolverWithTheirParameters()
		{
			QuerySystem.RegisterResolver("Twice", (request, result) => result.Set(0));
			// The second registration replaces the first, so 21 gives 42 rather than 0.
			QuerySystem.RegisterResolver("Twice", (request, result) => result.Set(2 * (int)request.GetParameter("Value")));
			IQueryRequest query = QuerySystem.Start("Twice");
			query.AddParameter("Value", 21);

			Assert.Equal(42, QuerySystem.Complete<int>(query));
			QuerySystem.RemoveResolver("Twice");
			Assert.False(QuerySystem.HasResolver("Twice"));
			Assert.Null(QuerySystem.Query<string>("Twice"));
		}
	}
}
