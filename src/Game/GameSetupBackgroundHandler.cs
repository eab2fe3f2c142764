/*
 * Swaps a sprite renderer's sprite when CHANGE_SETUP_BACKGROUND is dispatched. The new sprite is
 * looked up by the signal's Name parameter in a name-to-sprite map that Awake builds once from the
 * serialized backgrounds.
 */
using UnityEngine;
using Common;

using System.Collections.Generic;

namespace Game
{
internal class GameSetupBackgroundHandler: MonoBehaviour
{
    [SerializeField]
    private SpriteRenderer spriteRenderer;
    [SerializeField]
    private NamedSprite[] backgrounds;

    private Dictionary<string, Sprite> spriteMap = new Dictionary<string, Sprite>();

    private void Awake()
    {
        Assertion.AssertNotNull(spriteRenderer);
        Assertion.Assert(backgrounds.Length > 0);

        for(int i = 0; i < backgrounds.Length; ++i) {
            NamedSprite current = backgrounds[i];
            // Uses indexer assignment, so a duplicate name keeps the later entry instead of
            // throwing.
            spriteMap[current.Name] = current.Value;
        }

        GameSignals.CHANGE_SETUP_BACKGROUND.AddListener(ChangeBackground);
    }

    private void OnDestroy()
    {
        GameSignals.CHANGE_SETUP_BACKGROUND.RemoveListener(ChangeBackground);
    }

    private void ChangeBackground(Common.Signal.ISignalParameters parameters)
    {
        string backgroundName =  parameters.GetParameter(NAME_KEY) as string;
        Sprite sprite = null;
        // The lookup runs inside the assertion call, which reports an unknown name with this
        // message.
        Assertion.Assert(spriteMap.TryGetValue(backgroundName, out sprite),
                         "Can't find background sprite for " + backgroundName);
        spriteRenderer.sprite = sprite;
    }

    private const string NAME_KEY = "Name";
} // GameSetupBackgroundHandler
} // namespace Game
