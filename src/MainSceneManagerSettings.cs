/*
 * Serializable holder for a list of scene names in _Scenes.
 */
using System;

[Serializable]
public sealed class MainSceneManagerSettings
{
    public string[] _Scenes;
};
