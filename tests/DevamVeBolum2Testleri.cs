/*
 * Covers continuing a saved game from the main menu and playing the second stage to its end,
 * through the OyunTesti harness that resets the engine, PlayerPrefs, achievements and culture
 * before each test. Each test seeds the PlayerPrefs save keys, loads a scene, drives input and
 * engine time with Komut strings, then checks the player Karakter, objects found by name and
 * PlayerPrefs. The last test checks that number keys switch the AnimKamera clip at once.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DevamVeBolum2Testleri : OyunTesti
{
    [Fact]
    public void Devam_BirinciBolumKonumPilResimUmutsuzlukEnvanterVeGorevlerleSurer()
    {
        PlayerPrefs.SetInt("IlacCount", 1);
        // The asserts below tie the saved fields to the restored state: 120.5 becomes pilOmru, 3
        // shows as "3 / 8", 20 gives a fill of 0.2, Birinci picks GameScene 1 Level, and
        // 10!0!-11.5 becomes the position (10, 0, -11.5).
        PlayerPrefs.SetString("SaveData", "/KitaplikGorev/SaatGorev/AsansorGorev/MorgGorev/PCGorev/PilGorev|120.5$3$20$Birinci#10!0!-11.5");
        PlayerPrefs.SetString("EnvanterSaveData", "Ilac|Kart|");
        PlayerPrefs.SetString("GorevlerSaveData", "Kitap|PC0|$True$False$True");
        SahneYukle("Main Menu");
        Komut("click BtnContinueGame", "wait 0.1");
        Assert.Equal("GameScene 1 Level", Application.loadedLevelName);
        // The player is read only after a 2.1 s wait, the same delay used after the reload in the
        // next test.
        Komut("wait 2.1");
        Karakter k = Oyuncu;
        Assert.Equal(new Vector3(10, 0, -11.5f), k.transform.position);
        // pilOmru may fall by up to 0.2 from the saved 120.5 during the waits, so a range is
        // asserted rather than equality.
        Assert.InRange((float)Ozel(k, "pilOmru"), 120.3f, 120.5f);
        Assert.Equal("3 / 8", k.ResimSayiTxt.text);
        Assert.Equal(0.2f, k.UmutsuzlukBar.GetComponent<Image>().fillAmount);
        Assert.Equal(new[] { "Ilac", "Kart" }, k.Items);
        Assert.Equal("Ilac|Kart|", PlayerPrefs.GetString("EnvanterSaveData"));
        // KartGorev is gone although only Kart is held, while PilGorev stays although it is in the
        // saved list.
        Assert.Null(Bul("KartGorev"));
        Assert.NotNull(Bul("PilGorev"));
        Assert.Null(Bul("UstKatHastaOdaKapi"));
        Assert.Null(Bul("UstKat2nciOda"));
        Assert.Equal(1, k.PCGorev.GetComponent<Gorev>().Durum);
        Assert.True(k.AsansorKapisi.GetComponent<Gorev>().AsansorDurumu);
        Assert.True(k.SayiTxt2.activeSelf);
        // After 240 s the quest save has been written again and still starts with the seeded
        // value.
        Komut("wait 240");
        Assert.StartsWith("Kitap|PC0|$True$False$True", PlayerPrefs.GetString("GorevlerSaveData"));
    }

    [Fact]
    public void KullanilanIlacDevamdaGeriGelmez()
    {
        // IlacCount grants one Ilac, which stage one puts in the inventory save as "Ilac|".
        PlayerPrefs.SetInt("IlacCount", 1);
        Bolum1();
        Assert.Equal("Ilac|", PlayerPrefs.GetString("EnvanterSaveData"));
        // Using the item from the inventory empties EnvanterSaveData at once, so reloading the
        // scene restores no item.
        Komut("key I", "click BtnUse");
        Assert.Equal(string.Empty, PlayerPrefs.GetString("EnvanterSaveData"));
        SahneYukle("GameScene 1 Level");
        Komut("wait 2.1");
        Assert.Empty(Oyuncu.Items);
    }

    [Fact]
    public void Devam_KayitsizYeniOyun_IkinciBolumKaydiIkinciBolumu()
    {
        // With no SaveData, continue shows the tutorial; once a save naming İkinci is set, the
        // same click loads stage two.
        SahneYukle("Main Menu");
        Komut("click BtnContinueGame");
        Assert.NotNull(Bul("TutorialGrup"));
        PlayerPrefs.SetString("SaveData", "/Ayna|180$0$0$İkinci#0!0!0");
        SahneYukle("Main Menu");
        Komut("click BtnContinueGame", "wait 0.1");
        Assert.Equal("GameScene 2 Level", Application.loadedLevelName);
    }

    [Fact]
    public void IkinciBolum_UyanSilahiAlAynayiVur_JenerikSonraMenu()
    {
        SahneYukle("GameScene 2 Level");
        Karakter k = Oyuncu;
        Komut("wait 0.1");
        // Loading stage two directly writes a save naming İkinci and grants first_stage, and
        // control stays off for the first 8 s.
        Assert.Contains("$İkinci#", PlayerPrefs.GetString("SaveData"));
        Assert.True(Basarim("first_stage"));
        Assert.False(k.Kontrol1.enabled);
        Komut("wait 8");
        Assert.True(k.Kontrol1.enabled);
        Komut("goto Ayna", "key E");
        // Using the mirror before the gun is taken leaves SiyahEkran off.
        Assert.False(k.SiyahEkran.activeSelf);

        // Taking the gun shows KarakterinSilahi and disables the collider on SilahGorev.
        Komut("goto Masa", "look SilahGorev", "key E");
        Assert.True(k.KarakterinSilahi.activeSelf);
        Assert.False(Bul<BoxCollider>("SilahGorev").enabled);
        Komut("goto Ayna", "look Ayna", "key E");
        Assert.True(k.SiyahEkran.activeSelf);
        Assert.True(Bul<AudioSource>("Silah").isPlaying);
        Assert.Equal(new Vector3(1, 0.4f, 8.5f), Bul("AynaKamera").transform.position);
        // 5 s after the shot the ending runs: finish_game, the end camera, a disabled
        // MirrorReflection and the Git state on SiyahEkran.
        Komut("wait 5");
        Assert.True(Basarim("finish_game"));
        Assert.True(k.SonKamera.activeSelf);
        Assert.False(k.Mirror.GetComponent<MirrorReflection>().enabled);
        Assert.Equal("Git", k.SiyahEkran.GetComponent<Animator>().state);
        Komut("wait 1");
        Assert.True(k.GameEndGrup.IsActive());
        Assert.True(Bul<AudioSource>("Harp").isPlaying);
        // The ending deletes SaveData, and the menu returns after 37 more seconds.
        Assert.False(PlayerPrefs.HasKey("SaveData"));
        Komut("wait 37");
        Assert.Equal("Main Menu", Application.loadedLevelName);
    }

    [Fact]
    public void KameraAnimTuslaraGoreKlipOynatir()
    {
        SahneYukle("GameScene 1 Level");
        // Each key switches AnimKamera to its clip with no wait between the key and the check.
        Komut("key Alpha3");
        Assert.Equal("KameraAnimKoridorKolon1Git", Bul<Animator>("AnimKamera").state);
        Komut("key Alpha7");
        Assert.Equal("KameraAnimResim1Git", Bul<Animator>("AnimKamera").state);
    }
}
