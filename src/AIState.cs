/*
 * Declares four named states, Idle through TurnPosition, as a plain enum.
 */
using UnityEngine;

public enum AIState { Idle, Patrol, Attacking, TurnPosition }
