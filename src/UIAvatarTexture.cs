/*
 * Shows an avatar in a UI texture by pointing the render camera at it and releasing that texture
 * on hide. It uses the driving instance's avatar if one exists, otherwise the current player's
 * avatar, switched to UI idle mode.
 */
using UnityEngine;

public class UIAvatarTexture : UIDisplayBase
{
	public UITexture avater;
	/// <summary>
	/// Set only in the fallback branch, so OnHide restores Idle mode just for the avatar this class
	/// switched.
	/// </summary>
	SimDriving target;

	protected override void OnShow ()
	{
		Refresh();
	}

	void Refresh()
	{
		Transform avaterobj = null;
		if (SimDriving.Instance)
		{
			Avatar avatar = SimDriving.Instance.GetAvatar();
			avaterobj = avatar.transform;

			SimDriving.Instance.OnInGameLevelUpDialog(true);
		}
		else
		{
			CurPlayerData.Instance.ShowAvatar();
            target = CurPlayerData.Instance.avatar.GetComponent<SimDriving>();
            target.SwitchForwardMode(SimDriving.ForwardMode.UIIdle, true);
            avaterobj = target.transform;
		}

		// Zeroes the avatar's local rotation before the camera targets it.
		avaterobj.localEulerAngles = Vector3.zero;
		RenderCamera.setTarget(CamTarget.Avatar, avaterobj);
		avater.mainTexture = RenderCamera.renderTexture;
	}

	protected override void OnHide ()
	{
		avater.mainTexture = null;
		RenderCamera.releaseTexture();
		if (target)
			target.SwitchForwardMode(SimDriving.ForwardMode.Idle, true); 
	}
}
