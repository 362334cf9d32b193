/// <summary>
/// Searches the role table that Global loaded for the first row with the given index; Global must
/// be awake first.
/// </summary>
public class RoleManager
{
	public static readonly RoleManager Instance = new RoleManager();

	/// <summary>
	/// 角色表中没有该序号时返回null
	/// </summary>
	public RoleInfo GetRoleInfoByIndex(int index)
	{
		return Global.Instance.setupMgr.configList.configRole.listRoleInfo.Find(r => r.index == index);
	}
}
