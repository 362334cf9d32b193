using UnityEngine;

/// <summary>
/// 物品图标的容器
/// </summary>
public class UIItemIconContainer : MonoBehaviour {

}
