/*
 * Refreshes the current score mission's level, the avatar name and a bar averaging task progress
 * every frame, and its open handler switches to the mission window on the score category.
 */
using UnityEngine;

public class UIScoreMissionLev : UIDisplayBase {
    
    #region Self
    [SerializeField]
    UILabel lev;
    [SerializeField]
    UILabel name;
    [SerializeField]
    UIProgressBar progress;

    void Update()
    {
        var cm = ScoreMissionManager.Instance.currentMission;

        lev.text = cm.CurrentScoreMission.ID.ToString();
        name.text = UserInfo.AvatarName;
        // No tasks hides the bar and skips the average, which avoids a division by zero.
        if (null == cm.taskList || cm.taskList.Count == 0)
        {
            progress.gameObject.SetActive(false);
        }
        else
        {
            float v = 0;

            for (int i = 0; i < cm.taskList.Count; i++)
            {
                // The float cast keeps each ratio fractional, so 3 of 4 adds 0.75.
                v += (float)cm.taskList[i].GetTaskProgress() / cm.taskList[i].taskInfo.FinishCount;
            }

            progress.gameObject.SetActive(true);
            // Sums each task's progress ratio and divides by the task count, so the bar shows the
            // average; e.g. two finished tasks give 1.
            progress.value = v / cm.taskList.Count;
        }

        
    }
    #endregion
    #region Handler
    public void handleOnOpen()
    {
        UIWindowMount.ChangeWindow(UIWindowId.Mission, Params.Factory.Create((int)PowerPointCategory.Score));
    }
    #endregion
}
