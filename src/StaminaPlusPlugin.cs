/*
 * Reduces the local player's positive stamina costs by a configured multiplier, using a Harmony
 * prefix on Player.UseStamina. Awake binds both config entries, registers them in CorePlugin's
 * menu, then patches. The prefix reads the entries on every call, so menu changes apply at once.
 */
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using UnityEngine;
using Dorvovik_Core;

namespace GarteFen
{
    [BepInPlugin(ModGUID, ModName, ModVersion)]
    [BepInDependency("com.dorvovik.core")]
    public class StaminaPlusPlugin : BaseUnityPlugin
    {
        public const string ModGUID = "com.dorvovik.staminaplus";
        public const string ModName = "GarteFen";
        public const string ModVersion = "1.2.0";

        public static StaminaPlusPlugin Instance;
        private Harmony _harmony;

        public static ConfigEntry<bool> ModAktif;
        public static ConfigEntry<float> EnerjiHarcamaOrani;

        private void Awake()
        {
            Instance = this;

            ModAktif = Config.Bind("Genel", "ModAktif", true, "Enerji harcama duzenlemesini etkinlestirir.");
            EnerjiHarcamaOrani = Config.Bind("Genel", "EnerjiHarcamaOrani", 0.75f, "Enerji tuketim carpani (0.75 = 4/3 oraninda %25 daha az harcama).");

            string katName = "Enerji Ayari";
            CorePlugin.AyarEkle(katName, "Enerji Modu Aktif", "Enerji harcamasini azaltan modu acar/kapatir.", ModAktif);
            // The slider offers 0.1 to 1, but values edited in the config file still pass through
            // the prefix's own clamp.
            CorePlugin.AyarEkle(katName, "Enerji Harcama Orani", "Varsayilan 0.75 (4 birim yerine 3 birim harcar).", EnerjiHarcamaOrani, 0.1f, 1f);

            // Binding precedes patching because the prefix dereferences both entries on its first
            // call.
            _harmony = new Harmony(ModGUID);
            _harmony.PatchAll();
        }

        private void OnDestroy()
        {
            _harmony?.UnpatchSelf();
        }

        [HarmonyPatch(typeof(Player), "UseStamina")]
        static class Patch_Player_UseStamina
        {
            static void Prefix(Player __instance, ref float v)
            {
                // Other players' costs stay unchanged, and the original method still runs with the
                // adjusted v.
                if (!ModAktif.Value || __instance != Player.m_localPlayer) return;
                
                // Sadece pozitif harcamaları azalt (Enerji gain etme durumunu etkilemeyelim)
                if (v > 0f)
                {
                    // Girilen harcamayı sınırlandır ki kötü config negatif değer yapmasın (min 5% harcama)
                    float oran = Mathf.Clamp(EnerjiHarcamaOrani.Value, 0.05f, 1f);
                    // Example: a cost of 4 at 0.75 becomes 3, and a configured 0 clamps to 0.05,
                    // giving 0.2.
                    v *= oran;
                }
            }
        }
    }
}
