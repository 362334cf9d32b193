/*
 * Show activates the object, stores param, then calls OnShow; Hide calls OnHide before
 * deactivating.
 */
using UnityEngine;

/// <summary>
/// 界面的基类：Show时激活并保存参数，Hide时关闭
/// </summary>
public class UIDisplayBase : MonoBehaviour
{
	protected Params.Param param;

	public void Show(Params.Param param)
	{
		// Activated first, so OnShow runs on an active object; param is set before OnShow so
		// overrides can read it.
		gameObject.SetActive(true);
		this.param = param;
		OnShow();
	}

	public void Hide()
	{
		// OnHide runs while the object is still active.
		OnHide();
		gameObject.SetActive(false);
	}

	protected virtual void OnShow ()
	{
	}

	protected virtual void OnHide ()
	{
	}
}
