/*
 * Holds the dialog list and shows a dialog by enum value, through the instance that Awake
 * recorded.
 */
using UnityEngine;
using System.Collections.Generic;

public enum UIDlgId
{
	ChangeAvatarName,
}

/// <summary>
/// UI根节点上的对话框列表，按对话框ID排列，显示在窗口之上
/// </summary>
public class UIDlgMount : MonoBehaviour
{
	static UIDlgMount s_instance;

	[SerializeField]
	List<UIDisplayBase> dlgs;

	void Awake()
	{
		s_instance = this;
	}

	public static void ShowDlg(UIDlgId id, Params.Param param)
	{
		// ShowDlg before the mount's Awake throws; the enum value must index the list.
		s_instance.dlgs[(int)id].Show(param);
	}
}
