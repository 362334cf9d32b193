/*
 * Shows the rename button only while no rename has been used, and hides it after a rename
 * succeeds.
 */
using UnityEngine;

public class ChangeNameButton : MonoBehaviour {
	void Start() {
		// 取名的机会只有1次
		this.gameObject.SetActive(UserInfo.TimesOfChangingName < 1);
	}
	
	void ChangeNameResult(Events.IEvent e)
	{
		// Only a successful result hides the button; a failed one leaves it visible.
		if (e.getBool()) {
			this.gameObject.SetActive(false);
		}
	}
	
	void OnEnable() {
		GlobalDispatcher.registEvent("Event_ChangeNameSucceeded", ChangeNameResult);
	}
	
	void OnDisable() {
		GlobalDispatcher.removeEvent("Event_ChangeNameSucceeded", ChangeNameResult);
	}
	
	public void handleOnChangeNameButton(){
		UIDlgMount.ShowDlg(UIDlgId.ChangeAvatarName, null);
	}
}
