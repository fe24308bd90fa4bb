using UnityEngine;

/// <summary>
/// How a target moves: static, on the ground, or flying.
/// </summary>
public enum TargetBehavior { Static, Moving, Flying }
