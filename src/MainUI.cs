using UnityEngine;

/// <summary>
/// main UI
/// </summary>
public class MainUI : MonoBehaviour {
}
