/*
 * Declares three modes, Third, Cockpit and None, as a plain enum.
 */
using UnityEngine;

public enum NavMode { Third, Cockpit, None }
