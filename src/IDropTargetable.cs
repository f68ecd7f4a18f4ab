using UnityEngine;

/// <summary>
/// Contract exposing a target GameObject and an Animator through read-only properties.
/// </summary>
public interface IDropTargetable
{
    GameObject Target { get; }
    Animator Animator { get; }
}
