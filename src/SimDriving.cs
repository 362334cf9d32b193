/*
 * Driving state of a character. A component enabled with InRun set becomes the static Instance and
 * clears it on disable. Mode and pause flags are set directly by callers.
 */
using UnityEngine;

/// <summary>
/// 角色的驾驶控制；Instance是正在跑酷的角色（菜单中没有）
/// </summary>
public class SimDriving : MonoBehaviour
{
	public enum ForwardMode
	{
		Idle,
		UIIdle,
	}

	public static SimDriving Instance { get; private set; }

	[Header("跑酷中的角色")]
	public bool InRun;

	public ForwardMode forwardMode { get; private set; }
	public bool isPaused { get; private set; }

	void OnEnable()
	{
		// A component added by code has InRun false, so the menu avatar never becomes Instance.
		if (InRun)
			Instance = this;
	}

	void OnDisable()
	{
		// Only the current instance clears it, so disabling another driver leaves Instance
		// unchanged.
		if (Instance == this)
			Instance = null;
	}

	public void SwitchForwardMode(ForwardMode mode, bool force)
	{
		forwardMode = mode;
	}

	public Avatar GetAvatar()
	{
		return GetComponent<Avatar>();
	}

	/// <summary>
	/// 跑酷中升级对话框显示时暂停驾驶，关闭后继续
	/// </summary>
	public void OnInGameLevelUpDialog(bool show)
	{
		isPaused = show;
	}
}
