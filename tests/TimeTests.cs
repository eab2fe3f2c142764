/*
 * Checks time-driven behaviour on a freshly built main scene: the scene-transition fade, a
 * TimedWaitAction inside an Fsm, and the world camera's zoom on election day. Engine.RunFor and
 * the Tick helper advance time, and GameSignals dispatches drive the fade and the camera.
 */
using Common.Fsm;
using Common.Fsm.Action;
using Example;
using Game;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class TimeTests
	{
		[Fact]
		public void FadeRunsTheTransitionUnderTheCoverThenTheFinishAction()
		{
			MainScene.Build();
			string steps = "";
			RequestTransition(() => steps += "transition;", () => steps += "finish;");

			// At 0.5 s neither action has run and the cover is up; by 1.1 s only the transition
			// has run; by 2.2 s the finish has run and the cover is gone.
			Engine.RunFor(0.5f);
			Assert.Equal("", steps);
			Assert.NotNull(GameObject.Find("FadeCover"));
			Engine.RunFor(0.6f);
			Assert.Equal("transition;", steps);
			Engine.RunFor(1.1f);
			Assert.Equal("transition;finish;", steps);
			Assert.Null(GameObject.Find("FadeCover"));
		}

		[Fact]
		public void TimedWaitFollowsItsTimeReferenceAndIgnoresUnknownEvents()
		{
			MainScene.Build();
			Fsm fsm = new Fsm("Test");
			FsmState waiting = fsm.AddState("Waiting");
			FsmState done = fsm.AddState("Done");
			TimedWaitAction wait = new TimedWaitAction(waiting, TimeReferenceManager.WORLD_TIME, "Finished");
			wait.Init(1.0f);
			waiting.AddAction(wait);
			waiting.AddTransition("Finished", done);
			fsm.Start("Waiting");

			// While the world is paused, 2 s pass without the wait ending, and an event with no
			// transition leaves the state unchanged.
			GameSignals.PAUSE_WORLD.Dispatch();
			Tick(fsm, 2.0f);
			fsm.SendEvent("Unknown");
			Assert.Same(waiting, fsm.GetCurrentState());

			GameSignals.RESUME_WORLD.Dispatch();
			// 0.9 s after resuming is short of the 1.0 s wait, and 0.2 s more crosses it.
			Tick(fsm, 0.9f);
			Assert.Same(waiting, fsm.GetCurrentState());
			Tick(fsm, 0.2f);
			Assert.Same(done, fsm.GetCurrentState());
		}

		[Fact]
		public void ElectionDayZoomsTheWorldCamerasOutUntilTheNextSetup()
		{
			MainScene.Build();
			Camera camera = GameObject.Find("WorldCamera").GetComponent<Camera>();
			float size = camera.orthographicSize;

			GameSignals.BEGIN_SETUP.Dispatch();
			Assert.Equal(size, camera.orthographicSize);
			GameSignals.ELECTION_DAY.Dispatch();
			// A second dispatch does not zoom further, so the size is 1.3 times the start, not
			// 1.69 times.
			GameSignals.ELECTION_DAY.Dispatch();
			Assert.Equal(size * 1.3f, camera.orthographicSize, 3);
			GameSignals.BEGIN_SETUP.Dispatch();
			Assert.Equal(size, camera.orthographicSize, 3);
		}

		private static void RequestTransition(System.Action transition, System.Action finish)
		{
			var signal = GameSignals.REQUEST_SCENE_TRANSITION;
			signal.ClearParameters();
			signal.AddParameter("TransitionAction", transition);
			signal.AddParameter("FinishAction", finish);
			signal.Dispatch();
		}

		private static void Tick(Fsm fsm, float seconds)
		{
			// Steps 0.05 s at a time until within 0.001 s of the target, which absorbs float
			// drift: 2.0 gives 40 steps, 0.9 gives 18 and 0.2 gives 4.
			for (float elapsed = 0; elapsed < seconds - 0.001f; elapsed += 0.05f) {
				Engine.Step(0.05f);
				fsm.Update();
			}
		}
	}
}
