/*
 * Mounts the windows by enum value and keeps only the current window visible.
 */
using UnityEngine;
using System.Collections.Generic;

public enum UIWindowId
{
	Mission,
}

/// <summary>
/// UI根节点上的窗口列表，按窗口ID排列；同时只显示一个窗口
/// </summary>
public class UIWindowMount : MonoBehaviour
{
	static UIWindowMount s_instance;

	[SerializeField]
	List<UIDisplayBase> windows;

	UIDisplayBase curWindow;

	void Awake()
	{
		s_instance = this;
	}

	public static void ChangeWindow(UIWindowId id, Params.Param param)
	{
		// Unity's object test skips a null or destroyed window; changing to the same window hides
		// it and then shows it again.
		if (s_instance.curWindow)
		{
			s_instance.curWindow.Hide();
		}
		s_instance.curWindow = s_instance.windows[(int)id];
		s_instance.curWindow.Show(param);
	}
}
