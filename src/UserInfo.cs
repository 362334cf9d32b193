/// <summary>
/// 玩家信息，保存在本地存档中
/// </summary>
public static class UserInfo
{
    public static string AvatarName
    {
        // Empty until a name has been saved.
        get { return PlayerData.GetString("AvatarName", string.Empty); }
        set { PlayerData.SetString("AvatarName", value); }
    }

    public static int TimesOfChangingName
    {
        // Defaults to 0; int.Parse throws if the saved text is not a number.
        get { return int.Parse(PlayerData.GetString("TimesOfChangingName", "0")); }
        set { PlayerData.SetString("TimesOfChangingName", value.ToString()); }
    }
}
