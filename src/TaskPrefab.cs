/*
 * Shows one score task in a UI row. SetParam stores the task record and redraws it, and Refresh
 * can be called again to update the description, icons and progress.
 */
using UnityEngine;

public class TaskPrefab : MonoBehaviour {

    [SerializeField]UISprite finishIcon;
    [SerializeField]UISprite taskIcon;
    [SerializeField]UILabel desc;
    [SerializeField]UISlider progressBar;
    [SerializeField]UILabel pLab;

    private IScoreTaskRecord mTask;

    /// <summary>
    /// Call this before Refresh, because Refresh reads mTask.
    /// </summary>
    public void SetParam(IScoreTaskRecord task)
    {
        mTask = task;
        Refresh();
    }

    public void Refresh()
    {
        ScoreTask task = mTask.taskInfo;
        desc.text =  task.Describe;

        if (mTask.IsFinished())
        {
            finishIcon.spriteName = "State02";
            taskIcon.enabled = false;
        }
        else
        {
            finishIcon.spriteName = "State01";
            taskIcon.enabled = true;
            taskIcon.spriteName = task.Icon;
        }

        finishIcon.MakePixelPerfect();

        int prog = mTask.GetTaskProgress();
        // Multiplying by 1.0f avoids integer division: 3 of 5 gives 0.6, not 0.
        progressBar.value = prog * 1.0f / task.FinishCount;
        pLab.text = string.Format("{0}/{1}", prog, task.FinishCount);
    }
}
