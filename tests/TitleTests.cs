/*
 * Checks the title screen: booting the main scene registers services in GameManager.Container and
 * shows the title labels, and a child dotnet process running Example.dll exits with code 0 after a
 * scripted click on Quit. The assembly attribute runs every test class in the assembly one at a
 * time; they all touch static state such as GameManager.Container and Engine.
 */
using System.Diagnostics;
using System.IO;
using Example;
using Game;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public class TitleTests
	{
		[Fact]
		public void BootShowsTheTitleWithSetupServicesRegistered()
		{
			MainScene.Build();
			string look = new TypedInput().Run("look");

			// Resolve returns the very components found in the scene, not new instances.
			Assert.Same(GameObject.Find("RandomNumberGenerator").GetComponent<RandomNumberGenerator>(), GameManager.Container.Resolve<IRandomNumberGenerator>());
			Assert.Equal("Ramos", GameManager.Container.Resolve<ICandidateDataSource>().GetCandidate2().Name);
			Assert.Same(GameObject.Find("EventDataCenter").GetComponent<EventDataCenter>(), GameManager.Container.Resolve<EventDataCenter>());
			Assert.NotNull(GameObject.Find("TitleScreen").GetComponent<TitleScreenView>().ModelCenter);
			Assert.True(SceneManager.IsLoaded(TitleScreenView.MOCK_GAME_SCENE));
			Assert.Contains("[TitleVersion] Version 1.0", look);
			Assert.Contains("[Quit] Quit", look);
		}

		[Fact]
		public void QuitButtonEndsTheProgramWithExitCodeZero()
		{
			ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(System.AppContext.BaseDirectory, "Example.dll")) {
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
			};
			using (Process process = Process.Start(start)) {
				process.StandardInput.Write("click Quit\nlook\n");
				// Closing input after both lines means the child gets no further commands.
				process.StandardInput.Close();
				// All output is read before WaitForExit so the child cannot block on a full output
				// pipe.
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();

				Assert.Equal(0, process.ExitCode);
				// The look after the click never runs: only the start's own look is printed.
				Assert.Single(output.Split('\n'), line => line == "[Quit] Quit");
			}
		}
	}
}
