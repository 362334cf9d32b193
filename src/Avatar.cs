using UnityEngine;

/// <summary>
/// 角色模型
/// </summary>
public class Avatar : MonoBehaviour
{
}
