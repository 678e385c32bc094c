/*
 * Builds every scene in code. Ekle registers one builder per scene name with SceneManager, and
 * Engine.Load runs the matching builder when that scene loads. Each builder makes GameObjects
 * through Obje, adds the components the game scripts expect, and writes their public fields
 * directly, so the scripts reach the same objects by field, by name or by tag. Smaller helpers
 * wrap Obje for texts, buttons, tagged items, quest zones and the PLAYER. YazilariDoldur fills by
 * reflection whatever Text fields are still empty, so it runs after the fields set by hand.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The scenes, built in code as plainly as they can be: the objects that the scripts look up by name or tag, and every
/// inspector field that they read. Floor one lies between y -4 and 2, floor two above 2, the morgue below -4.
/// </summary>
public static class Sahneler
{
    /// <summary>
    /// Program loads the first scene by this constant, and Ekle registers its builder under the
    /// same name.
    /// </summary>
    public const string Acilis = "Splash";

    public static void Ekle()
    {
        // Each name must match the name used to load that scene, as "Main Menu" does here and in
        // atla.Sahne, because Engine.Load looks the builder up by it.
        SceneManager.AddScene(Acilis, Acilis_);
        SceneManager.AddScene("Main Menu", AnaMenu);
        SceneManager.AddScene("Options", Ayarlar);
        SceneManager.AddScene("GameScene Intro", Giris);
        SceneManager.AddScene("GameScene 1 Level", Bolum1);
        SceneManager.AddScene("GameScene 2 Level", Bolum2);
    }

    static void Acilis_()
    {
        Obje("Sure").AddComponent<Sure>();
        Obje("SteamScript").AddComponent<SteamScript>();
        SahneAtla atla = Obje("SahneAtla").AddComponent<SahneAtla>();
        // This object is built inactive, so its LoadingBar gets no Awake or Start until something
        // activates it. The field is the only handle kept on it.
        atla.Load = Obje("Loading", null, false);
        atla.Load.AddComponent<LoadingBar>();
        atla.Sure = 3;
        atla.Sahne = "Main Menu";
    }

    static void AnaMenu()
    {
        Sesler("Elektrik");
        GameObject canvas = Obje("Canvas");
        Yazi("TxtBug", canvas);
        MainMenu menu = Obje("MainMenu").AddComponent<MainMenu>();
        GameObject arayuz = Obje("Arayuz", canvas), market = Obje("MarketPanel", canvas, false);
        menu.Arayuz = new[] { arayuz };
        menu.ArayuzBg = new[] { market };
        menu.ImgGrup = Obje("ImgGrup", arayuz);
        menu.BaslikTxt = Yazi("BaslikTxt", menu.ImgGrup);
        menu.BtnGrup = Obje("BtnGrup", arayuz);
        menu.ContinueGame = Dugme("BtnContinueGame", menu.BtnGrup, menu.BtnContinueGame);
        menu.TxtContinue = Yazi("TxtContinue", menu.ContinueGame.gameObject);
        menu.TxtNewGame = Yazi("TxtNewGame", Dugme("BtnNewGame", menu.BtnGrup, menu.BtnNewGame).gameObject);
        // The lambda captures market, so the market button here and BtnMarketKapat below open and
        // close that same panel through ObjeAc and ObjeKapat.
        menu.TxtMarket = Yazi("TxtMarket", Dugme("BtnMarket", menu.BtnGrup, () => menu.ObjeAc(market)).gameObject);
        menu.TxtOptions = Yazi("TxtOptions", Dugme("BtnOptions", menu.BtnGrup, menu.BtnOptions).gameObject);
        menu.TxtCredits = Yazi("TxtCredits", Dugme("BtnCredits", menu.BtnGrup, menu.BtnCredits).gameObject);
        menu.TxtExit = Yazi("TxtExit", Dugme("BtnExit", menu.BtnGrup, menu.BtnExit).gameObject);

        menu.TxtPara = Yazi("TxtPara", market);
        // ToArray runs the Select at once, so each of the three buttons gets its TxtSatinAl child
        // now. ButonTxtler holds those texts' objects in the order Pil, Ilac, Radar.
        menu.ButonTxtler = new[] { Dugme("BtnPil", market, menu.BtnPil), Dugme("BtnIlac", market, menu.BtnIlac), Dugme("BtnRadar", market, menu.BtnRadar) }
            .Select(b => Yazi("TxtSatinAl", b.gameObject).gameObject).ToArray();
        Dugme("BtnMarketKapat", market, () => menu.ObjeKapat(market));
        YazilariDoldur(menu, market, "TxtPil");
        YazilariDoldur(menu, market, "TxtIlac");
        YazilariDoldur(menu, market, "TxtRadar");

        menu.CreditsPanel = Obje("CreditsPanel", canvas, false);
        menu.CreditsGrup = Obje("CreditsGrup", menu.CreditsPanel).AddComponent<VerticalLayoutGroup>();
        menu.CreditsGrup.padding.top = 820;
        Dugme("BtnCreditsClose", menu.CreditsPanel, menu.BtnCreditsClose);

        menu.TutorialGrup = Obje("TutorialGrup", canvas, false);
        YazilariDoldur(menu, menu.TutorialGrup, "TxtTutorial");
        // This is a second object named BtnNewGame, inside the inactive tutorial group. Both
        // objects run menu.BtnNewGame, so a lookup by that name triggers the same call whichever
        // one it gets.
        Dugme("BtnNewGame", menu.TutorialGrup, menu.BtnNewGame);

        menu.LoadingBar = Obje("LoadingBar", canvas, false);
        menu.LoadingBar.AddComponent<LoadingBar>();
        menu.LoadingTxt = Yazi("LoadingTxt", menu.LoadingBar);
        menu.TebriklerPopUp = Obje("TebriklerPopUp", canvas, false);
        // This call must stay last. The prefix "Txt" matches every MainMenu Text field starting
        // with it, so all fields still null here land under TebriklerPopUp. Run earlier, it would
        // claim the fields that the TxtPil, TxtIlac and TxtRadar calls place under the market.
        YazilariDoldur(menu, menu.TebriklerPopUp, "Txt");
    }

    static void Ayarlar()
    {
        GameObject canvas = Obje("Canvas");
        Option option = Obje("Option").AddComponent<Option>();
        option.FPSShow = true;
        option.FPSTxt = Yazi("FPSTxt", canvas);
        option.GTxt = Yazi("GTxt", canvas);
        Dugme("BtnGrafikAzalt", canvas, option.GrafikAzalt);
        Dugme("BtnGrafikArt", canvas, option.GrafikArt);
        Dugme("BtnOptionsQuit", canvas, option.OptionsQuit);
        // The options scene builds its own PLAYER so that the slider below has a Karakter to tune.
        Karakter karakter = Oyuncu(Bolum.İkinci, canvas);
        // The listener writes each new slider value straight into the captured karakter's
        // MouseHassasiyet.
        Obje("Slider", canvas).AddComponent<Slider>().onValueChanged.AddListener(v => karakter.MouseHassasiyet = v);
        Yazi("TxtMouse", canvas);
    }

    static void Giris()
    {
        GameSceneIntro giris = Obje("GameSceneIntro").AddComponent<GameSceneIntro>();
        giris.Loading = Obje("Loading", null, false);
        giris.Loading.AddComponent<LoadingBar>();
    }

    static void Bolum1()
    {
        Sesler("Olum", "Silah", "Item", "Klavye", "Nefes", "Harp", "KapiAcil");
        GameObject canvas = Obje("Canvas");
        Karakter k = Oyuncu(Bolum.Birinci, canvas);
        // The player and its start marker both stand at (0, 0, -5), between the bodies at z -10
        // and the items from z 10.
        k.transform.position = new Vector3(0, 0, -5);
        k.BaslangicKonumu = Obje("BaslangicKonumu", null, true, 0, 0, -5);
        // These are sixteen sprites with only a name, in this order: Kitap at index 0 up to "8" at
        // index 15.
        k.Sprites = new[] { "Kitap", "Pil", "Kart", "Anahtar", "Tabanca", "Sandik", "ilac", "Radar", "1", "2", "3", "4", "5", "6", "7", "8" }
            .Select(ad => new Sprite { name = ad }).ToArray();

        k.UmutsuzlukBar = Obje("UmutsuzlukBar", canvas);
        k.UmutsuzlukBar.AddComponent<Image>().fillAmount = 0;
        k.UmutsuzlukTxt = Yazi("UmutsuzlukTxt", k.UmutsuzlukBar);
        k.ResimSayiTxt = Yazi("ResimSayiTxt", canvas);
        k.Envanter = Obje("Envanter", canvas, false);
        k.SagButton = Dugme("BtnSag", k.Envanter, null);
        k.SolButton = Dugme("BtnSol", k.Envanter, null);
        k.UseButton = Dugme("BtnUse", k.Envanter, null);
        k.TxtEnvanterBtnUse = Yazi("TxtEnvanterBtnUse", k.UseButton.gameObject);
        Obje("ImgItem", k.Envanter).AddComponent<Image>();
        k.BtnEnvanter = Dugme("BtnEnvanter", canvas, () => { k.Cursorum = true; k.KontrolleriKapat(0); k.SelectedItemChange(0); k.ObjeAc(k.Envanter); });
        k.ItemAddGrup = Obje("ItemAddGrup", canvas, false);
        Obje("Img", k.ItemAddGrup).AddComponent<Image>();
        Yazi("Txt", k.ItemAddGrup);
        k.ItemAddTxt = Yazi("ItemAddTxt", Dugme("BtnTamam", k.ItemAddGrup, () => { k.ItemAddGrup.SetActive(false); k.BtnVisible(); }).gameObject);
        k.FlashBack = Obje("FlashBackPanel", canvas, false);
        Yazi("Txt", k.FlashBack);
        k.YesilEkran = Obje("YesilEkran", canvas, false);
        k.ArayuzCanvas = Obje("ArayuzCanvas");
        k.CanvasSiyah = Obje("CanvasSiyah");
        k.OlumCanvas = Obje("OlumCanvas", null, false);
        k.TxtOlum = Yazi("TxtOlum", k.OlumCanvas).gameObject;
        // This runs after the Text fields set by hand above, which it skips because they are not
        // null. Every other Karakter Text field starting with Txt gets a label under the canvas.
        YazilariDoldur(k, canvas, "Txt");

        k.Kat1 = Obje("Kat1");
        // Floor two at y 5 and the morgue at y -8 fall in the ranges of the class summary. Both
        // floors start inactive.
        k.Kat2 = Obje("Kat2", null, false, 0, 5, 0);
        k.KatMorg = Obje("KatMorg", null, false, 0, -8, 0);
        k.MorIsik = Obje("MorIsik", null, false);
        k.MorIsik.AddComponent<Light>();
        // Yazi always builds active objects, so both number texts are switched off right after.
        k.SayiTxt = Yazi("SayiTxt", null, "4721").gameObject;
        k.SayiTxt.SetActive(false);
        k.SayiTxt2 = Yazi("SayiTxt2", null, "9035").gameObject;
        k.SayiTxt2.SetActive(false);
        k.Zombie = Obje("Zombie", null, false, 0, 0, 3);
        // AddComponent returns the new BoxCollider, so one line gives the Zombie both its Zombie
        // script and that script's GameOver collider.
        k.Zombie.AddComponent<Zombie>().GameOver = k.Zombie.AddComponent<BoxCollider>();
        k.Kiz = Obje("Kiz", null, false, 0, 0, 3);
        k.KorkuKamera = Obje("KorkuKamera", null, false).AddComponent<Camera>();
        GameObject animKamera = Obje("AnimKamera");
        animKamera.AddComponent<Camera>();
        animKamera.AddComponent<Animator>();
        animKamera.AddComponent<KameraAnim>();

        // Bodies on the row z = -10.
        Ceset_("Ceset1", 0, Durum.Ceset, false);
        Ceset_("Ceset2", 10, Durum.Ceset, false);
        Ceset_("AnahtarCeset", 20, Durum.Anahtar, false);
        Ceset_("TuzakCeset", 30, Durum.Ceset, true);
        Ceset_("FlashBack", 40, Durum.Ceset, true);

        // Quest items on the rows z = 10 and 20, each on its floor.
        string[] esyalar = { "KitapGorev", "PilGorev", "KartGorev", "TuvaletKey", "SandikKey", "DisKapiKey", "ElektrikAnahtariGorev", "AsansorSwitchA", "AsansorSwitchY" };
        // Nine items stand at x 0 to 80 in steps of 10 on the z 10 row; the PC follows at x 90.
        for (int i = 0; i < esyalar.Length; i++) Esya(esyalar[i], 10 * i, 0, 10);
        // The names run from GorevResim%1 to GorevResim%8, with the % kept in each name, at x 10
        // to 80 on the z 20 row.
        for (int i = 1; i <= 8; i++) Esya("GorevResim%" + i, 10 * i, 0, 20);
        Esya("Kat2HOda1Key", 10, 5, 10);
        // This object is kept so the morgue zone below can take it as its Sandik. At y -8 it lies
        // in the morgue.
        GameObject sandik = Esya("SandikGorev", 10, -8, 10);

        // Quest zones on the row z = 30, 4 units wide.
        Gorev kitaplik = Alan("KitaplikGorev", Gorevim.Kitaplik, 0, 0);
        kitaplik.KilitKitap = Obje("KilitKitap", null, false);
        kitaplik.UstKatHastaOdaKapi = Obje("UstKatHastaOdaKapi");
        k.Kitaplik = kitaplik.gameObject;
        Gorev saat = Alan("SaatGorev", Gorevim.Saat, 10, 0);
        saat.UstKatSonOda = Kapi("UstKatSonOda");
        k.Saat = saat.gameObject;
        GameObject asansor = Obje("elevator_A", null, true, 50, 0, 30);
        // The cabin stands at x 50, apart from the AsansorGorev zone at x 20, and is linked to it
        // only through AsansorKabini.
        asansor.AddComponent<BoxCollider>().size = new Vector3(4, 4, 4);
        asansor.AddComponent<Animator>();
        Gorev asansorKapisi = Alan("AsansorGorev", Gorevim.Asansor, 20, 0);
        asansorKapisi.AsansorKapi = Kapi("AsansorKapi");
        asansorKapisi.AsansorKabini = asansor;
        k.AsansorKapisi = asansorKapisi.gameObject;
        Gorev tuvalet = Alan("TuvaletKapiGorev", Gorevim.Tuvalet, 30, 0);
        tuvalet.TuvaletKapi = Kapi("TuvaletKapi");
        k.TuvaletKapisi = tuvalet.gameObject;
        // The floor-one zone at x 0 has a 4-unit box spanning y -2 to 2. This one at y -8 spans
        // -10 to -6, and Kat2HOda1Gorev at y 5 spans 3 to 7, so the three never overlap.
        Gorev morg = Alan("MorgGorev", Gorevim.Morg, 0, -8);
        morg.MorgBolme = Kapi("MorgBolme");
        morg.Sandik = sandik;
        k.MorgBolmesi = morg.gameObject;
        Gorev oda = Alan("Kat2HOda1Gorev", Gorevim.Kat2Oda1, 0, 5);
        oda.Kat2Oda1Kapi = Kapi("Kat2Oda1Kapi");
        k.Kat2Oda1Kapi = oda.gameObject;
        GameObject disKapi = Esya("DisKapi", 60, 0, 30);
        // The outer door is a plain Esya with a reshaped box and no Gorev script.
        disKapi.GetComponent<BoxCollider>().size = new Vector3(2, 3, 2.2f);

        ColliderController koridor = Obje("KoridorZone", null, true, 40, 0, 30).AddComponent<ColliderController>();
        koridor.gameObject.AddComponent<BoxCollider>().size = new Vector3(4, 4, 4);
        GameObject isik = Obje("KoridorIsik", null, false, 40, 3, 30);
        isik.AddComponent<Light>();
        koridor.Ac = new[] { isik };
        koridor.Kapa = new[] { isik };

        // The PC, on the row z = 10 beside the items.
        GameObject pcObje = Esya("PCGorev", 90, 0, 10);
        // Esya makes the PC, so it keeps the Gorev tag and a 1×1×1 box. It then gets its Gorev
        // script here by hand instead of through Alan.
        Gorev pc = pcObje.AddComponent<Gorev>();
        pc.Gorevim = Gorevim.Pc;
        pc.Kamera = Obje("PCKamera", null, false);
        pc.Kamera.AddComponent<Camera>();
        pc.UstKat2nciOda = Obje("UstKat2nciOda");
        pc.IlkKat1nciOda = Obje("IlkKat1nciOda");
        pc.FlashBackZombie = Obje("FlashBackZombie", null, true, 40, 0, -8);
        GameObject pcCanvas = Obje("PCCanvas", pcObje);
        InputField sifre = Obje("PCSifre", pcCanvas).AddComponent<InputField>();
        // The typed string is ignored; InputPassword receives the field itself.
        sifre.onEndEdit.AddListener(s => k.InputPassword(sifre));
        Dugme("BtnPCKapat", pcCanvas, () => { pc.Kamera.SetActive(false); k.KontrolleriAc(); k.BtnVisible(); });
        k.PCGorev = pcObje;
        // This is collected last so that every zone built above is included; a zone added after
        // this line would be missed. It takes the Gorev-tagged roots, keeps those with a RadarIsik
        // child (which in this file only Alan adds), and stores those lights.
        k.GorevRadarLight = Engine.Roots().Where(g => g.tag == "Gorev").Select(g => g.transform.FindChild("RadarIsik")?.gameObject).Where(g => g != null).ToArray();
    }

    static void Bolum2()
    {
        Sesler("Olum", "Silah", "Item", "Klavye", "Nefes", "Harp", "KapiAcil");
        GameObject canvas = Obje("Canvas");
        Karakter k = Oyuncu(Bolum.İkinci, canvas);
        k.KarakterinSilahi = Obje("KarakterinSilahi", k.gameObject, false);
        k.GameEndGrup = Obje("GameEndGrup", canvas, false).AddComponent<VerticalLayoutGroup>();
        k.OyunSonu = Obje("OyunSonu", canvas, false);
        k.SonKamera = Obje("SonKamera", null, false);
        k.SonKamera.AddComponent<Camera>();
        GameObject ayna = Esya("Ayna", 0, 0, 10);
        k.Mirror = Obje("Mirror", ayna);
        k.Mirror.AddComponent<MirrorReflection>();
        // The gun lies at the near edge of its table, within reach from 1.5 before the table.
        Esya("SilahGorev", 10, 0, 10);
        // The table's centre is 0.5 beyond the gun. Komutlar's goto SilahGorev puts PLAYER at (10,
        // 0, 8.5).
        Obje("Masa", null, true, 10, 0, 10.5f);
        GameObject aynaKamera = Obje("AynaKamera");
        aynaKamera.AddComponent<Camera>();
        AynaKontrol kontrol = aynaKamera.AddComponent<AynaKontrol>();
        kontrol.plane = ayna;
        kontrol.character = k.gameObject;
        kontrol.kamera = k.Kamera.gameObject;
    }

    /// <summary>PLAYER with what every scene's Karakter reads: body, camera, flashlight, controls and the shared UI.</summary>
    static Karakter Oyuncu(Bolum bolum, GameObject canvas)
    {
        // Komutlar's goto and look find the player by the name PLAYER.
        GameObject oyuncu = Obje("PLAYER");
        CharacterController controller = oyuncu.AddComponent<CharacterController>();
        oyuncu.AddComponent<AudioSource>();
        MouseLook govde = oyuncu.AddComponent<MouseLook>();
        Obje("Karakter", oyuncu).AddComponent<Animator>();
        // The camera is a child 0.4 above the body. The flashlight is parented under the camera,
        // so it moves with the view.
        GameObject kamera = Obje("Kamera", oyuncu, true, 0, 0.4f, 0);
        GameObject fener = Obje("Fener", kamera);
        fener.AddComponent<Light>();
        fener.AddComponent<Animator>();
        Karakter k = oyuncu.AddComponent<Karakter>();
        k.Bolumum = bolum;
        k.KarakterController = controller;
        k.Kamera = kamera.AddComponent<Camera>();
        k.Kontrol1 = govde;
        k.Kontrol2 = kamera.AddComponent<MouseLook>();
        k.Kontrol3 = Obje("Kontrol3", oyuncu);
        k.Kontroller = new[] { Obje("Joystick", canvas) };
        k.Fener = fener;
        k.ImgFener = Obje("ImgFener", canvas);
        k.ImgFener.AddComponent<Image>().enabled = false;
        k.Panel = Obje("Panel", canvas);
        k.LoadingCanvas = Obje("LoadingCanvas", canvas, false);
        k.LoadingTxt = Yazi("LoadingTxt", k.LoadingCanvas);
        k.ResearchPack = Obje("ResearchPack", canvas, false);
        Obje("BarImg", k.ResearchPack).AddComponent<Image>();
        k.SearchButton = Dugme("SearchButton", canvas, null);
        k.QuestionMark = Yazi("QuestionMark", canvas, "?");
        k.ETxt = Yazi("ETxt", canvas);
        k.SiyahEkran = Obje("SiyahEkran", canvas, false);
        k.SiyahEkran.AddComponent<Animator>();
        return k;
    }

    static void Ceset_(string ad, float x, Durum durum, bool tuzak)
    {
        GameObject o = Obje(ad, null, true, x, 0, -10);
        o.tag = "Ceset";
        o.AddComponent<BoxCollider>();
        o.AddComponent<Animator>();
        Obje("Erkek", o, false);
        Obje("Kadin", o, false);
        Ceset ceset = o.AddComponent<Ceset>();
        // Gender alternates by x: x 0, 20 and 40 give Erkek, and x 10 and 30 give Kadin.
        ceset.Cinsiyet = x % 20 == 0 ? Cinsiyet.Erkek : Cinsiyet.Kadin;
        ceset.Durum = durum;
        ceset.Trap = tuzak;
        ceset.Light = Obje("Light", o);
        ceset.Light.AddComponent<Light>().intensity = 6;
        ceset.Light.AddComponent<Animator>();
    }

    static GameObject Esya(string ad, float x, float y, float z)
    {
        GameObject o = Obje(ad, null, true, x, y, z);
        // Every Esya carries this tag, and so does every Alan, the PC, the mirror and the gun.
        // Bolum1 filters by this tag to find the radar lights.
        o.tag = "Gorev";
        o.AddComponent<BoxCollider>();
        return o;
    }

    /// <summary>A quest zone with its Gorev, its cut-scene camera and its radar light.</summary>
    static Gorev Alan(string ad, Gorevim gorevim, float x, float y)
    {
        GameObject o = Esya(ad, x, y, 30);
        // Zones grow from the default 1×1×1 box to a 4-unit cube, reaching 2 units from the centre
        // each way.
        o.GetComponent<BoxCollider>().size = new Vector3(4, 4, 4);
        Gorev gorev = o.AddComponent<Gorev>();
        gorev.Gorevim = gorevim;
        // The cut-scene camera is a separate inactive root named after the zone, such as
        // SaatGorevKamera.
        gorev.Kamera = Obje(ad + "Kamera", null, false);
        gorev.Kamera.AddComponent<Camera>();
        // The light starts inactive, and Bolum1 finds it again by this name when it gathers
        // GorevRadarLight.
        Obje("RadarIsik", o, false).AddComponent<Light>();
        return gorev;
    }

    static GameObject Kapi(string ad)
    {
        GameObject o = Obje(ad);
        o.AddComponent<Animator>();
        return o;
    }

    static void Sesler(params string[] adlar)
    {
        GameObject ses = Obje("Sound");
        foreach (string ad in adlar) Obje(ad, ses).AddComponent<AudioSource>();
    }

    static GameObject Obje(string ad, GameObject ust = null, bool acik = true, float x = 0, float y = 0, float z = 0)
    {
        GameObject o = new GameObject(ad);
        // The parent is set first, so the position below counts from the parent; for example,
        // Kamera at (0, 0.4, 0) sits 0.4 above PLAYER.
        if (ust != null) o.transform.SetParent(ust.transform);
        o.transform.localPosition = new Vector3(x, y, z);
        // Activation comes last. An object built inactive has its scripts' Awake held back until
        // it is active in the hierarchy.
        o.SetActive(acik);
        return o;
    }

    static Text Yazi(string ad, GameObject ust, string metin = "")
    {
        Text t = Obje(ad, ust).AddComponent<Text>();
        t.text = metin;
        return t;
    }

    static Button Dugme(string ad, GameObject ust, UnityAction tik)
    {
        Button b = Obje(ad, ust).AddComponent<Button>();
        if (tik != null) b.onClick.AddListener(tik);
        return b;
    }

    /// <summary>Every public Text field that is still empty and starts with the prefix gets a label of its name.</summary>
    static void YazilariDoldur(object script, GameObject ust, string onEk)
    {
        foreach (FieldInfo f in script.GetType().GetFields())
            if (f.FieldType == typeof(Text) && f.GetValue(script) == null && f.Name.StartsWith(onEk))
                f.SetValue(script, Yazi(f.Name, ust));
    }
}
