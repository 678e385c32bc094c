/*
 * Covers the opening scene, main menu, market and options screen through the OyunTesti harness,
 * which gives each test a fresh engine, empty PlayerPrefs and achievements, and English. Tests
 * drive buttons, keys, sliders and waits with Komut, then read the loaded scene name, UI text and
 * PlayerPrefs. Several tests change PlayerPrefs or the culture, reload a scene and check what the
 * new scene shows.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTestleri : OyunTesti
{
    [Fact]
    public void AcilisSureSonraMenuyuYukler_SureSahnelerBoyuncaSayar()
    {
        SahneYukle(Sahneler.Acilis);
        // The opening hands over to Main Menu between 2.9 and 3.1 s.
        Komut("wait 2.9");
        Assert.Equal(Sahneler.Acilis, Application.loadedLevelName);
        Komut("wait 0.2");
        Assert.Equal("Main Menu", Application.loadedLevelName);
        // Saniye keeps counting across the scene change: 2.9 + 0.2 + 2 = 5.1 s gives 5.
        Komut("wait 2");
        Assert.NotNull(Bul("Sure"));
        Assert.Equal(5, PlayerPrefs.GetInt("Saniye"));
    }

    [Fact]
    public void SureBasarimlariBirVeIkiSaatte()
    {
        // Each case calls Baslat so achievements from the previous case are cleared. About 1 s
        // after start, 3599 grants one_hour_played only, 7200 grants three_hour_played only, and
        // 18000 grants neither.
        foreach (var (saniye, basarim) in new[] { (3599, "one_hour_played"), (7200, "three_hour_played"), (18000, null) })
        {
            Baslat();
            PlayerPrefs.SetInt("Saniye", saniye);
            SahneYukle(Sahneler.Acilis);
            Komut("wait 1.1");
            Assert.Equal(basarim == "one_hour_played", Basarim("one_hour_played"));
            Assert.Equal(basarim == "three_hour_played", Basarim("three_hour_played"));
        }
    }

    [Fact]
    public void DilSistemDilineGoreTurkceYaDaIngilizce()
    {
        SahneYukle("Main Menu");
        Assert.Equal("New Game", Bul<MainMenu>("MainMenu").TxtNewGame.text);
        // The culture is changed and the menu reloaded: tr-TR gives Turkish menu and stage-one
        // text, while a non-Turkish culture, here de-DE, sets Dil.Lang to ENG after ReadLangFile.
        CultureInfo.CurrentUICulture = new CultureInfo("tr-TR");
        SahneYukle("Main Menu");
        Assert.Equal("Yeni Oyun", Bul<MainMenu>("MainMenu").TxtNewGame.text);
        Assert.Equal("Hata bildir", Bul<Text>("TxtBug").text);
        Assert.Equal("Umutsuzluk", Bolum1().UmutsuzlukTxt.text);
        CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
        Dil.ReadLangFile();
        Assert.Equal("ENG", Dil.Lang);
    }

    [Fact]
    public void AnaMenu_DevamKayitIster_YapimcilarKendiKapanir_CikisKapatir()
    {
        SahneYukle("Main Menu");
        // Without SaveData, continue is disabled; the Elektrik sound, stopped by hand, plays again
        // within 5 s.
        Komut("wait 0.1");
        Assert.False(Bul<Button>("BtnContinueGame").interactable);
        AudioSource elektrik = Bul<AudioSource>("Elektrik");
        elektrik.Stop();
        Komut("wait 5");
        Assert.True(elektrik.isPlaying);

        Komut("click BtnCredits");
        Assert.Null(Bul("Arayuz"));
        Assert.NotNull(Bul("CreditsGrup"));
        // The credits close by themselves after 26.3 s: Arayuz returns, CreditsPanel is gone and
        // CreditsGrup ends with a top padding of 820.
        Komut("wait 26.3");
        Assert.NotNull(Bul("Arayuz"));
        Assert.Null(Bul("CreditsPanel"));
        Assert.Equal(820, Bul<MainMenu>("MainMenu").CreditsGrup.padding.top);
        // Opening the credits again and pressing close brings Arayuz back at once.
        Komut("click BtnCredits", "click BtnCreditsClose");
        Assert.NotNull(Bul("Arayuz"));

        // Any SaveData makes continue interactable after a reload, and BtnExit stops play.
        PlayerPrefs.SetString("SaveData", "|180$0$0$Birinci#0!0!0");
        SahneYukle("Main Menu");
        Komut("wait 0.1");
        Assert.True(Bul<Button>("BtnContinueGame").interactable);
        Komut("click BtnExit");
        Assert.False(Application.isPlaying);
    }

    [Fact]
    public void YeniOyunOnceEgitimiGosterir_SonraKayitlariSilipGirisiYukler()
    {
        PlayerPrefs.SetString("SaveData", "|180$0$0$Birinci#0!0!0");
        PlayerPrefs.SetString("EnvanterSaveData", "Kitap|");
        PlayerPrefs.SetString("GorevlerSaveData", "Kitap|$False$False$False");
        SahneYukle("Main Menu");
        // The first New Game click only shows the tutorial and keeps every save; the second
        // deletes all three save keys and loads the intro, which leads to stage one about 2 s
        // later.
        Komut("click BtnNewGame");
        Assert.NotNull(Bul("TutorialGrup"));
        Assert.Null(Bul("BtnGrup"));
        Assert.True(PlayerPrefs.HasKey("SaveData"));
        Komut("click BtnNewGame");
        Assert.False(PlayerPrefs.HasKey("SaveData") || PlayerPrefs.HasKey("EnvanterSaveData") || PlayerPrefs.HasKey("GorevlerSaveData"));
        Komut("wait 0.1");
        Assert.Equal("GameScene Intro", Application.loadedLevelName);
        Komut("wait 2.1");
        Assert.Equal("GameScene 1 Level", Application.loadedLevelName);
    }

    [Fact]
    public void Market_ParaYetmezseYaDaPilVarsaReddeder_ParayiIkiBasamaktaKeser()
    {
        // 13.3333 money buys one battery and leaves 3.33: the rest is cut to two decimals and
        // shown as "Money: 3.33$".
        PlayerPrefs.SetFloat("Para", 13.3333f);
        SahneYukle("Main Menu");
        Komut("click BtnMarket", "click BtnPil");
        Assert.Equal(1, PlayerPrefs.GetInt("Pil"));
        Assert.Equal(3.33f, PlayerPrefs.GetFloat("Para"));
        Assert.Equal("Money: 3.33$", Bul<Text>("TxtPara").text);
        // The radar is bought from the 3.33, which leaves less than 1, so the medicine click buys
        // nothing.
        Komut("click BtnRadar");
        Assert.Equal(1, PlayerPrefs.GetInt("RadarCount"));
        Komut("click BtnIlac");
        Assert.Equal(0, PlayerPrefs.GetInt("IlacCount"));
        Assert.True(PlayerPrefs.GetFloat("Para") < 1);

        // With 50 money a second battery is still refused because Pil is already 1, and the money
        // stays at 50.
        PlayerPrefs.SetFloat("Para", 50);
        Komut("click BtnPil");
        Assert.Equal(50, PlayerPrefs.GetFloat("Para"));
        Komut("click BtnMarketKapat");
        Assert.Null(Bul("MarketPanel"));
    }

    [Fact]
    public void Ayarlar_GrafikSinirlarIcinde_FareHassasiyetiKaydedilipUygulanir()
    {
        SahneYukle("Options");
        Komut("wait 0.1");
        Assert.Equal("MEDIUM", Bul<Text>("GTxt").text);
        Assert.StartsWith("FPS : ", Bul<Text>("FPSTxt").text);
        Assert.Equal("Mouse sensitivity", Bul<Text>("TxtMouse").text);
        // Quality is clamped to levels 0 to 5: three decreases from MEDIUM reach VERY LOW at 0,
        // and six increases from 0 stop at FANTASTIC at 5.
        Komut("click BtnGrafikAzalt", "click BtnGrafikAzalt", "click BtnGrafikAzalt");
        Assert.Equal("VERY LOW", Bul<Text>("GTxt").text);
        Assert.Equal(0, QualitySettings.GetQualityLevel());
        for (int i = 0; i < 6; i++) Komut("click BtnGrafikArt");
        Assert.Equal("FANTASTIC", Bul<Text>("GTxt").text);
        Assert.Equal(5, PlayerPrefs.GetInt("GrafikSeviye"));

        // A slider value of 0.5 is saved and reaches both player controls as a sensitivity of 3.5;
        // quality and slider value both survive a reload.
        Komut("slide Slider 0.5");
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("MouseHassasiyet"));
        Assert.Equal(3.5f, Oyuncu.Kontrol1.sensitivityX);
        Assert.Equal(3.5f, Oyuncu.Kontrol2.sensitivityY);
        SahneYukle("Options");
        Komut("wait 0.1");
        Assert.Equal("FANTASTIC", Bul<Text>("GTxt").text);
        Assert.Equal(0.5f, Bul<Slider>("Slider").value);
        Komut("click BtnOptionsQuit");
        Assert.Equal("Main Menu", Application.loadedLevelName);
    }

    [Fact]
    public void FareHassasiyeti_SifirKucukDegere_EksiBireDoner()
    {
        SahneYukle("Options");
        Option option = Bul<Option>("Option");
        // With no saved value the sensitivity reads 0.01; a negative saved value such as -2 reads
        // back as 1, and the player reads the same value.
        Assert.Equal(0.01f, option.MouseHassasiyet);
        Assert.Equal(0.01f, Oyuncu.MouseHassasiyet);
        PlayerPrefs.SetFloat("MouseHassasiyet", -2);
        Assert.Equal(1f, option.MouseHassasiyet);
        Assert.Equal(1f, Oyuncu.MouseHassasiyet);
    }
}
