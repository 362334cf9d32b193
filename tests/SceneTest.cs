using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as a first run would: a clean save, then the example's scene.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
        Scene.Build();
        PetManager.Instance.CurPetIndex = 0;
        SceneManager.Instance.RunningScore_BeforeBuff = 0;
    }

    // Starts the game again on what was saved.
    protected static void Reload()
    {
        Host.Reset();
        Scene.Build();
    }

    protected static string Shows(GameObject go) => Program.Shows(go);
}
