/*
 * RoleInfo parses a row of the role table into an index and an icon name, and ConfigRole keeps the
 * list in table order.
 */
using System.Collections.Generic;

public class RoleInfo
{
	public int index;
	public string PicName;

	/// <summary>
	/// 列：角色序号, 图标
	/// </summary>
	public static RoleInfo Parse(List<string> list)
	{
		RoleInfo info = new RoleInfo();

		// int.Parse throws on a non-numeric index cell, so a bad row stops the whole table load.
		info.index = int.Parse(list[0]);
		info.PicName = list[1];

		return info;
	}
}

/// <summary>
/// 角色表
/// </summary>
public class ConfigRole : AbstractConfig
{
	public List<RoleInfo> listRoleInfo;

	public override void reset(List<List<string>> data)
	{
		listRoleInfo = data.ConvertAll(RoleInfo.Parse);
	}
}
