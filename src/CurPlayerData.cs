/*
 * Holds the menu avatar object, made once with SimDriving and Avatar components, and reused
 * afterwards.
 */
using UnityEngine;

public class CurPlayerData
{
	public static readonly CurPlayerData Instance = new CurPlayerData();

	// 菜单中的角色
	public GameObject avatar;

	/// <summary>
	/// 第一次调用时创建角色，之后只是显示
	/// </summary>
	public void ShowAvatar()
	{
		// Unity's object test treats a destroyed avatar like null, so it would be created again.
		if (!avatar)
		{
			avatar = new GameObject("Avatar");
			avatar.AddComponent<SimDriving>();
			avatar.AddComponent<Avatar>();
		}
		avatar.SetActive(true);
	}
}
