/*
 * Scene manager that checks in Awake that its two inspector references are assigned. In Setup it
 * registers services in the container. The view resolver and random number generator are
 * registered under their interfaces. Two scene components found by game object name are registered
 * as well: the candidates initializer, whose object name is fixed, and the event data center,
 * whose object name is read from a game variable. The loading hooks only call the base class, and
 * Load does no work.
 */
using UnityEngine;
using System.Collections;

using Game;

public class MainSceneManager : MainSceneManagerBase
{
    /// <summary>
    /// This is the game-variable key to look up, not the object name itself. The actual name comes
    /// from GameVariablesQuery in Setup.
    /// </summary>
    public const string EVENT_DATA_CENTER_GAME_OBJECT_NAME = "EventDataCenterGameObjectName";

    [SerializeField]
    private InstancePoolViewResolver viewResolver;

    [SerializeField]
    private RandomNumberGenerator randomNumberGenerator;

    private CandidatesInitializer candidatesInitializer;

    protected override void Awake()
    {
        base.Awake();

        Assertion.AssertNotNull(viewResolver);
        Assertion.AssertNotNull(randomNumberGenerator);
    }
    public override void OnLoading()
    {
        base.OnLoading();
    }

    public override IEnumerator Load(UpdateProgressDelegate progress)
    {
        // Ends the coroutine at once, so this scene reports no loading work and never calls the
        // progress delegate.
        yield break;
    }

    public override void OnLoaded()
    {
        base.OnLoaded();
    }

    public override void Unload()
    {
        base.Unload();
    }

    public override void Setup()
    {
        base.Setup();

        //Register the view resolver
        Container.RegisterInstance<IViewResolver>(viewResolver);
        Container.RegisterInstance<IRandomNumberGenerator>(randomNumberGenerator);

        //hard code from gameObject name (setup in editor)
        candidatesInitializer = Utils.GetRequiredComponent<CandidatesInitializer>("CandidatesInitializer");
        Container.RegisterInstance<ICandidateDataSource>(candidatesInitializer);

        //hard code from gameObject name (setup in editor)
        var eventCenterObjName = GameVariablesQuery.Get(EVENT_DATA_CENTER_GAME_OBJECT_NAME);
        var eventCenter = Utils.GetRequiredComponent<EventDataCenter>(eventCenterObjName);
        Container.RegisterInstance<EventDataCenter>(eventCenter);
    }
}
