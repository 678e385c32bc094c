/*
 * Checks the first level end to end. Each test builds the level with Bolum1 (or SahneYukle),
 * drives it with command strings passed to Komut ("goto", "key", "click", "type", "wait", "send"),
 * then asserts on the returned Karakter, on objects looked up with Bul, and on PlayerPrefs. Ozel
 * reads or overwrites a field of the Karakter by name, so a test can jump straight to a value such
 * as "resim" 8. PlayerPrefs and UnityEngine.Random are static, so prefs are set before Bolum1 and
 * Random is seeded by TuzakAyarla right before the step that draws. Bildirim finds an on-screen
 * notice by its text.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Bolum1Testleri : OyunTesti
{
    /// <summary>
    /// Looks only at the direct children of k.Panel and returns the first whose Text reads exactly
    /// metin; the ?. skips children with no Text. Null means no such notice, which the tests use to
    /// check that a notice has gone away.
    /// </summary>
    static Text Bildirim(Karakter k, string metin)
    {
        foreach (Transform t in k.Panel.transform)
            if (t.GetComponent<Text>()?.text == metin) return t.GetComponent<Text>();
        return null;
    }

    /// <summary>
    /// Tries seeds 1, 2, 3 and on until the first Range(1, 4) draw, which gives 1, 2 or 3, is 3
    /// exactly when tuzakKalir is true. It then reseeds with that seed because the search used up
    /// the draw. This lines up with the game only if the game's next draw is that same Range(1, 4)
    /// call.
    /// </summary>
    static void TuzakAyarla(bool tuzakKalir)
    {
        int tohum = 0;
        do UnityEngine.Random.InitState(++tohum); while ((UnityEngine.Random.Range(1, 4) == 3) != tuzakKalir);
        UnityEngine.Random.InitState(tohum);
    }

    [Fact]
    public void Fener_FIleAcilipKapanir_PilYanarkenAzalir_BitinceUyarir()
    {
        Karakter k = Bolum1();
        // The lamp starts lit, so this first F switches it off. The drain is checked to stop while
        // off and to run again after the second F.
        Komut("key F");
        Assert.False(k.Fener.GetComponent<Light>().enabled);
        Assert.True(k.ImgFener.GetComponent<Image>().enabled);
        float pil = (float)Ozel(k, "pilOmru");
        Komut("wait 1");
        Assert.Equal(pil, (float)Ozel(k, "pilOmru"));
        Komut("key F", "wait 1");
        // Precision 2 rounds both sides to two decimals, allowing for float drift over the drained
        // second.
        Assert.Equal(pil - 1, (float)Ozel(k, "pilOmru"), 2);

        // 0.05 left minus 0.1 of waiting would reach -0.05, so the expected 0 shows the value is
        // held at zero when it runs out.
        Ozel(k, "pilOmru", 0.05f);
        Komut("wait 0.1");
        Assert.Equal(0f, (float)Ozel(k, "pilOmru"));
        Assert.Equal("DusukPil", k.Fener.GetComponent<Animator>().state);
        // Only red, green and blue are compared; alpha is not checked.
        Color renk = Bildirim(k, Dil.Satirlar[0]).color;
        Assert.Equal((1f, 0f, 0f), (renk.r, renk.g, renk.b));
        Komut("wait 2.1");
        Assert.Null(Bildirim(k, Dil.Satirlar[0]));
    }

    [Fact]
    public void SinirsizPilHicAzalmaz()
    {
        // Set before Bolum1 so the value is in place when the level is built; the starting value
        // is then expected to be 180.
        PlayerPrefs.SetInt("Pil", 1);
        Karakter k = Bolum1();
        Assert.Equal(180f, (float)Ozel(k, "pilOmru"));
    }

    [Fact]
    public void CesetTarama_AnahtarCesediAnahtar_DuzCesetPilYaDaBos()
    {
        Bolum1();
        Assert.Equal("Anahtar", Bul<Ceset>("AnahtarCeset").Tara().Ad);
        Ceset ceset = Bul<Ceset>("Ceset1");
        var sonuclar = Enumerable.Range(0, 40).Select(i => ceset.Tara()).ToList();
        // InRange is inclusive, so every "Pil" result must have Omur from 10 to 39 and
        // TaramaSuresi equal to Omur / 10.
        Assert.All(sonuclar.Where(s => s.Ad == "Pil"), s => Assert.InRange(s.Omur, 10, 39));
        Assert.All(sonuclar.Where(s => s.Ad == "Pil"), s => Assert.Equal(s.Omur / 10, s.TaramaSuresi));
        // Distinct and sorted, the names must be exactly "Boş" and "Pil": no other outcome may
        // appear, and both must turn up in the 40 draws.
        Assert.Equal(new[] { "Boş", "Pil" }, sonuclar.Select(s => s.Ad).Distinct().OrderBy(a => a));
        // With TaramaDurumum set, even a plain corpse is expected to give "Anahtar".
        ceset.TaramaDurumum = true;
        Assert.Equal("Anahtar", ceset.Tara().Ad);
    }

    [Fact]
    public void CesetAranir_AnahtarCesedindenMorgAnahtari_IsigiSonerVeDuzCesettekiGeriGelir()
    {
        Karakter k = Bolum1();
        Komut("goto AnahtarCeset");
        Assert.NotNull(Bul("ETxt"));
        Komut("key E");
        Assert.NotNull(Bul("ResearchPack"));
        Komut("wait 4.2");
        Assert.Contains("MorgAnahtar", k.Items);
        Assert.Equal(0, Bul<Ceset>("AnahtarCeset").Light.GetComponent<Light>().intensity);
        Assert.Equal(Dil.Satirlar[15], Bul<Text>("Txt").text);

        // BtnTamam closes the result window before the plain corpse is searched.
        Komut("click BtnTamam", "goto Ceset1", "key E", "wait 4.2");
        Ceset ceset = Bul<Ceset>("Ceset1");
        Assert.True(ceset.TaramaDurumum);
        // Once searched, the corpse no longer shows the ETxt prompt.
        Assert.Null(Bul("ETxt"));
        // After wait 60 the plain corpse is expected to reset, with its light back at 6, while
        // AnahtarCeset stays searched.
        Komut("wait 60");
        Assert.False(ceset.TaramaDurumum);
        Assert.Equal(6, ceset.Light.GetComponent<Light>().intensity);
        Assert.True(Bul<Ceset>("AnahtarCeset").TaramaDurumum);
    }

    [Fact]
    public void TuzakCeset_ZombiKorkutupBayiltir_FlashBackKoduGosterir()
    {
        Karakter k = Bolum1();
        // The field is an int and is widened to float here, so the +7 below compares whole units.
        float umutsuzluk = (int)Ozel(k, "umutsuzluk");
        TuzakAyarla(true);
        // With the draw forced to 3, the trap is expected to spring: the zombie and the scare
        // camera show, and umutsuzluk rises by 7.
        Komut("goto TuzakCeset", "key E", "wait 2.1");
        Assert.True(k.Zombie.activeSelf);
        Assert.True(k.KorkuKamera.gameObject.activeSelf);
        Assert.Equal(umutsuzluk + 7, (int)Ozel(k, "umutsuzluk"));
        // The zombie leaves after wait 4 while control stays off; control returns only after 5
        // more.
        Komut("wait 4");
        Assert.False(k.Zombie.activeSelf);
        Assert.False(k.Kontrol1.enabled);
        Komut("wait 5");
        Assert.True(k.Kontrol1.enabled);

        // Reseeded because the first search used up the forced draw.
        TuzakAyarla(true);
        // SayiTxt is switched on by hand, the state that using SandikKey leaves in
        // MorgAnahtariMorguAcar_SandikAnahtariTabancaVeKoduVerir.
        k.SayiTxt.SetActive(true);
        Komut("goto FlashBack", "key E");
        // Polls in 0.1 steps, at most 25 times (2.5 in all), so the test does not fix the exact
        // delay before FlashBack appears.
        for (int i = 0; i < 25 && !k.FlashBack.activeSelf; i++) Komut("wait 0.1");
        Assert.True(k.FlashBack.activeSelf);
        // 4721 is the second code that PcIkiKodlaIkiOdayiAcar types into PCSifre.
        Assert.Equal("4721", k.FlashBack.transform.FindChild("Txt").GetComponent<Text>().text);
        Komut("wait 1");
        Assert.False(k.FlashBack.activeSelf);
        Assert.False(k.Zombie.activeSelf);
    }

    [Fact]
    public void TuzaktanKurtulanCesetDuzAranir()
    {
        Karakter k = Bolum1();
        // With a 1 or 2 forced, the corpse is expected to lose its Trap flag and be searched like
        // a plain one.
        TuzakAyarla(false);
        Komut("goto TuzakCeset", "key E", "wait 4.2");
        Assert.False(Bul<Ceset>("TuzakCeset").Trap);
        Assert.True(Bul<Ceset>("TuzakCeset").TaramaDurumum);
        Assert.False(k.Zombie.activeSelf);
    }

    [Fact]
    public void GorevEsyasiAlinir_PencereVeEnvanterButonuCikar_ResimlerSayilir()
    {
        Karakter k = Bolum1();
        // The inventory button stays hidden until the first item is taken and its window is
        // closed.
        Assert.False(k.BtnEnvanter.gameObject.activeSelf);
        Komut("goto KitapGorev", "key E");
        Assert.Equal(new[] { "Kitap" }, k.Items);
        Assert.Null(Bul("KitapGorev"));
        Assert.Equal("Book found", Bul<Text>("Txt").text);
        Assert.Equal("Kitap", Bul<Image>("Img").sprite.name);
        Assert.True(Basarim("first_mission"));
        Komut("click BtnTamam");
        Assert.False(k.ItemAddGrup.activeSelf);
        Assert.True(k.BtnEnvanter.gameObject.activeSelf);

        // Pictures count toward "1 / 8" and show their sprite, but they do not enter Items.
        Komut("goto GorevResim%3", "key E");
        Assert.Equal("1 / 8", k.ResimSayiTxt.text);
        Assert.Equal("1", Bul<Image>("Img").sprite.name);
        Assert.Equal(new[] { "Kitap" }, k.Items);
        Assert.True(Basarim("first_picture"));
    }

    [Fact]
    public void Envanter_IIleAcilipKapanir_KitapYalnizKitapliktaKullanilir()
    {
        Karakter k = Bolum1();
        Al("KitapGorev");
        Komut("key I");
        Assert.True(k.Envanter.activeSelf);
        // Away from KitaplikGorev the book cannot be used: BtnUse is not interactable, and
        // clicking it leaves Kitap in Items.
        Assert.False(k.UseButton.interactable);
        Komut("click BtnUse", "key I");
        Assert.False(k.Envanter.activeSelf);
        Assert.Contains("Kitap", k.Items);

        Komut("goto KitaplikGorev", "click BtnEnvanter");
        Assert.True(k.UseButton.interactable);
        Komut("click BtnUse");
        Assert.False(k.Envanter.activeSelf);
        Assert.True(k.Kitaplik.GetComponent<Gorev>().Kamera.activeSelf);
        // While the Gorev camera plays, Canvas is not found; it comes back after two waits of 2.
        Assert.Null(Bul("Canvas"));
        // Compared with != so that the stub's Object operator applies; under it a destroyed object
        // also counts as absent, which Assert.Null would not do.
        Assert.False(Bul("UstKatHastaOdaKapi") != null);
        Komut("wait 2");
        Assert.NotNull(Bul("KilitKitap"));
        Assert.True(Bul<AudioSource>("KapiAcil").isPlaying);
        Komut("wait 2");
        Assert.NotNull(Bul("Canvas"));
        Assert.False(k.Kitaplik.GetComponent<Gorev>().Kamera.activeSelf);
        // A finished task is appended to TamamlananGorevler with a trailing '|', and the used book
        // leaves Items.
        Assert.Equal("Kitap|", k.TamamlananGorevler);
        Assert.Empty(k.Items);
    }

    [Fact]
    public void SaatOnundenAyrilinca_PilKullanilamaz()
    {
        Karakter k = Bolum1();
        Al("PilGorev");
        Komut("goto SaatGorev", "key I");
        Assert.True(k.UseButton.interactable);
        // Closing, moving away from SaatGorev and reopening makes BtnUse non-interactable again,
        // so the check is redone on each opening.
        Komut("key I", "goto KitapGorev", "key I");
        Assert.False(k.UseButton.interactable);
    }

    [Theory]
    [InlineData("PilGorev", "SaatGorev", "UstKatSonOda", "UstKatSonOdaKapiAnim")]
    [InlineData("KartGorev", "AsansorGorev", "AsansorKapi", "AsansorAcil")]
    [InlineData("TuvaletKey", "TuvaletKapiGorev", "TuvaletKapi", "TuvaletKapiAcil")]
    [InlineData("Kat2HOda1Key", "Kat2HOda1Gorev", "Kat2Oda1Kapi", "Kat2Oda1Acil")]
    public void EsyaYerindeKullanilinca_KapiAcilir(string esya, string yer, string kapi, string animasyon)
    {
        Karakter k = Bolum1();
        Al(esya);
        // Each row takes its item, goes to the spot and uses the first item. The door's Animator
        // is then expected in the row's state, with Canvas hidden until wait 3 ends.
        Komut("goto " + yer, "key I", "click BtnUse");
        Assert.Equal(animasyon, Bul<Animator>(kapi).state);
        Assert.Null(Bul("Canvas"));
        Komut("wait 3");
        Assert.NotNull(Bul("Canvas"));
        Assert.True(k.Kontrol1.enabled);
        // Strips "Key" from each remaining item name and fails if esya starts with what is left.
        // For example, a leftover "Pil" matches "PilGorev", and "TuvaletKey" reduced to "Tuvalet"
        // matches "TuvaletKey".
        Assert.DoesNotContain(k.Items, i => esya.StartsWith(i.Replace("Key", "")));
    }

    [Fact]
    public void MorgAnahtariMorguAcar_SandikAnahtariTabancaVeKoduVerir()
    {
        Karakter k = Bolum1();
        Komut("goto AnahtarCeset", "key E", "wait 4.2", "click BtnTamam");
        // MorgAnahtar comes from the AnahtarCeset search just before; BtnUse acts on the first
        // item here.
        Komut("goto MorgGorev", "key I", "click BtnUse");
        Assert.Equal("MorgBolmeAcil", Bul<Animator>("MorgBolme").state);
        Komut("wait 2");
        Assert.NotNull(Bul("Canvas"));
        Al("SandikGorev");
        Al("SandikKey");
        // BtnSag moves the choice one item to the right before BtnUse, as in the radar test.
        Komut("key I", "click BtnSag", "click BtnUse");
        Assert.Equal(new[] { "Silah" }, k.Items);
        Assert.Equal(Dil.Satirlar[12], Bul<Text>("Txt").text);
        Assert.True(k.SayiTxt.activeSelf);
        // Both keys used are recorded in order, each followed by '|'.
        Assert.Equal("MorgAnahtar|SandikKey|", k.TamamlananGorevler);
    }

    [Fact]
    public void PcIkiKodlaIkiOdayiAcar()
    {
        Karakter k = Bolum1();
        GameObject pcKamera = k.PCGorev.GetComponent<Gorev>().Kamera;
        Komut("goto PCGorev", "key E");
        Assert.True(pcKamera.activeSelf);
        // A wrong code keeps the PC camera on and opens nothing.
        Komut("type PCSifre 1111");
        Assert.True(pcKamera.activeSelf);
        Assert.NotNull(Bul("UstKat2nciOda"));
        // 9035 is the first code: it closes the PC view, removes UstKat2nciOda and
        // FlashBackZombie, and records PC0.
        Komut("type PCSifre 9035");
        Assert.False(pcKamera.activeSelf);
        Assert.Null(Bul("UstKat2nciOda"));
        Assert.Null(Bul("FlashBackZombie"));
        Assert.NotNull(Bul("IlkKat1nciOda"));
        Assert.Equal("PC0|", k.TamamlananGorevler);

        // Typed without first using the PC with key E, 4721 changes nothing.
        Komut("type PCSifre 4721");
        Assert.NotNull(Bul("IlkKat1nciOda"));
        // Only after goto, key E and a wait of 1 does 4721 open IlkKat1nciOda; the PC is then
        // untagged.
        Komut("goto PCGorev", "key E", "type PCSifre 4721", "wait 1");
        Assert.Null(Bul("IlkKat1nciOda"));
        Assert.Equal("Untagged", k.PCGorev.tag);
        Assert.False(pcKamera.activeSelf);
        Assert.Equal("PC0|PC1|", k.TamamlananGorevler);
        // GorevlerSaveData begins with the same task list, followed by a '$' that separates it
        // from the rest.
        Assert.StartsWith("PC0|PC1|$", PlayerPrefs.GetString("GorevlerSaveData"));
    }

    [Fact]
    public void ElektrikAnahtariMorIsikVeIkinciKod_AsansorAnahtarlariVeTetikleyici()
    {
        Karakter k = Bolum1();
        Komut("goto ElektrikAnahtariGorev", "key E");
        Assert.True(k.MorIsik.activeSelf);
        Assert.True(k.SayiTxt2.activeSelf);
        // The switch loses its tag after use, as PCGorev does after its last code.
        Assert.Equal("Untagged", Bul("ElektrikAnahtariGorev").tag);

        Animator asansor = Bul<Animator>("elevator_A");
        Komut("goto AsansorSwitchA", "key E");
        Assert.True(k.AsansorKapisi.GetComponent<Gorev>().AsansorDurumu);
        Assert.Equal("elevatorAnimation", asansor.state);
        Komut("goto AsansorSwitchY", "key E");
        // The Y switch sends the elevator back: Asagida is false and the animation state is the
        // reversed one.
        Assert.False(asansor.GetBool("Asagida"));
        Assert.Equal("elevatorAnimationters", asansor.state);

        // Entering elevator_A flips Asagida, and the save's last three '$' fields are expected to
        // be True, False, True.
        Komut("goto elevator_A");
        Assert.True(asansor.GetBool("Asagida"));
        Assert.EndsWith("$True$False$True", PlayerPrefs.GetString("GorevlerSaveData"));
        // Leaving and entering again flips Asagida back and clears AsansorDurumu.
        Komut("goto KitapGorev", "goto elevator_A");
        Assert.False(asansor.GetBool("Asagida"));
        Assert.False(k.AsansorKapisi.GetComponent<Gorev>().AsansorDurumu);
    }

    [Fact]
    public void Umutsuzluk_YediSaniyedeArtar_IlacSifirlar_YuzdeOyunBiter()
    {
        // Set before Bolum1 so the level starts with an Ilac in Items; it is then used below as
        // the first item, with no BtnSag.
        PlayerPrefs.SetInt("IlacCount", 1);
        Karakter k = Bolum1();
        Image bar = k.UmutsuzlukBar.GetComponent<Image>();
        Assert.Equal(0.02f, bar.fillAmount);
        Komut("wait 7");
        // One 7-second step takes the bar from 0.02 to 0.03, and the save written then starts with
        // '/'.
        Assert.Equal(0.03f, bar.fillAmount);
        Assert.StartsWith("/", PlayerPrefs.GetString("SaveData"));
        Komut("key I", "click BtnUse");
        Assert.Equal(0, bar.fillAmount);
        Assert.Equal(0, PlayerPrefs.GetInt("IlacCount"));
        Assert.DoesNotContain("Ilac", k.Items);

        // From 99, one more step is expected to end the run: a black screen with control off, then
        // after wait 2 the main menu with all three save keys deleted.
        Ozel(k, "umutsuzluk", 99);
        Komut("wait 7");
        Assert.True(k.SiyahEkran.activeSelf);
        Assert.False(k.Kontrol1.enabled);
        Komut("wait 2");
        Assert.Equal("Main Menu", Application.loadedLevelName);
        Assert.False(PlayerPrefs.HasKey("SaveData") || PlayerPrefs.HasKey("EnvanterSaveData") || PlayerPrefs.HasKey("GorevlerSaveData"));
    }

    [Fact]
    public void Radar_GorevIsiklariniAcar_SonRadarKullanilincaDaAcikKalir_EsyaAlinincaKapanir()
    {
        PlayerPrefs.SetInt("IlacCount", 1);
        PlayerPrefs.SetInt("RadarCount", 1);
        Karakter k = Bolum1();
        Al("KitapGorev");
        // Items made from the pref counts come before picked-up items: Ilac, Radar, then Kitap.
        Assert.Equal(new[] { "Ilac", "Radar", "Kitap" }, k.Items);
        // BtnSag moves the choice from Ilac to Radar before BtnUse.
        Komut("key I", "click BtnSag", "click BtnUse");
        Assert.True(k.YesilEkran.activeSelf);
        Assert.All(k.GorevRadarLight, isik => Assert.True(isik.activeSelf));
        Assert.Equal(0, PlayerPrefs.GetInt("RadarCount"));
        Assert.Equal(new[] { "Ilac", "Kitap" }, k.Items);
        // Taking an item afterwards is expected to turn off the green screen and every radar
        // light.
        Al("PilGorev");
        Assert.False(k.YesilEkran.activeSelf);
        Assert.All(k.GorevRadarLight, isik => Assert.False(isik.activeSelf));
    }

    [Fact]
    public void Korkular_AcilistaVeDortDakikadaBir_NefesRastgele_KorkutGonderilince()
    {
        SahneYukle("GameScene 1 Level");
        Karakter k = Oyuncu;
        Komut("wait 2.1");
        Assert.True(k.Kiz.activeSelf);
        Assert.True(k.LoadingCanvas.activeSelf);
        Komut("wait 5");
        Assert.False(k.Kiz.activeSelf);
        Assert.False(k.LoadingCanvas.activeSelf);
        // 2.1 + 5 + 234.8 puts this check at 241.9, just before the next appearance, while the
        // breathing sound already plays. After 0.2 more (242.1, which is 240 after the first
        // check) Kiz is back.
        Komut("wait 234.8");
        Assert.False(k.Kiz.activeSelf);
        Assert.True(Bul<AudioSource>("Nefes").isPlaying);
        Komut("wait 0.2");
        Assert.True(k.Kiz.activeSelf);

        // The "send PLAYER Korkut" step is expected to bring Kiz on demand and disable Kontrol1.
        Komut("wait 5", "send PLAYER Korkut");
        Assert.True(k.Kiz.activeSelf);
        Assert.False(k.Kontrol1.enabled);
    }

    [Fact]
    public void KatlarYukseklikle_TetikAlanlariObjeleriAcipKapatir()
    {
        Karakter k = Bolum1();
        // Each goto lands in another floor's area, and only that floor's group is expected to be
        // active.
        Komut("goto Kat2HOda1Key");
        Assert.True(k.Kat2.activeSelf && !k.Kat1.activeSelf && !k.KatMorg.activeSelf);
        Komut("goto SandikGorev");
        Assert.True(k.KatMorg.activeSelf && !k.Kat2.activeSelf);
        Komut("goto KitapGorev");
        Assert.True(k.Kat1.activeSelf && !k.KatMorg.activeSelf);

        // KoridorIsik is found only while the player is inside KoridorZone.
        Komut("goto KoridorZone");
        Assert.NotNull(Bul("KoridorIsik"));
        Komut("goto KitapGorev");
        Assert.Null(Bul("KoridorIsik"));
    }

    [Fact]
    public void EscapeKaydedipMenuyeDoner()
    {
        Karakter k = Bolum1();
        Al("KitapGorev");
        // Taking an item saves the inventory at once as "Kitap|".
        Assert.Equal("Kitap|", PlayerPrefs.GetString("EnvanterSaveData"));
        Komut("goto Ceset2", "key Escape");
        // The tail after "$Birinci" is compared exactly. No "/KitapGorev" entry may remain once
        // the book has been taken.
        Assert.EndsWith("$Birinci#10!0!-11.5", PlayerPrefs.GetString("SaveData"));
        Assert.DoesNotContain("/KitapGorev", PlayerPrefs.GetString("SaveData"));
        Assert.Equal("Main Menu", Application.loadedLevelName);
    }

    [Fact]
    public void DisKapi_AnahtarVeSekizResimOlmadanUyarir_OlunncaIkinciBolumuYukler()
    {
        Karakter k = Bolum1();
        Komut("goto DisKapi", "key E");
        // Without the key and the pictures, E at DisKapi only posts notice Satirlar[3].
        Assert.NotNull(Bildirim(k, Dil.Satirlar[3]));
        Al("DisKapiKey");
        Komut("goto DisKapi", "key I");
        // Holding the key is not enough: with fewer than eight pictures, BtnUse stays off.
        Assert.False(k.UseButton.interactable);
        Komut("key I");
        // Setting resim to 8 by name skips collecting them; using the key is then expected to load
        // GameScene 2 Level.
        Ozel(k, "resim", 8);
        Komut("key I", "click BtnUse", "wait 0.1");
        Assert.Equal("GameScene 2 Level", Application.loadedLevelName);
    }
}
