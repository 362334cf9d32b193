/*
 * Holds prefab references in an asset, and Deserialize builds a name-to-prefab map from them.
 * GetReloadingPrefab looks a name up in that map and returns a fresh instance. Deserialize must
 * run first, or dictNamePrefab is still null when a lookup happens.
 */
using UnityEngine;
using System.Collections.Generic;

public class ReloadingList : ScriptableObject
{
    [Header( "保存对换装角色的引用" )]
    public List<GameObject> listReloadingPrefab;

    public Dictionary<string, GameObject> dictNamePrefab;

    private GameObject ReloadingPrefabPool;

    public ReloadingList()
    { }

    public void Deserialize()
    {
        dictNamePrefab = new Dictionary<string, GameObject>();
		
		ReloadingPrefabPool = new GameObject("ReloadingPrefabPool");
        if (listReloadingPrefab != null )
        {
            foreach (GameObject obj in listReloadingPrefab)
            {
                // Unity's overloaded bool check skips both null slots and destroyed objects.
                if (!obj)
                {
                    continue;
                }

                // When two prefabs share a name, the later one in the list wins.
                dictNamePrefab[obj.name] = obj;
            }
        }
    }

    private GameObject InstantiateObject(UnityEngine.Object obj)
    {
        return UnityEngine.Object.Instantiate(obj) as GameObject;
    }

    /// <summary>
    /// 获取指定名称的预设
    /// </summary>
    public GameObject GetReloadingPrefab(string name)
    {
        GameObject prefab = null;
        dictNamePrefab.TryGetValue(name, out prefab);

        // A missing name is logged and gives null, while a found one is copied, so each call
        // returns a new object that the caller owns.
        if (!prefab)
        {
            Debugger.LogError("Cannot find Reloading Prefab with name " + name);
            return null;
        }

        return UnityEngine.Object.Instantiate(prefab) as GameObject;
    }
}
