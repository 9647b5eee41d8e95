/*
 * A module exposes a caption, can be activated, and must be disposed.
 */
using System;

internal interface IModule : IDisposable
{
    void Activate();

    string ModuleCaption { get; }
}
