/*
 * Asset holding a collectible's mesh, texture and position offset.
 */
using UnityEngine;

/// <summary>
/// 收集品的外观资源
/// </summary>
public class VersionCollect : ScriptableObject
{
	public Mesh PropMesh;
	public Texture PropTexture;
	public Vector3 offsetPos;
}
