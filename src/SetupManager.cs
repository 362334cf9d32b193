/// <summary>
/// 加载所有配置表
/// </summary>
public class SetupManager
{
    /// <summary>
    /// Every table is loaded as soon as the manager is constructed.
    /// </summary>
    public ConfigList configList = new ConfigList();
}

public class ConfigList
{
    /// <summary>
    /// Field initializers run in order, so the tables load as Pet, Reloading, Role, ScoreTask; a
    /// missing resource throws here.
    /// </summary>
    public ConfigPet configPet = AbstractConfig.Load<ConfigPet>("Pet");
    public ReloadingConfig configReloading = AbstractConfig.Load<ReloadingConfig>("Reloading");
    public ConfigRole configRole = AbstractConfig.Load<ConfigRole>("Role");
    public ConfigScoreTask configScoreTask = AbstractConfig.Load<ConfigScoreTask>("ScoreTask");
}
