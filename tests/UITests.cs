using UnityEngine;
using Xunit;

public class UITests : SceneTest
{
    [Fact]
    public void RenameButtonShowsUntilANameIsTaken()
    {
        GameObject button = Scene.renameButton.gameObject, dlg = Scene.renameDlg.gameObject;
        // One frame lets the button decide whether to show.
        Host.RunFrame(0.1f);
        Assert.True(button.activeSelf);
        Scene.renameButton.handleOnChangeNameButton();
        Assert.True(dlg.activeSelf);

        // OK with an empty name is refused: dialog and button both stay.
        Scene.renameDlg.handleOnOK();
        Assert.True(dlg.activeSelf);
        Assert.True(button.activeSelf);

        dlg.GetComponent<UIInput>().value = "Runner";
        Scene.renameDlg.handleOnOK();
        Assert.False(dlg.activeSelf);
        Assert.False(button.activeSelf);

        // The button stays hidden after reload, so the taken name was saved.
        Reload();
        Host.RunFrame(0.1f);
        Assert.False(Scene.renameButton.gameObject.activeSelf);
        Assert.Equal("Runner", UserInfo.AvatarName);
    }

    [Fact]
    public void ScoreMissionHeaderShowsIdNameAndAverageAndOpensTheMissionWindow()
    {
        UserInfo.AvatarName = "Runner";
        // Mission 2 with this saved progress shows a half-filled bar.
        PlayerData.SetString("ScoreMission", "2:50000,0");
        Reload();
        Host.RunFrame(0.1f);
        Assert.Equal("2 | Runner", Shows(Scene.missionHeader.gameObject));
        Assert.Equal("bar 0.50", Shows(Scene.missionBar.gameObject));
        Scene.missionHeader.handleOnOpen();
        Assert.True(Scene.missionWindow.gameObject.activeSelf);

        // A mission with no saved values hides the bar.
        PlayerData.SetString("ScoreMission", "9:");
        Reload();
        Host.RunFrame(0.1f);
        Assert.False(Scene.missionBar.gameObject.activeSelf);
    }

    [Fact]
    public void TaskRowsShowEachTaskOfTheMission()
    {
        PlayerData.SetString("ScoreMission", "1:1000,50");
        Reload();
        Scene.missionHeader.handleOnOpen();
        // Rows follow the mission's task order; a finished task shows State02 and no task icon,
        // and the bar is count over target, 50/200 = 0.25.
        Assert.Equal("Run 1000 meters | 1000/1000 | [State02] | bar 1.00", Shows(Scene.taskRows[0].gameObject));
        Assert.Equal("Collect 200 coins | 50/200 | [State01] | [Task_Coin] | bar 0.25", Shows(Scene.taskRows[1].gameObject));
        Assert.Equal("Catch 3 rivals | 0/3 | [State01] | [Task_Catch] | bar 0.00", Shows(Scene.taskRows[2].gameObject));
    }

    [Fact]
    public void AvatarPanelTargetsTheAvatarAndHidingReleasesIt()
    {
        // Showing puts the avatar in UI idle mode and aims the render camera at it.
        Scene.avatarPanel.Show(null);
        SimDriving menu = CurPlayerData.Instance.avatar.GetComponent<SimDriving>();
        Assert.Equal(SimDriving.ForwardMode.UIIdle, menu.forwardMode);
        Assert.Equal((CamTarget.Avatar, menu.transform), (RenderCamera.camTarget, RenderCamera.target));
        Texture shown = Scene.avatarPanel.avater.mainTexture;
        Assert.Same(RenderCamera.renderTexture, shown);

        // Hiding clears the texture, replaces the render texture and returns the avatar to Idle.
        Scene.avatarPanel.Hide();
        Assert.Null(Scene.avatarPanel.avater.mainTexture);
        Assert.NotSame(shown, RenderCamera.renderTexture);
        Assert.Equal(SimDriving.ForwardMode.Idle, menu.forwardMode);

        GameObject run = new GameObject("RunAvatar");
        // Kept inactive until InRun is set, so the components see it when they start.
        run.SetActive(false);
        SimDriving driving = run.AddComponent<SimDriving>();
        driving.InRun = true;
        run.AddComponent<Avatar>();
        run.SetActive(true);
        // With an avatar in a run, the panel targets that one and pauses it.
        Scene.avatarPanel.Show(null);
        Assert.Same(run.transform, RenderCamera.target);
        Assert.True(driving.isPaused);
    }
}
