/*
 * Startup object: Awake publishes the instance, loads every table through SetupManager, then
 * restores pets, outfits and the score mission from saved data.
 */
using UnityEngine;

/// <summary>
/// 场景的启动对象：先加载所有配置表，再读取玩家的存档
/// </summary>
public class Global : MonoBehaviour
{
	public static Global Instance { get; private set; }

	public SetupManager setupMgr;

	void Awake()
	{
		// Set first, because the managers below read tables through Global.Instance.setupMgr.
		Instance = this;
		setupMgr = new SetupManager();

		PetManager.Instance.LoadPetStatus();
		ReloadingSys.Instance.LoadReStatus();
		ScoreMissionManager.Instance.LoadMission();
	}
}
