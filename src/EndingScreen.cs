using UnityEngine;

/// <summary>
/// End-of-level screen. Setting levelbool sends the menu straight to the level list on its next
/// Start.
/// </summary>
public class EndingScreen : MonoBehaviour {

	public static bool levelbool;
}
