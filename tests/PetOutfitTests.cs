using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class PetOutfitTests : SceneTest
{
    [Fact]
    public void PetsAreAddedLevelledAndLoadBack()
    {
        PetManager pets = PetManager.Instance;
        pets.AddPet(2);
        pets.AddPet(3);
        // Id 99 is not kept: only 2 and 3 end up owned, and the current pet is the last one
        // accepted.
        pets.AddPet(99);
        // Reloading checks that pets and levels come back from saved data, not just memory.
        Reload();
        Assert.Equal(3, pets.CurPetIndex);
        Assert.Equal(new Dictionary<int, int> { { 2, 1 }, { 3, 1 } }, pets.dicPets);

        // Four level-ups from level 1 end at 3 rather than 5.
        for (int i = 0; i < 4; i++) pets.PetLevUp(3);
        Reload();
        Assert.Equal(3, pets.getOwnPetLev(3));
        Assert.True(pets.isOwnPet(3, 3));
        Assert.False(pets.isOwnPet(3, 1));
        // Ownership is by exact level: pet 3 at level 3 is owned, at level 1 it no longer is.
        Assert.Null(pets.getPetInfo(3, 1));
        Assert.Equal(3, pets.getPetInfo().level);
        // An id that is not owned reports level 0.
        Assert.Equal(0, pets.getOwnPetLev(99));
    }

    [Fact]
    public void OutfitRowsGroupByRoleAndSortByIndex()
    {
        ReloadingConfig config = Global.Instance.setupMgr.configList.configReloading;
        // With no index the role's first row is returned.
        Assert.Equal("Role1_Default", config.GetReInfo(1).prefabName);
        Assert.Equal("Role1_Ninja", config.GetReInfo(1, 1).prefabName);
        Assert.Equal("Role2_Knight", config.GetReInfo(2, 1).prefabName);
        Assert.Null(config.GetReInfo(1, 3));
        Assert.Null(config.GetReInfo(9));
    }

    [Fact]
    public void OutfitPrefabIsACloneAndAnUnknownNameGivesNull()
    {
        Scene.reloadingList.Deserialize();
        GameObject ninja = Scene.reloadingList.GetReloadingPrefab("Role1_Ninja");
        Assert.Equal("Role1_Ninja(Clone)", ninja.name);
        // Each call gives a new copy and leaves the list entry unchanged.
        Assert.NotSame(Scene.reloadingList.listReloadingPrefab[1], ninja);

        StringWriter errors = new StringWriter();
        // Error output is captured to check that the missing name is logged.
        System.Console.SetError(errors);
        Assert.Null(Scene.reloadingList.GetReloadingPrefab("Nobody"));
        Assert.Contains("Nobody", errors.ToString());
    }

    [Fact]
    public void OutfitStatusLoadsAndSwitchIsSavedAndRaised()
    {
        // The number after each role's colon is its current outfit; a role with no entry reads -1.
        PlayerData.SetString("ReloadingStatus", "1:0_0,1;2:1_0,1;");
        Reload();
        ReloadingSys sys = ReloadingSys.Instance;
        Assert.Equal((0, 1, -1), (sys.getCurReload(1), sys.getCurReload(2), sys.getCurReload(3)));

        int raised = 0;
        sys.eventDict.RegistEvent(ReloadingSys.EventCode.ChangeReloading, p => raised++);
        sys.switchReloading(1, 1);
        sys.switchReloading(3, 1);
        // Role 3 had no entry, yet switching it still raises the event.
        Assert.Equal(2, raised);

        Reload();
        // Both switches were saved: role 3 now reads 1 after reload.
        Assert.Equal((1, 1, 1), (sys.getCurReload(1), sys.getCurReload(2), sys.getCurReload(3)));
    }
}
