/*
 * ScoreTask parses one row of the score task table, and ConfigScoreTask keeps those rows in table
 * order. IScoreTaskRecord is what the mission window reads: the task, its progress and whether it
 * is done. ScoreTaskRecord pairs a task with a fixed progress number.
 */
using System.Collections.Generic;

public class ScoreTask
{
    public int MissionID;
    public string Describe;
    public string Icon;
    public int FinishCount;

    /// <summary>
    /// 列：所属任务ID, 描述, 图标, 完成数量
    /// </summary>
    public static ScoreTask Parse(List<string> list)
    {
        ScoreTask task = new ScoreTask();

        task.MissionID = int.Parse(list[0]);
        task.Describe = list[1];
        task.Icon = list[2];
        task.FinishCount = int.Parse(list[3]);

        return task;
    }
}

/// <summary>
/// 积分任务表，按任务ID排列
/// </summary>
public class ConfigScoreTask : AbstractConfig
{
    public List<ScoreTask> listTask;

    public override void reset(List<List<string>> data)
    {
        listTask = data.ConvertAll(ScoreTask.Parse);
    }
}

public interface IScoreTaskRecord
{
    ScoreTask taskInfo { get; }
    bool IsFinished();
    int GetTaskProgress();
}

/// <summary>
/// 玩家某个任务的进度，达到完成数量即完成
/// </summary>
public class ScoreTaskRecord : IScoreTaskRecord
{
    int progress;

    public ScoreTaskRecord(ScoreTask task, int progress)
    {
        taskInfo = task;
        this.progress = progress;
    }

    public ScoreTask taskInfo { get; private set; }

    public bool IsFinished()
    {
        // With FinishCount 5, progress 5 or 7 is finished and 4 is not; FinishCount 0 is finished
        // at any progress of 0 or more.
        return progress >= taskInfo.FinishCount;
    }

    public int GetTaskProgress()
    {
        // The raw count, which may be above FinishCount.
        return progress;
    }
}
