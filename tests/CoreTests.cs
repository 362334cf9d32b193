using System.IO;
using DotaProto;
using ProtoBuf;
using UnityEngine;
using Xunit;

public class CoreTests : SceneTest
{
    [Fact]
    public void IdleClipPlaysOnceThenAgainEveryLengthPlusPeriod()
    {
        Animation anim = Scene.idle.animation;
        Assert.Equal("idle", Scene.idle.AnimName);
        Assert.Equal(WrapMode.Once, anim["idle"].wrapMode);
        // With one-second frames the clip plays for the first two seconds, stays stopped through
        // second six and restarts at seven.
        for (int t = 1; t <= 7; t++)
        {
            Assert.Equal(t <= 2, anim.IsPlaying("idle"));
            Host.RunFrame(1f);
        }
        Assert.True(anim.IsPlaying("idle"));

        GameObject go = new GameObject("Named");
        // Kept inactive until AnimName and the clips are in place, so the start-up logic on
        // activation sees them.
        go.SetActive(false);
        AnimControl named = go.AddComponent<AnimControl>();
        named.AnimName = "run";
        named.animation.clip = new AnimationClip { name = "idle", length = 1f };
        named.animation.AddClip(named.animation.clip, "idle");
        named.animation.AddClip(new AnimationClip { name = "run", length = 1f }, "run");
        go.SetActive(true);
        // AnimName wins over the default clip, which is named idle.
        Assert.True(named.animation.IsPlaying("run"));
        Assert.False(named.animation.IsPlaying("idle"));
    }

    [Fact]
    public void CollectibleSwapsWhatIsGivenAndMoves()
    {
        MeshFilter mf = Scene.collectible.GetComponent<MeshFilter>();
        Mesh coin = mf.mesh;
        // A collect with no mesh or texture leaves the current mesh; only the offset is applied.
        Scene.collectible.OnRefreshAsset(new VersionCollect { offsetPos = new Vector3(1, 2, 3) });
        Assert.Same(coin, mf.mesh);
        Assert.Equal(new Vector3(1, 2, 3), Scene.collectible.transform.position);

        VersionCollect vc = new VersionCollect { PropMesh = new Mesh(), PropTexture = new Texture() };
        Scene.collectible.OnRefreshAsset(vc);
        Assert.Same(vc.PropMesh, mf.mesh);
        Assert.Same(vc.PropTexture, Scene.collectible.GetComponent<MeshRenderer>().sharedMaterial.mainTexture);
        // The offset was left at its default, so this refresh moves the object back to the origin.
        Assert.Equal(Vector3.zero, Scene.collectible.transform.position);
    }

    [Fact]
    public void EquipIconBringsItsRequiredParts()
    {
        EquipIcon icon = new GameObject("EquipIcon").AddComponent<EquipIcon>();
        // Adding EquipIcon must also add these three components.
        Assert.NotNull(icon.GetComponent<UIWidget>());
        Assert.NotNull(icon.GetComponent<BoxCollider>());
        Assert.NotNull(icon.GetComponent<UIItemIconContainer>());
    }

    static byte[] Write(YesterdayRankAwardRequest m)
    {
        // ToArray returns only the bytes written, not the stream's spare capacity.
        MemoryStream ms = new MemoryStream();
        Serializer.Serialize(ms, m);
        return ms.ToArray();
    }

    static YesterdayRankAwardRequest Read(byte[] data) => Serializer.Deserialize<YesterdayRankAwardRequest>(new MemoryStream(data));

    [Fact]
    public void RankAwardMessageWritesPerItsAttributes()
    {
        // Field 1 is written at zero; the other fields at their defaults are left out.
        Assert.Equal(new byte[] { 0x08, 0x00 }, Write(new YesterdayRankAwardRequest()));

        // Round trip of all five fields; each value must read back unchanged.
        YesterdayRankAwardRequest back = Read(Write(new YesterdayRankAwardRequest
        {
            ladderType = LadderType.Friend, RewardResult = Respond_S2C.Success, RewardRank = 7, RewardJewel = 9, RewardCoin = 300,
        }));
        Assert.Equal((LadderType.Friend, Respond_S2C.Success, 7, 9, 300), (back.ladderType, back.RewardResult, back.RewardRank, back.RewardJewel, back.RewardCoin));

        // An unknown field 9 survives a read and a write.
        byte[] withUnknown = { 0x08, 0x02, 0x48, 0x05 };
        Assert.Equal(withUnknown, Write(Read(withUnknown)));
    }
}
