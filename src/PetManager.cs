/*
 * Keeps a lazily created singleton record of owned pets as index to level in dicPets, plus the
 * current pet index, and stores both in PlayerData under "PetStatus" as one string. LoadPetStatus
 * must run before anything else, because it creates dicPets and every other member reads it.
 * AddPet and PetLevUp change this state and save it at once, and AddPet also raises ChangePet
 * through a lazily created event dictionary. Pet details come from the ConfigPet held by Global's
 * setup manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class PetManager
{
    public enum EventCode
    {
        ChangePet,
    }

    const string Key_PetStatus = "PetStatus";

    static PetManager _instance;

    public Dictionary<int, int> dicPets;
    ConfigPet configPet;

    /// <summary>
    /// A value of 0 means no pet is chosen; the CurPetIndex getter then falls back to the first
    /// owned pet.
    /// </summary>
    int _curPetIndex;

    private PetManager()
    {
        // The config is read on first access to Instance, so Global's setup manager must already
        // hold its config list by then.
        configPet = Global.Instance.setupMgr.configList.configPet;
    }

    public static PetManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new PetManager();
            }
            return _instance;
        }
    }

    #region 宠物状态存储

    // 从本地存储中读取
    public void LoadPetStatus()
    {
        // A new dictionary replaces the old one, so pets held in memory before this load are
        // dropped.
        dicPets = new Dictionary<int, int>();

        string petStatus = PlayerData.GetString(Key_PetStatus, string.Empty);
        // Passing true makes a repeated index in the stored string get skipped instead of making
        // Add throw.
        ParsePetByString(petStatus, ref dicPets, true);
    }

    /*	存储规定：
     *  当前示宠物类型 : 1,1; 2,1; 3,1; ...
     */
    public void SavePetStatus()
    {
        // 当前的宠物类型
        string petData = string.Format("{0}:",_curPetIndex);
        // 拥有宠物信息
        foreach (var pair in dicPets)
        {
            // For example, current pet 2 with pets {1:1, 2:3} saves as "2:1, 1;2, 3;"; int.Parse
            // accepts the leading space on load.
            petData += string.Format("{0}, {1};", pair.Key, pair.Value);
        }

        PlayerData.SetString(Key_PetStatus, petData);
    }

    #endregion



    /// <summary>
    /// 判断是否拥有宠物
    /// </summary>
    /// <param name="iPetIndex">Pet index.</param>
    /// <param name="iPetLevel">Pet level.</param>
    public bool isOwnPet(int iPetIndex, int iPetLevel)
    {
        // The level must match exactly, so a pet owned at another level gives false.
        return dicPets.ContainsKey(iPetIndex) && dicPets[iPetIndex] == iPetLevel;
    }

    /// <summary>
    /// 添加宠物,逻辑上包括切换宠物
    /// </summary>
    /// <param name="iPetIndex">宠物的类型.</param>
    public void AddPet(int iPetIndex)
    {
        //检查是否为当前宠物或宠物配置不存在
        if (iPetIndex == _curPetIndex || configPet.GetPetInfo(iPetIndex, 1) == null)
        {
            // This also returns when the config has no level 1 entry for this index, and in that
            // case nothing is saved and no event fires.
            return;
        }

        //判读map中是否存在这只宠物
        if (!dicPets.ContainsKey(iPetIndex))
        {
            // A new pet starts at level 1, while a pet already owned keeps its level and only
            // becomes current.
            dicPets.Add(iPetIndex, 1);
        }
        _curPetIndex = iPetIndex;
        SavePetStatus();
        // Going through eventDict creates the event dictionary if no listener has read it yet.
        eventDict.Execute(EventCode.ChangePet);
    }




    /// <summary>
    /// 升级
    /// </summary>
    public void PetLevUp(int iPetIndex)
    {
        // The indexer throws KeyNotFoundException for a pet that is not owned, so callers must own
        // the pet first.
        if (!configPet.IsPetAtMaxLevel(iPetIndex, dicPets[iPetIndex]))
        {
            dicPets[iPetIndex]++;
            SavePetStatus();
        }
    }

    /// <summary>
    /// 获取宠物的当前等级
    /// </summary>
    /// <returns>当前的等级，没有则返回0</returns>
    public int getOwnPetLev(int iPetIndex)
    {
        if (dicPets.ContainsKey(iPetIndex))
        {
            return dicPets[iPetIndex];
        }
        return 0;
    }

    /// <summary>
    /// 获取宠物信息
    /// </summary>
    /// <returns>宠物信息</returns>
    /// <param name="iPetIndex">宠物的类型.</param>
    /// <param name="level">宠物的等级</param>
    public PetInfo getPetInfo(int iPetIndex, int level)
    {
        // Config info comes back only for a pet owned at exactly this level; otherwise the result
        // is null.
        if( isOwnPet( iPetIndex, level ) )
        {
            return configPet.GetPetInfo( iPetIndex, level );
        }

        return null;
    }

    public PetInfo getPetInfo()
    {
        // CurPetIndex is read through its getter, which may first set the current index to the
        // first owned pet.
        if (dicPets.ContainsKey(CurPetIndex))
        {
            return configPet.GetPetInfo(CurPetIndex, dicPets[CurPetIndex]);
        }

        return null;
    }

    public int CurPetIndex
    {
        get
        {
            if (_curPetIndex == 0 && dicPets.Count > 0)
            {
                // First() takes the first key in the dictionary's enumeration order.
                _curPetIndex = dicPets.Keys.First();
            }
            return _curPetIndex;
        }
        set
        {
            _curPetIndex = value;
        }
    }

    #region 序列化存储

    /// <summary>
    /// 将数据解析成宠物，checkExist为true时跳过已存在的项
    /// </summary>
    /// <param name="data"></param>
    /// <param name="dic"></param>
    private void ParsePetByString(string data, ref Dictionary<int, int> dic, bool checkExist)
    {
        Debug.Log(data);
        if (data == null || data.Length == 0)
        {
            return;
        }

        // When there are two or more parts, the first is the current index; otherwise the whole
        // string holds pet pairs. For example, "2:1, 1;2, 3;" gives current 2 and pets 1→1 and
        // 2→3.
        string[] parts = data.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
        string pets = string.Empty;
        if (parts.Length >= 2)
        {
            _curPetIndex = int.Parse(parts[0]);
            pets = parts[1];
        }
        else
        {
            pets = parts[0];
        }

        if (pets == null)
        {
            return;
        }

        string[] pairs = pets.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        foreach (string pair in pairs)
        {
            string[] parm = pair.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // A pair with fewer than two fields is skipped, and a non-numeric field makes
            // int.Parse throw.
            if (parm.Length >= 2)
            {
                int idx = int.Parse(parm[0]);
                int level = int.Parse(parm[1]);

                //检查是否已存在
                if (!checkExist || !dic.ContainsKey(idx))
                {
                    // With checkExist false, a repeated index makes Add throw.
                    dic.Add(idx, level);
                }
            }
        }
    }

    #endregion




    #region 事件机制

    /// <summary>
    /// This is created only through eventDict, so the private helpers below do nothing until
    /// eventDict has been read once.
    /// </summary>
    EventDictionary<EventCode> mEventDict;

    public EventDictionary<EventCode> eventDict
    {
        get
        {
            if (mEventDict == null)
            {
                mEventDict = EventDictionary<EventCode>.Create();
            }
            return mEventDict;
        }
    }

    void ExecuteEvent(EventCode code)
    {
        if (mEventDict == null)
        {
            return;
        }
        mEventDict.Execute(code);
    }

    void RegistEvent(EventCode code, Action act)
    {
        if (mEventDict == null)
        {
            return;
        }
        mEventDict.RegistEvent(code, act);
    }

    void RemoveEvent(EventCode code, Action act)
    {
        if (mEventDict == null)
        {
            return;
        }
        mEventDict.RemoveEvent(code, act);
    }
    #endregion




}
