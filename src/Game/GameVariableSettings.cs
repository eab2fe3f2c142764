/*
 * Applies the WorldTimeScale game variable to the TimeReferenceManager one frame after Awake.
 */
using UnityEngine;

using System.Collections;

namespace Game
{
public class GameVariableSettings: MonoBehaviour
{
    private const string WORLD_TIME_SCALE = "WorldTimeScale";

    [SerializeField]
    private TimeReferenceManager timeReferenceManager;

    private void Awake()
    {
        Assertion.AssertNotNull(timeReferenceManager);

        StartCoroutine(SetSettings());
    }

    private IEnumerator SetSettings()
    {
        // Waiting one frame lets other Awake calls run first, including
        // TimeReferenceManager.Awake, which creates the world time reference that
        // SetWorldTimeScale writes to.
        yield return null;

        SetWorldTimeScale();
    }

    private void SetWorldTimeScale()
    {
        float worldTimeScale = GameVariablesQuery.GetFloat(WORLD_TIME_SCALE);
        timeReferenceManager.SetWorldTimeScale(worldTimeScale);
    }
}
} // namespace Game
