/*
 * Tests, under xUnit, check the stamina plugin's settings registration, its scaling of stamina
 * costs and its unload. The constructor clears the static Ayarlar list and calls the private Awake
 * by reflection, and Dispose calls OnDestroy, so each test gets one fresh load and unload.
 */
using System;
using System.Reflection;
using Dorvovik_Core;
using GarteFen;
using Xunit;

// Each test loads the plugin as BepInEx would and unloads it after.
public class StaminaPlusPluginTests : IDisposable
{
    readonly StaminaPlusPlugin plugin = new();
    /// <summary>
    /// This field initializer runs before the constructor body, so this player is already the local
    /// player when Awake runs.
    /// </summary>
    readonly Player local = Player.m_localPlayer = new();

    public StaminaPlusPluginTests() { CorePlugin.Ayarlar.Clear(); Call("Awake"); }
    public void Dispose() => Call("OnDestroy");
    void Call(string name) => typeof(StaminaPlusPlugin).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(plugin, null);
    /// <summary>
    /// Returns how much stamina a call removed: from 100, a cost of 4 scaled by 0.75 leaves 97,
    /// giving 3.
    /// </summary>
    static float Spent(Player p, float v) { float before = p.m_stamina; p.UseStamina(v); return before - p.m_stamina; }

    [Fact]
    public void LoadRegistersBothEntriesInTheCoreMenu()
    {
        Assert.Equal([("Enerji Ayari", "Enerji Modu Aktif", StaminaPlusPlugin.ModAktif, 0f, 1f), ("Enerji Ayari", "Enerji Harcama Orani", (object)StaminaPlusPlugin.EnerjiHarcamaOrani, 0.1f, 1f)], CorePlugin.Ayarlar);
        Assert.True(StaminaPlusPlugin.ModAktif.Value);
        Assert.Equal(0.75f, StaminaPlusPlugin.EnerjiHarcamaOrani.Value);
    }

    [Fact]
    public void SpendLowersOnlyTheLocalPlayersPositiveCost()
    {
        Assert.Equal(3f, Spent(local, 4));
        Assert.Equal(-4f, Spent(local, -4));
        // A Player that is not the local player pays the full cost.
        Assert.Equal(4f, Spent(new Player(), 4));
    }

    [Fact]
    public void ChangedSettingsApplyOnTheNextCall()
    {
        StaminaPlusPlugin.ModAktif.Value = false;
        Assert.Equal(4f, Spent(local, 4));
        StaminaPlusPlugin.ModAktif.Value = true;
        StaminaPlusPlugin.EnerjiHarcamaOrani.Value = 0;
        // With the ratio set to 0, a cost of 4 is still expected to spend 0.2, compared to three
        // decimal places.
        Assert.Equal(0.2f, Spent(local, 4), 3);
    }

    [Fact]
    public void UnloadRestoresFullCosts()
    {
        Call("OnDestroy");
        Assert.Equal(4f, Spent(local, 4));
    }
}
