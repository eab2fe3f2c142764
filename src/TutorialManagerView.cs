/*
 * Reads the tutorial XML on Awake and registers each Set element's id with the view model. If a
 * game signal has the same id, it opens that set when the signal fires. Opening is gated three
 * ways, then pushes an input layer, dispatches the UI lock and loads the set's scene additively.
 * UNLOAD_TUTORIAL pops the layer and unloads the scene one frame later.
 */
using System;
using System.Collections;
using Common.Signal;
using Common.Xml;
using UnityEngine;
using UnityEngine.SceneManagement;

public class TutorialManagerView : TutorialManagerViewViewBase
{
    /// <summary>
    /// Checked first in OpenExecuted; when false, no tutorial scene loads whatever the manager's
    /// own enabled flag says.
    /// </summary>
    private static readonly Game.BoolGameVariable ENABLE_TUTORIAL = new Game.BoolGameVariable("EnableTutorial");
    
	[SerializeField]
	private TextAsset tutorialXml;

    [SerializeField]
    private string inputLayerName;

    // Undoes the per-set listeners that Parse adds.
    private Action removeSetListeners;

    public override void Awake()
    {
        base.Awake();
		Assertion.AssertNotNull(tutorialXml);
        Assertion.AssertNotEmpty(inputLayerName);
		Parse();
        Game.GameSignals.UNLOAD_TUTORIAL.AddListener(CloseTutorial);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Game.GameSignals.UNLOAD_TUTORIAL.RemoveListener(CloseTutorial);
        if (removeSetListeners != null)
        {
            removeSetListeners();
        }
    }

    private void Parse()
    {
        SimpleXmlReader reader = new SimpleXmlReader();
        SimpleXmlNode tutorialNode = reader.Read(tutorialXml.text).FindFirstNodeInChildren("Tutorial");
        for (int i = 0; i < tutorialNode.Children.Count; i++)
        {
            SimpleXmlNode node = tutorialNode.Children[i];
            if ("Set".Equals(node.TagName))
            {
                string setId = node.GetAttribute("id");
                // Every Set is registered, but only those with a same-named signal get a listener
                // that opens them.
                ExecuteAddSet(setId);
                if (Game.GameSignals.HasSignal(setId))
                {
                    Signal setSignal = Game.GameSignals.GetSignal(setId);
                    // setId is declared inside the loop, so each listener captures its own set id.
                    SignalListener open = (ISignalParameters parameters) => {
                     
                        this.ExecuteOpen(setId);
                    };
                    setSignal.AddListener(open);
                    // Removals are chained so OnDestroy can detach them all; the delegate stays
                    // null if no set matched a signal.
                    removeSetListeners += () => setSignal.RemoveListener(open);
                }
            }
        }
    }

    public override void OpenExecuted()
    {
        if (!ENABLE_TUTORIAL.Value)
        {
            return;
        }

        if (!TutorialManager.TutorialsEnabled)
        {
            return;
        }

        // The opened set's id is used as the scene name, so an empty id leaves nothing to load.
        if (string.IsNullOrEmpty(TutorialManager.OpenedSet))
        {
            return;
        }

        Game.InputLayerUtils.PushInputLayer(inputLayerName);
        Game.GameSignals.APPLY_TUTORIAL_UI_LOCK.Dispatch();
        SceneManager.LoadScene(TutorialManager.OpenedSet, LoadSceneMode.Additive);
    }

    private void CloseTutorial(ISignalParameters parameters)
    {

        Game.InputLayerUtils.PopInputLayer(inputLayerName);
        StartCoroutine(CloseTutorialFrameLater());
    }

    private IEnumerator CloseTutorialFrameLater()
    {
        // Waits one frame before unloading, after the input layer has already been popped.
        yield return null;
        if (!string.IsNullOrEmpty(TutorialManager.OpenedSet))
        {
            SceneManager.UnloadScene(TutorialManager.OpenedSet);
        }
    }
}
