// Stand-in for the Dorvovik core plugin's settings menu: keeps what each registration hands in.
using System.Collections.Generic;
using BepInEx.Configuration;

namespace Dorvovik_Core
{
    public static class CorePlugin
    {
        public static readonly List<(string Kategori, string Ad, object Entry, float Min, float Max)> Ayarlar = [];
        public static void AyarEkle(string kategori, string ad, string aciklama, ConfigEntry<bool> entry) => Ayarlar.Add((kategori, ad, entry, 0, 1));
        public static void AyarEkle(string kategori, string ad, string aciklama, ConfigEntry<float> entry, float min, float max) => Ayarlar.Add((kategori, ad, entry, min, max));
    }
}
