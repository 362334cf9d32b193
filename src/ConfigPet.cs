/*
 * PetInfo parses one table row, and ConfigPet keeps all rows for lookups by type and level. A
 * missing pair returns null, and the max-level check looks for any higher level of the same type.
 */
using System.Collections.Generic;

public class PetInfo
{
    public int type;
    public int level;

    /// <summary>
    /// 列：宠物类型, 等级
    /// </summary>
    public static PetInfo Parse(List<string> list)
    {
        PetInfo info = new PetInfo();

        info.type = int.Parse(list[0]);
        info.level = int.Parse(list[1]);

        return info;
    }
}

/// <summary>
/// 宠物表，每种宠物每个等级一行
/// </summary>
public class ConfigPet : AbstractConfig
{
    List<PetInfo> listPetInfo;

    public override void reset(List<List<string>> data)
    {
        listPetInfo = data.ConvertAll(PetInfo.Parse);
    }

    public PetInfo GetPetInfo(int type, int level)
    {
        return listPetInfo.Find(p => p.type == type && p.level == level);
    }

    /// <summary>
    /// 表中没有更高等级时为满级
    /// </summary>
    public bool IsPetAtMaxLevel(int type, int level)
    {
        // For rows of type 1 at levels 1 to 3, level 3 is max and level 2 is not; a type with no
        // rows counts as max at every level.
        return !listPetInfo.Exists(p => p.type == type && p.level > level);
    }
}
