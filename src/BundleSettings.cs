/*
 * Serializable data holder for a list of scene names, with no behaviour.
 */
using System;

[Serializable]
public sealed class BundleSettings
{
    public string[] _Scenes;
}
