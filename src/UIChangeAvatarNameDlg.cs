/*
 * handleOnOK either rejects an empty name or stores it with an incremented change count. The
 * outcome goes out on "Event_ChangeNameSucceeded".
 */
using UnityEngine;

/// <summary>
/// 改名对话框（没有服务器，改名在本地完成）
/// </summary>
public class UIChangeAvatarNameDlg : UIDisplayBase {
	[SerializeField]
	UIInput nameInput;

	public void handleOnOK() {
		string newName = nameInput.value;
		// 名字为空时改名失败，对话框保留
		if (newName.Length == 0) {
			GlobalDispatcher.dispatchEvent("Event_ChangeNameSucceeded", false);
			return;
		}
		// Each setter writes PlayerPrefs and saves right away; the ++ reads the count, adds one
		// and writes it back.
		UserInfo.AvatarName = newName;
		UserInfo.TimesOfChangingName++;
		GlobalDispatcher.dispatchEvent("Event_ChangeNameSucceeded", true);
		Hide();
	}
}
