/// <summary>
/// 跑酷中的场景数据
/// </summary>
public class SceneManager
{
	public static readonly SceneManager Instance = new SceneManager();

	// 加成前的跑酷分数，由跑酷过程增加
	public float RunningScore_BeforeBuff;
}
