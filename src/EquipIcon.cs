using UnityEngine;

/// <summary>
/// 装备图标
/// </summary>
[RequireComponent(typeof(UIWidget))]
[RequireComponent(typeof(BoxCollider))]
[RequireComponent(typeof(UIItemIconContainer))]
public class EquipIcon : MonoBehaviour {

}
