/*
 * Main runs the whole program in one pass. It first builds the scene, which wakes Global, and then
 * advances frames through Host.RunFrame. After that it takes each part in turn: pets, outfits, the
 * idle animation, the collectible, an award message round trip, a run with rivals, renaming, the
 * score mission, the avatar panel and the platform calls. Every result is printed through Say.
 * Scene.Build must come first, because the calls that follow read Global.Instance and the managers
 * that Global's Awake loads.
 */
using System;
using System.IO;
using System.Linq;
using DotaProto;
using UnityEngine;

/// <summary>
/// Starts the game as Unity would: builds the scene, runs frames, delivers the UI's clicks, makes
/// once each public call that no scene object makes, and prints what the panels show.
/// </summary>
public static class Program
{
    static void Say(string text) => Console.WriteLine(text);

    // What a panel shows: its labels, its visible sprites and its bars.
    public static string Shows(GameObject go) => !go.activeSelf ? "hidden" : string.Join(" | ",
        go.GetComponents<UILabel>().Select(l => l.text)
            .Concat(go.GetComponents<UISprite>().Where(s => s.enabled).Select(s => "[" + s.spriteName + "]"))
            .Concat(go.GetComponents<UIProgressBar>().Select(b => $"bar {b.value:0.00}")));

    public static void Main()
    {
        // Global's Awake runs here, so Global.Instance.setupMgr and the managers' saved state are
        // ready before any line below reads them.
        Scene.Build();
        Host.RunFrame(0.1f);

        PetManager pets = PetManager.Instance;
        // A local function, so each print reads the current state; a dicPets entry with key 2 and
        // value 3 prints as "2:lv3".
        string Pets() => $"current {pets.CurPetIndex}, owned " + string.Join(" ", pets.dicPets.Select(p => $"{p.Key}:lv{p.Value}"));
        Say("pets loaded: " + Pets());
        // These run in this order (add 2, level it up, add 3), so the second print shows their
        // combined effect on the same dictionary.
        pets.AddPet(2);
        pets.PetLevUp(2);
        pets.AddPet(3);
        Say("pets after AddPet(2), PetLevUp(2), AddPet(3): " + Pets());

        ReloadingConfig outfits = Global.Instance.setupMgr.configList.configReloading;
        // Slots 0 to 3 of role 1 are looked up; a null entry prints "null" instead of throwing.
        Say("role 1 outfits: " + string.Join(", ", Enumerable.Range(0, 4).Select(i => outfits.GetReInfo(1, i)?.prefabName ?? "null")));
        // The handler is registered before switchReloading, so if the switch raises
        // ChangeReloading, the line "ChangeReloading raised" appears before the next print.
        ReloadingSys.Instance.eventDict.RegistEvent(ReloadingSys.EventCode.ChangeReloading, p => Say("ChangeReloading raised"));
        Say("role 1 outfit loaded: " + ReloadingSys.Instance.getCurReload(1));
        ReloadingSys.Instance.switchReloading(1, 2);
        Say("role 1 outfit after switch: " + ReloadingSys.Instance.getCurReload(1));
        // Deserialize runs before the two lookups below, on the list that Scene.Build made with
        // new.
        Scene.reloadingList.Deserialize();
        Say("prefab Role1_Ninja: " + Scene.reloadingList.GetReloadingPrefab("Role1_Ninja").name);
        Say("prefab Nobody: " + (Scene.reloadingList.GetReloadingPrefab("Nobody")?.name ?? "null"));

        // RunFrame(1f) sits in the increment clause, so each of the eight prints comes before that
        // iteration's one-second frame.
        for (int i = 0; i < 8; i++, Host.RunFrame(1f))
        {
            Say($"t={Time.time:0.0}s idle playing: {Scene.idle.animation.IsPlaying("idle")}");
        }

        // Scene.Build gave this object the mesh "Coin"; the next line shows which mesh, texture
        // and position it has after OnRefreshAsset.
        Scene.collectible.OnRefreshAsset(new VersionCollect { PropMesh = new Mesh { name = "Star" }, PropTexture = new Texture { name = "StarTex" }, offsetPos = new Vector3(0, 1, 2) });
        Say($"collectible: mesh {Scene.collectible.GetComponent<MeshFilter>().mesh.name}, texture {Scene.collectible.GetComponent<MeshRenderer>().sharedMaterial.mainTexture.name}, at {Scene.collectible.transform.position}");
        // A new object that is active from the start, so adding EquipIcon wakes it at once; the
        // next print shows which of the three components the object then has.
        GameObject icon = new GameObject("EquipIcon");
        icon.AddComponent<EquipIcon>();
        Say($"equip icon parts: {icon.GetComponent<UIWidget>() != null} {icon.GetComponent<BoxCollider>() != null} {icon.GetComponent<UIItemIconContainer>() != null}");

        MemoryStream ms = new MemoryStream();
        // The message is written into memory, and its bytes are printed as hex.
        ProtoBuf.Serializer.Serialize(ms, new YesterdayRankAwardRequest { ladderType = LadderType.Arena, RewardResult = Respond_S2C.Success, RewardRank = 3, RewardCoin = 500 });
        Say("rank award message: " + Convert.ToHexString(ms.ToArray()));
        // Writing left the stream at its end, and Deserialize reads from the current position, so
        // the position is reset to 0 first.
        ms.Position = 0;
        YesterdayRankAwardRequest award = ProtoBuf.Serializer.Deserialize<YesterdayRankAwardRequest>(ms);
        Say($"read back: {award.ladderType} {award.RewardResult} rank {award.RewardRank} coin {award.RewardCoin}");

        // A run: the rivals come from the server's ladders and the saved record, and the score climbs.
        SceneManager.Instance.RunningScore_BeforeBuff = 0;
        // SetCatchingList sorts by score, so "You" (300) is queued before "Lily" (600), and it
        // dispatches the first rival at once.
        CatchingList.Instance.SetCatchingList(new[]
        {
            new CatchingList.CatchingInfo { source = CatchingList.CatchingSource.FriendLadder, info = new CatchingList.RankInfo { AvatarName = "Lily", Score = 600, Role = 2 } },
            new CatchingList.CatchingInfo { source = CatchingList.CatchingSource.SelfRecord, info = new CatchingList.RankInfo { AvatarName = "You", Score = 300, Role = 1 } },
        }.ToList());
        // Sixteen prints, at scores 0, 50, … 750: the score grows by 50 and a quarter-second frame
        // runs after each print.
        for (int i = 0; i < 16; i++, SceneManager.Instance.RunningScore_BeforeBuff += 50, Host.RunFrame(0.25f))
        {
            Say($"run score {SceneManager.Instance.RunningScore_BeforeBuff}: {Shows(Scene.catching.Panel)}");
        }

        Say("rename button shown: " + Scene.renameButton.gameObject.activeSelf);
        // The rename steps run only when the button is active.
        if (Scene.renameButton.gameObject.activeSelf)
        {
            Scene.renameButton.handleOnChangeNameButton();
            // An empty name makes handleOnOK dispatch false and leaves the dialog open; "Runner"
            // is stored, the change count goes up, true is dispatched and the dialog hides.
            foreach (string name in new[] { "", "Runner" })
            {
                // This sets the value that handleOnOK reads from the dialog's UIInput.
                Scene.renameDlg.GetComponent<UIInput>().value = name;
                Scene.renameDlg.handleOnOK();
                Say($"rename to '{name}': dialog shown {Scene.renameDlg.gameObject.activeSelf}, button shown {Scene.renameButton.gameObject.activeSelf}");
            }
        }

        Host.RunFrame(0.1f);
        Say($"score mission header: {Shows(Scene.missionHeader.gameObject)} | {Shows(Scene.missionBar.gameObject)}");
        // If this shows the Mission window for the Score category, UIMission.OnShow deactivates
        // the rows beyond the task count, and those rows print as "hidden".
        Scene.missionHeader.handleOnOpen();
        foreach (TaskPrefab row in Scene.taskRows)
        {
            Say("Mission window row: " + Shows(row.gameObject));
        }

        // A null param is passed; the avatar is read after Show, since CurPlayerData.avatar is
        // created in ShowAvatar.
        Scene.avatarPanel.Show(null);
        SimDriving menuAvatar = CurPlayerData.Instance.avatar.GetComponent<SimDriving>();
        Say($"avatar panel: camera {RenderCamera.camTarget} on {RenderCamera.target.name}, texture {Scene.avatarPanel.avater.mainTexture != null}, mode {menuAvatar.forwardMode}");
        // The same three values are printed after Hide, to compare with the print before it.
        Scene.avatarPanel.Hide();
        Say($"avatar panel hidden: texture {Scene.avatarPanel.avater.mainTexture != null}, mode {menuAvatar.forwardMode}");

        // Each platform call is made once, and its answers are printed.
        APKVersionUpdate.Init("demo-key", "demo-channel");
        APKVersionUpdate.CheckUpdate();
        Say($"user info {IAPStyle.getUserInfo()}, pay type {IAPStyle.getPayType(0)}, encrypt {IAPStyle.getEncrypt()}, revive {string.Join("-", IAPStyle.getRevivePayList())}");
        Say($"quick pay {IAPStyle.IsQuickPay()}, select close {IAPStyle.IsSelectClose()}, apk check {IAPStyle.checkApk()}, user '{IAPStyle.getUserId()}'");
        IAPStyle.SDKLogin();
        IAPStyle.toast("hello");
        IAPStyle.AndroidPause();
    }
}
