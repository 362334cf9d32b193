/*
 * Mission window: for the Score category, OnShow fills one row per current task and hides the
 * rest.
 */
using UnityEngine;
using System.Collections.Generic;

public enum PowerPointCategory
{
    Score,
}

/// <summary>
/// 任务窗口，参数为任务类别
/// </summary>
public class UIMission : UIDisplayBase {

    [SerializeField]List<TaskPrefab> taskRows;

    protected override void OnShow()
    {
        // param must hold an int at index 0, so Show(null) throws here.
        if (param.Get<int>(0) != (int)PowerPointCategory.Score)
        {
            return;
        }

        List<IScoreTaskRecord> tasks = ScoreMissionManager.Instance.currentMission.taskList;
        for (int i = 0; i < taskRows.Count; i++)
        {
            // Three rows and two tasks: rows 0 and 1 are filled and row 2 is hidden.
            taskRows[i].gameObject.SetActive(i < tasks.Count);
            if (i < tasks.Count)
            {
                taskRows[i].SetParam(tasks[i]);
            }
        }
    }
}
