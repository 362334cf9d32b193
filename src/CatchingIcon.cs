/*
 * Shows one catching target at a time. The "Key_ShowNextCatching" event stores the incoming info
 * as the next one, then either shows it at once or starts fading out the one on screen. Emerge
 * makes the next info current and plays the appear tweens. Update counts down the score still
 * needed to pass the current target and asks CatchingList to advance once that gap reaches zero.
 */
using UnityEngine;

public class CatchingIcon : MonoBehaviour {

	public GameObject Panel;

	[Header("信息来源")]
	[SerializeField]
	private UILabel sourceLabel;
	[Header("角色图标")]
	[SerializeField]
	private UISprite RoleIcon;
	[Header("分数")]
	[SerializeField]
	private UILabel scoreLabel;
	[Header("角色名")]
	[SerializeField]
	private UILabel nameLabel;

	private CatchingList.CatchingInfo curInfo;
	private CatchingList.CatchingInfo nextInfo;
	/// <summary>
	/// Set while the fade-out tweens play, so Update does not call ShowNext again on every frame
	/// during that time.
	/// </summary>
	private bool IsFadingOut;
	
	[Header("出现时的位置Tweener")]
	[SerializeField]
	private UITweener Emerge_PosTweener;
	[Header("出现时的渐隐Tweener")]
	[SerializeField]
	private UITweener Emerge_AlphaTweener;
	[Header("消失时的位置Tweener")]
	[SerializeField]
    private UITweener FadeOut_PosTweener;
	[Header("消失时的渐隐Tweener")]
	[SerializeField]
    private UITweener FadeOut_AlphaTweener;



    void OnEnable() {
		curInfo = null;
		nextInfo = null;
		IsFadingOut = false;
		GlobalDispatcher.registEvent("Key_ShowNextCatching", handleOnNewInfo);
		Panel.gameObject.SetActive(false);
    }
    void OnDisable() {
		GlobalDispatcher.removeEvent("Key_ShowNextCatching", handleOnNewInfo);
    }
    private void handleOnNewInfo(Events.IEvent e) {
		nextInfo = e.getObject() as CatchingList.CatchingInfo;
		// With nothing shown there is nothing to fade, so the new info appears at once; otherwise
		// it waits in nextInfo.
		if (curInfo == null) {
			Emerge();
		} else {
			FadeOut();
		}
    }
	
	private void SetInfo() {
		if (curInfo == null) {
			return;
		}
		string source = string.Empty;
		switch(curInfo.source) {
		case CatchingList.CatchingSource.ArenaLadder:
			source = Localization.Get("SourceArena");
			break;
		case CatchingList.CatchingSource.GlobalLadder:
			source = Localization.Get("SourceGlobalLadder");
			break;
		case CatchingList.CatchingSource.FriendLadder:
			source = Localization.Get("SourceFriends");
			break;
		case CatchingList.CatchingSource.SelfRecord:
			source = Localization.Get("SourceSelf");
			break;
		}
		sourceLabel.text = source;
		nameLabel.text = curInfo.info.AvatarName;
		scoreLabel.text = curInfo.info.Score.ToString();
		// The icon changes only when a role is found for the index; otherwise the previous sprite
		// stays.
		RoleInfo role = RoleManager.Instance.GetRoleInfoByIndex(curInfo.info.Role);
		if (role != null) {
			RoleIcon.spriteName = role.PicName;
		}
	}

	public void Emerge() {
		IsFadingOut = false;
		Panel.SetActive(true);
		curInfo = nextInfo;
		nextInfo = null;
		// If no next info was queued, the panel opened above is hidden again and curInfo stays
		// null.
		if (curInfo != null) {
			Emerge_PosTweener.ResetToBeginning();
			Emerge_PosTweener.enabled = true;
			Emerge_AlphaTweener.ResetToBeginning();
			Emerge_AlphaTweener.enabled = true;
			SetInfo();
		} else {
			Panel.SetActive(false);
		}
	}
	public void FadeOut() {
		IsFadingOut = true;
		FadeOut_PosTweener.ResetToBeginning();
		FadeOut_PosTweener.enabled = true;
		FadeOut_AlphaTweener.ResetToBeginning();
		FadeOut_AlphaTweener.enabled = true;
	}
	void Update() {
		if (curInfo != null) {
			int curScore = (int)SceneManager.Instance.RunningScore_BeforeBuff;
			// Clamped at zero: a target of 1200 with 1000 running shows 200; at 1300 it shows 0,
			// not -100.
			int diffScore = Mathf.Max(curInfo.info.Score - curScore, 0);
			scoreLabel.text = diffScore.ToString();
			if (diffScore <= 0
				&& !this.IsFadingOut) {
				CatchingList.Instance.ShowNext();
			}
		}
	}
}
