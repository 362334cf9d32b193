/*
 * Keeps a lazily created singleton record of which outfit indexes each role owns and which one is
 * current, and stores it in PlayerData under "ReloadingStatus". LoadReStatus must run first,
 * because it creates both dictionaries that the other members read. switchReloading marks an
 * outfit as owned and current, saves at once, and then raises ChangeReloading with a parameter
 * built by Params.Factory.Create(1).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ReloadingSys
{
    const string Key_ReloadingStatus = "ReloadingStatus";

    private static ReloadingSys s_instance;

    public Dictionary<int, List<int>> dicReloading;
    ReloadingConfig configRe;
    /// <summary>
    /// This maps each role to its current outfit. SaveReStatus reads it for every role key in
    /// dicReloading, so both dictionaries need the same roles, and switchReloading and
    /// ParseReByString set them together.
    /// </summary>
    Dictionary<int, int> roleCursReloading;

    public enum EventCode
    {
        ChangeReloading,
    }

    private ReloadingSys()
    {
        configRe = Global.Instance.setupMgr.configList.configReloading;
    }

    public static ReloadingSys Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new ReloadingSys();
            }
            return s_instance;
        }
    }

    /// <summary>
    /// 切换换装角色
    /// </summary>
    public void switchReloading( int iRoleIndex, int iReloadingIndex)
    {
        // 存档中当前装备跟在装备列表前，切换到的装备也记入列表
        if (!dicReloading.ContainsKey(iRoleIndex))
        {
            dicReloading[iRoleIndex] = new List<int>();
        }
        // The owned list stays free of repeats and keeps the order in which outfits were first
        // switched to.
        if (!dicReloading[iRoleIndex].Contains(iReloadingIndex))
        {
            dicReloading[iRoleIndex].Add(iReloadingIndex);
        }
        roleCursReloading[iRoleIndex] = iReloadingIndex;
        SaveReStatus();
        // eventDict creates the event dictionary when needed, unlike the private helpers below,
        // which skip when it is null.
        eventDict.Execute(EventCode.ChangeReloading, Params.Factory.Create(1));
    }

    /// <summary>
    /// 获取当前的装备
    /// </summary>
    /// <returns>The current reload.</returns>
    public int getCurReload(int iRoleIndex)
    {
        if (roleCursReloading.ContainsKey(iRoleIndex))
        {
            return roleCursReloading[iRoleIndex];
        }

        // -1 stands for a role with no current outfit, because 0 is used as a real outfit index.
        return -1;
    }

    #region 从本地存储中读取

    //{1:0_1,2,4,5,7;2:1_1,3}  角色(index):当前装备_装备列表
    public void SaveReStatus()
    {
        string data = string.Empty;
        foreach (int index in dicReloading.Keys)
        {
            string reList = string.Join(",", dicReloading[index].Select(i => i.ToString()).ToArray());
            // For example, role 1 with current outfit 0 and owned outfits 1 and 2 writes
            // "1:0_1,2;", matching the format shown above.
            data += string.Format("{0}:{1}_{2};", index, roleCursReloading[index], reList);
        }

        PlayerData.SetString(Key_ReloadingStatus, data);
    }

    public void LoadReStatus()
    {
        dicReloading = new Dictionary<int, List<int>>();
        roleCursReloading = new Dictionary<int, int>();
        string data = PlayerData.GetString(Key_ReloadingStatus, string.Empty);
        ParseReByString(data, ref dicReloading, ref roleCursReloading);
    }

    /// <summary>
    /// 将数据解析成皮质信息
    /// </summary>
    /// <param name="data"></param>
    /// <param name="dic"></param>
    private void ParseReByString(string data, ref Dictionary<int, List<int>> dic , ref Dictionary<int,int> curReDic)
    {
        if (data == null || data.Length == 0)
        {
            return;
        }

        string[] roleReloadings = data.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        foreach (string roleReload in roleReloadings)
        {
            string[] parts = roleReload.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);

            // An entry that does not split into exactly a role and a remainder is skipped without
            // an error.
            if (parts.Length != 2) continue;

            int roleIndex = int.Parse(parts[0]);

            string[] reloads = parts[1].Split(new char[] { '_'}, StringSplitOptions.RemoveEmptyEntries);
            // An entry whose owned list is empty, such as "1:0_", splits into one part here, so it
            // is skipped on load.
            if (reloads.Length != 2) continue;

            int curReload = int.Parse(reloads[0]);
            // The current outfit is stored before the list is parsed, so a bad list value throws
            // only after this role's current outfit is already set.
            curReDic[roleIndex] = curReload;

            string[] rePart = reloads[1].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // Each owned index is parsed in stored order, and a non-numeric one makes int.Parse
            // throw.
            List<int> list = new List<int>(Array.ConvertAll<string, int>(rePart, s => int.Parse(s)));
            dic[roleIndex] = list;
        }
    }

    #endregion

    #region 事件机制

    /// <summary>
    /// This is created only through eventDict, so the private helpers below do nothing until
    /// eventDict has been read once.
    /// </summary>
    EventDictionary<EventCode, Params.Param> mEventDict;

    public EventDictionary<EventCode, Params.Param> eventDict
    {
        get
        {
            if (mEventDict == null)
            {
                mEventDict = EventDictionary<EventCode, Params.Param>.Create();
            }
            return mEventDict;
        }
    }

    void ExecuteEvent(EventCode code, Params.Param param)
    {
        if (mEventDict == null)
        {
            return;
        }
        mEventDict.Execute(code, param);
    }

    void RegistEvent(EventCode code, Action<Params.Param> act)
    {
        if (mEventDict == null)
        {
            return;
        }
        mEventDict.RegistEvent(code, act);
    }

    void RemoveEvent(EventCode code, Action<Params.Param> act)
    {
        if (mEventDict == null)
        {
            return;
        }
        mEventDict.RemoveEvent(code, act);
    }
    #endregion


}
