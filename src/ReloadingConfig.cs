/*
 * Holds outfit rows read from a table. reset turns each row into a ReloadingInfo, and initDict
 * groups those by role and sorts each group by index. GetReInfo then returns the entry at a given
 * position within a role. listReInfo is the serialized data, and dictReInfo is rebuilt from it, so
 * initDict must run after the list is filled.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[System.Serializable]
public class ReloadingInfo : IComparable
{
    public int role;
    public int index;
    public int prise;
    public string prefabName;

    public ReloadingInfo()
    { }

    public static ReloadingInfo Parse(List<string> list)
    {
        ReloadingInfo info = new ReloadingInfo();

        // Columns 0 to 3 fill role, index, prise and prefabName, and a row with fewer than four
        // cells or a non-numeric number cell throws.
        info.role = int.Parse(list[0]);
        info.index = int.Parse(list[1]);
        info.prise = int.Parse(list[2]);
        info.prefabName = list[3];

        return info;
    }

    #region IComparable implementation
    public int CompareTo(object obj)
    {
        ReloadingInfo re = obj as ReloadingInfo;

        // Ordering uses index alone, and two entries with equal index compare as 0.
        return re.index == index ? 0 : (index <= re.index ? -1 : 1);
    }
    #endregion


}
public class ReloadingConfig : AbstractConfig
{

    Dictionary<int, List<ReloadingInfo>> dictReInfo;

    #region 数据
    [SerializeField]
    List<ReloadingInfo> listReInfo;
    #endregion

    public ReloadingConfig()
	{}

    public override void reset(List<List<string>> data)
    {
        listReInfo = new List<ReloadingInfo>();
		foreach (List<string> list in data)
        {
            listReInfo.Add(ReloadingInfo.Parse(list));
        }
		
    }

    protected override void generalList()
    {
    }


    protected override void initDict()
    {
        dictReInfo = new Dictionary<int, List<ReloadingInfo>>();
        // With no list loaded, the dictionary stays empty, so GetReInfo returns null for every
        // role.
        if (listReInfo == null)
        {
            return; 
        }

        foreach (ReloadingInfo info in listReInfo)
        {
            if (!dictReInfo.ContainsKey(info.role))
            {
                dictReInfo[info.role] = new List<ReloadingInfo>();
            }

            dictReInfo[info.role].Add(info);
        }

        foreach (List<ReloadingInfo> nList in dictReInfo.Values)
        {
            // After sorting, a position in GetReInfo follows ascending index rather than table
            // order.
            nList.Sort();
        }

    }

    /// <summary>
    /// 获取指定位置的换装信息
    /// </summary>
    public ReloadingInfo GetReInfo(int iRoleIndex, int index = 0)
    {
        ReloadingInfo re = null;
        if (dictReInfo.ContainsKey(iRoleIndex))
        {
            // An unknown role, or a position past the end, gives null; for example, a role with
            // three outfits gives null for index 3.
            if (dictReInfo[iRoleIndex].Count > index)
            {
                re = dictReInfo[iRoleIndex][index];
            }
        }
        return re;
    }

}
