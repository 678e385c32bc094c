using System;
using System.Globalization;
using System.Reflection;
using Steamworks;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts an empty engine with the Player's scenes, cleared PlayerPrefs and achievements, and English;
/// it fails when game code threw in a callback.
/// </summary>
public abstract class OyunTesti : IDisposable
{
    protected OyunTesti() { Baslat(); }

    /// <summary>An empty engine with the Player's scenes, no PlayerPrefs or achievements, in English.</summary>
    protected static void Baslat()
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("en-US");
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        SteamUserStats.ResetAllStats(true);
        Sahneler.Ekle();
        Dil.ReadLangFile();
    }

    public void Dispose() { Assert.Empty(Engine.errors); }

    protected static void Komut(params string[] komutlar) { foreach (string k in komutlar) Komutlar.Calistir(k); }
    protected static void SahneYukle(string sahne) { SceneManager.LoadScene(sahne); Engine.Frame(); }
    protected static GameObject Bul(string ad) { return GameObject.Find(ad); }
    protected static T Bul<T>(string ad) { return GameObject.Find(ad).GetComponent<T>(); }
    protected static Karakter Oyuncu { get { return Bul<Karakter>("PLAYER"); } }

    /// <summary>Stage one once the opening scare is over and the controls are back.</summary>
    protected static Karakter Bolum1()
    {
        SahneYukle("GameScene 1 Level");
        Komut("wait 16");
        return Oyuncu;
    }

    protected static object Ozel(object nesne, string alan) { return Alan(nesne, alan).GetValue(nesne); }
    protected static void Ozel(object nesne, string alan, object deger) { Alan(nesne, alan).SetValue(nesne, deger); }
    static FieldInfo Alan(object nesne, string alan) { return nesne.GetType().GetField(alan, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public); }

    protected static bool Basarim(string ad) { SteamUserStats.GetAchievement(ad, out bool alindi); return alindi; }

    /// <summary>Picks up a quest item and closes its popup.</summary>
    protected static void Al(string esya) { Komut("goto " + esya, "key E", "click BtnTamam"); }
}
