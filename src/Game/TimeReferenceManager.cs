/*
 * Adds the WorldTime and SystemTime references to the shared TimeReferencePool and changes only
 * WorldTime in response to signals. PAUSE_WORLD sets its scale to 0 and SPEED_UP_WORLD sets it to
 * 3; RESUME_WORLD and NORMALIZE_ELECTION_TIME restore the stored worldTimeScale. SetWorldTimeScale
 * stores a new scale and applies it at once, which also ends any pause or speed-up. Anything that
 * touches worldTimeReference needs Awake to have run first.
 */
using UnityEngine;
using Common;
using Common.Signal;
using Common.Time;

namespace Game
{
public class TimeReferenceManager: MonoBehaviour
{
    public const string WORLD_TIME = "WorldTime";
    public const string SYSTEM_TIME = "SystemTime";

    public float WorldTimeScale
    {
        get { return worldTimeScale; }
    }

    [SerializeField]
    private float defaultTimeScale = 1.0f;

    private TimeReferencePool pool;
    [SerializeField]
    private float worldTimeScale;
    private TimeReference worldTimeReference;

    private void Awake()
    {
        // Any value set on worldTimeScale in the inspector is replaced here by defaultTimeScale.
        worldTimeScale = defaultTimeScale;

        pool = TimeReferencePool.GetInstance();

        worldTimeReference = pool.Add(WORLD_TIME);
        // Only WorldTime is marked to affect the global time scale; SystemTime is added with no
        // settings changed.
        worldTimeReference.AffectsGlobalTimeScale = true;
        worldTimeReference.TimeScale = worldTimeScale;

        pool.Add(SYSTEM_TIME);

        GameSignals.PAUSE_WORLD.AddListener(PauseWorld);
        GameSignals.RESUME_WORLD.AddListener(ResumeWorld);

        GameSignals.SPEED_UP_WORLD.AddListener(SpeedUpWorld);
        // NORMALIZE_ELECTION_TIME reuses ResumeWorld, so it restores the stored scale rather than
        // a fixed 1.
        GameSignals.NORMALIZE_ELECTION_TIME.AddListener(ResumeWorld);
    }

    private void OnDestroy()
    {
        GameSignals.PAUSE_WORLD.RemoveListener(PauseWorld);
        GameSignals.RESUME_WORLD.RemoveListener(ResumeWorld);

        GameSignals.SPEED_UP_WORLD.RemoveListener(SpeedUpWorld);
        GameSignals.NORMALIZE_ELECTION_TIME.RemoveListener(ResumeWorld);
    }

    private void PauseWorld(ISignalParameters parameters)
    {
        worldTimeReference.TimeScale = 0.0f;
    }

    private void ResumeWorld(ISignalParameters parameters)
    {
        worldTimeReference.TimeScale = worldTimeScale;
    }

    private void SpeedUpWorld(ISignalParameters parameters)
    {
        // Sets a fixed triple speed without changing worldTimeScale, so a later resume returns to
        // the stored value.
        worldTimeReference.TimeScale = 3.0f;
    }

    public void SetWorldTimeScale(float timeScale)
    {
        worldTimeScale = timeScale;
        worldTimeReference.TimeScale = worldTimeScale;
    }
}
} // namespace Game
