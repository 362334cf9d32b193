/*
 * Restores the current score mission from the "ScoreMission" save. The saved mission ID selects
 * the tasks in the ScoreTask table, in table order. The saved progress numbers are paired with
 * those tasks by position, and each pair becomes a ScoreTaskRecord. The table must be loaded and
 * non-empty before LoadMission runs.
 */
using System.Collections.Generic;

public class ScoreMission
{
    public int ID;
}

public class ScoreMissionRecord
{
    public ScoreMission CurrentScoreMission;
    public List<IScoreTaskRecord> taskList;
}

/// <summary>
/// 当前的积分任务和各项任务的进度
/// </summary>
public class ScoreMissionManager
{
    const string Key_ScoreMission = "ScoreMission";

    public static readonly ScoreMissionManager Instance = new ScoreMissionManager();

    public ScoreMissionRecord currentMission;

    /*	存储规定：
     *  任务ID : 进度,进度,...   没有存档时为第一个任务，进度为0
     */
    public void LoadMission()
    {
        List<ScoreTask> tasks = Global.Instance.setupMgr.configList.configScoreTask.listTask;
        // An empty save splits into [""], so the ID falls back to the first table row's MissionID
        // and there is no progress.
        string[] parts = PlayerData.GetString(Key_ScoreMission, string.Empty).Split(':');
        string[] progress = parts.Length > 1 ? parts[1].Split(',') : new string[0];

        currentMission = new ScoreMissionRecord();
        currentMission.CurrentScoreMission = new ScoreMission();
        // The save "2:3,0" gives mission 2, with progress 3 and 0 for its first two tasks and 0
        // for any further task.
        currentMission.CurrentScoreMission.ID = parts[0].Length > 0 ? int.Parse(parts[0]) : tasks[0].MissionID;
        currentMission.taskList = new List<IScoreTaskRecord>();
        foreach (ScoreTask task in tasks.FindAll(t => t.MissionID == currentMission.CurrentScoreMission.ID))
        {
            // The count before adding is this task's position within the mission, which indexes
            // the saved progress list.
            int i = currentMission.taskList.Count;
            currentMission.taskList.Add(new ScoreTaskRecord(task, i < progress.Length ? int.Parse(progress[i]) : 0));
        }
    }
}
