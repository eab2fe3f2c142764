/*
 * Sets application-wide options once in Awake: tk2d's 2x platform, a 60 fps frame-rate target, and
 * a timer resolution request through ntdll whose status and resulting resolution are logged. It
 * also quits the application when QUIT_APPLICATION is dispatched.
 */
using UnityEngine;

using System.Runtime.InteropServices;

using Common;
using Common.Signal;

namespace Game
{
public class GeneralApplicationHandler: MonoBehaviour
{
    private const int REFERENCE_HEIGHT  = 768;

    private int currentResolution;

    private void Awake()
    {
        tk2dSystem.CurrentPlatform = "2x";
        Application.targetFrameRate = 60;

        GameSignals.QUIT_APPLICATION.AddListener(Quit);

        // Passing true asks for the resolution to be set. The call returns an NTSTATUS, where 0
        // means success, and writes the resolution now in effect into currentResolution.
        int success = NtSetTimerResolution(50000, true, out currentResolution);
        UnityEngine.Debug.Log("NtSetTimerResolution success=" + success + " currentResolution=" + currentResolution);
    }

    private void OnDestroy()
    {
        GameSignals.QUIT_APPLICATION.RemoveListener(Quit);
    }

    private void Quit(ISignalParameters parameters)
    {
        Application.Quit();
    }

    /// <summary>
    /// ntdll.dll is a Windows system library, so these imports resolve only on Windows.
    /// </summary>
    [DllImport("ntdll.dll", SetLastError=true)]
    static extern int NtSetTimerResolution(int desiredResolution, bool setResolution, out int currentResolution);

    [DllImport("ntdll.dll", SetLastError=true )]
    static extern int NtQueryTimerResolution( out int minimumResolution, out int maximumResolution, out int currentResolution );
}
} // namespace Game
