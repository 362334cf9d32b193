using System.Collections.Generic;
using Xunit;
using static CatchingList;

public class RunTests : SceneTest
{
    static CatchingInfo Rival(CatchingSource source, string name, int score, int role) =>
        new CatchingInfo { source = source, info = new RankInfo { AvatarName = name, Score = score, Role = role } };

    static string Frame(float score, float seconds = 0.1f)
    {
        SceneManager.Instance.RunningScore_BeforeBuff = score;
        UnityEngine.Host.RunFrame(seconds);
        return Shows(Scene.catching.Panel);
    }

    [Fact]
    public void RivalCountsDownFadesWhenPassedAndTheNextEmerges()
    {
        Instance.SetCatchingList(new List<CatchingInfo> { Rival(CatchingSource.FriendLadder, "Lily", 600, 2), Rival(CatchingSource.SelfRecord, "You", 300, 1) });
        // The lower-scored rival comes first; the count is rival score minus running score, so 300
        // - 250 = 50.
        Assert.Equal("Your record | 300 | You | [Role_Boy]", Frame(0));
        Assert.Equal("Your record | 50 | You | [Role_Boy]", Frame(250));
        // The gap stops at zero once the rival is passed.
        Assert.Equal("Your record | 0 | You | [Role_Boy]", Frame(310));
        // A passed rival stays shown through a short fade before the next appears.
        Assert.Equal("Your record | 0 | You | [Role_Boy]", Frame(320, 0.2f));
        Frame(330, 0.5f);
        // 600 - 330 = 270.
        Assert.Equal("Friends | 270 | Lily | [Role_Girl]", Frame(330));
        Frame(600);
        Frame(610, 0.5f);
        // With every rival passed the panel is hidden.
        Assert.Equal("hidden", Frame(620));
    }

    [Fact]
    public void RoleMissingFromTheTableKeepsThePreviousSprite()
    {
        Instance.SetCatchingList(new List<CatchingInfo> { Rival(CatchingSource.ArenaLadder, "Max", 200, 42), Rival(CatchingSource.GlobalLadder, "Ann", 100, 3) });
        Frame(100);
        Frame(100, 0.5f);
        // Role 42 has no sprite in the table, so Ann's Role_Robot sprite stays.
        Assert.Equal("Arena | 100 | Max | [Role_Robot]", Frame(100));
    }
}
