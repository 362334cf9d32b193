/*
 * Build wires the scene by hand, the way a scene file would load it. Obj makes each object
 * inactive, and Add attaches a component and sets its serialized fields by name through
 * Host.SetField. Global is activated by itself first, so its Awake loads the tables and saved
 * state before any other object wakes. The other top-level objects are activated together at the
 * end. The dialog, the Mission window, the task rows and the avatar panel stay inactive until
 * something shows them. The static fields hold the parts that Program drives.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The host's part, as Unity would load the scene: the objects with the game's components, their
/// serialized fields set as the scene file sets them, the Global object first.
/// </summary>
public static class Scene
{
    public static AnimControl idle;
    public static CollectReplace collectible;
    public static ReloadingList reloadingList;
    public static ChangeNameButton renameButton;
    public static UIChangeAvatarNameDlg renameDlg;
    public static UIScoreMissionLev missionHeader;
    public static UIProgressBar missionBar;
    public static UIMission missionWindow;
    /// <summary>
    /// This same list is given to UIMission's taskRows field, and it is cleared in Build so that a
    /// second Build does not add rows twice.
    /// </summary>
    public static List<TaskPrefab> taskRows = new List<TaskPrefab>();
    public static CatchingIcon catching;
    public static UIAvatarTexture avatarPanel;

    // Objects are made inactive, so that their fields are set before Awake and OnEnable run.
    static GameObject Obj(string name)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        return go;
    }

    /// <summary>
    /// After the component, fields come in name/value pairs, for example ("mesh", m); a list of odd
    /// length fails on the last name.
    /// </summary>
    static T Add<T>(GameObject go, params object[] fields) where T : Component, new()
    {
        T c = go.AddComponent<T>();
        for (int i = 0; i < fields.Length; i += 2) Host.SetField(c, (string)fields[i], fields[i + 1]);
        return c;
    }

    public static void Build()
    {
        // Only Global is active at this point, so its Awake, which loads the config tables, runs
        // before every other component.
        Add<Global>(Obj("Global")).gameObject.SetActive(true);

        idle = Add<AnimControl>(Obj("Idle"));
        AnimationClip clip = new AnimationClip { name = "idle", length = 2f };
        idle.animation.clip = clip;
        // The clip is also added under its name "idle", so it can be looked up as "idle".
        idle.animation.AddClip(clip, clip.name);

        GameObject coin = Obj("Collectible");
        // The mesh and material are set on the same object before CollectReplace is added.
        Add<MeshFilter>(coin, "mesh", new Mesh { name = "Coin" });
        Add<MeshRenderer>(coin, "sharedMaterial", new Material());
        collectible = Add<CollectReplace>(coin);

        reloadingList = new ReloadingList
        {
            listReloadingPrefab = new List<GameObject> { new GameObject("Role1_Default"), new GameObject("Role1_Ninja"), new GameObject("Role2_Knight") },
        };

        taskRows.Clear();
        for (int i = 0; i < 3; i++)
        {
            GameObject row = Obj("TaskRow" + i);
            // Arguments are evaluated before the call, so the sprites, labels and slider are on
            // the row before TaskPrefab is added and its fields are set.
            taskRows.Add(Add<TaskPrefab>(row, "finishIcon", Add<UISprite>(row), "taskIcon", Add<UISprite>(row), "desc", Add<UILabel>(row),
                "progressBar", Add<UISlider>(row), "pLab", Add<UILabel>(row)));
        }
        missionWindow = Add<UIMission>(Obj("Mission"), "taskRows", taskRows);
        GameObject dlg = Obj("ChangeNameDlg");
        renameDlg = Add<UIChangeAvatarNameDlg>(dlg, "nameInput", Add<UIInput>(dlg));
        GameObject root = Obj("UI Root");
        // The mount lists are indexed by enum value: the Mission window sits at UIWindowId.Mission
        // (0) and the dialog at UIDlgId.ChangeAvatarName (0), so their order must follow the
        // enums.
        Add<UIWindowMount>(root, "windows", new List<UIDisplayBase> { missionWindow });
        Add<UIDlgMount>(root, "dlgs", new List<UIDisplayBase> { renameDlg });

        renameButton = Add<ChangeNameButton>(Obj("ChangeNameButton"));
        GameObject header = Obj("ScoreMissionLev"), bar = Obj("Progress");
        // The bar sits on its own "Progress" object, and missionBar is assigned inside the
        // argument list.
        missionHeader = Add<UIScoreMissionLev>(header, "lev", Add<UILabel>(header), "name", Add<UILabel>(header), "progress", missionBar = Add<UIProgressBar>(bar));

        GameObject panel = Obj("CatchingPanel");
        UITweener[] t = new UITweener[4];
        for (int i = 0; i < t.Length; i++)
        {
            // Four half-second tweeners on the panel, disabled so they do not play until something
            // enables them.
            t[i] = Add<UITweener>(panel, "duration", 0.5f);
            t[i].enabled = false;
        }
        catching = Add<CatchingIcon>(Obj("CatchingIcon"), "Panel", panel, "sourceLabel", Add<UILabel>(panel), "RoleIcon", Add<UISprite>(panel),
            "scoreLabel", Add<UILabel>(panel), "nameLabel", Add<UILabel>(panel),
            "Emerge_PosTweener", t[0], "Emerge_AlphaTweener", t[1], "FadeOut_PosTweener", t[2], "FadeOut_AlphaTweener", t[3]);
        // When the fade-out alpha tweener finishes, it calls Emerge on the catching icon.
        t[3].onFinished.Add(new EventDelegate(catching, "Emerge"));

        GameObject avatarObj = Obj("AvatarTexture");
        avatarPanel = Add<UIAvatarTexture>(avatarObj, "avater", Add<UITexture>(avatarObj));

        // Activating these together wakes their components; the dialog, the Mission window, the
        // rows and the avatar panel are left out and stay inactive.
        foreach (GameObject go in new[] { idle.gameObject, coin, root, renameButton.gameObject, header, bar, panel, catching.gameObject })
        {
            go.SetActive(true);
        }
    }
}
