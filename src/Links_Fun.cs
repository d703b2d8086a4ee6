using UnityEngine;

/// <summary>
/// The studio's page links, set in the scene; the pause menu's facebook button opens facebook.
/// </summary>
public class Links_Fun : MonoBehaviour {

	public string facebook;
}
