using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
/// <summary>
/// GetComponent finds the CharacterController, MouseLook and footstep AudioSource on this same
/// object, and a child named Karakter carries the player Animator.
/// </summary>
public class Karakter : MonoBehaviour
{
    /// <summary>
    /// The Radar property switches all of these together.
    /// </summary>
    public GameObject[] GorevRadarLight;    //görev objeleri için açılıp kapatılıcak radar efekti
    public string[] KontrolYönergeleri; // kontrol yönergelerini bu global değişkende topluyoruz
    public Camera Kamera; //kamerayı kendimize bilmeliyiz
    public Camera KorkuKamera; // korkarken gösterilen kamera
    /// <summary>
    /// SetLang fills most of these from Dil.Satirlar when the first stage starts.
    /// </summary>
    public Text QuestionMark, ResimSayiTxt, UmutsuzlukTxt, ItemAddTxt, LoadingTxt, TxtOlumVideoBaslik, TxtOlumVideoAciklama, TxtOlumVideoNoAds, TxtOlumVideoInternet, TxtOlumVideoBtn, TxtPilVideoBaslik, TxtPilVideoAciklama, TxtPilVideoNoads, TxtPilVideoInternet, TxtPilVideoBtn, TxtEnvanterBtnUse, ETxt; //gerekli metinlerin tutulduğu değişkenler
    /// <summary>
    /// Kat2, KatMorg and Kat1 are switched by height in Update. SayiTxt and SayiTxt2 hold the codes
    /// that InputPassword compares against, and their visibility is saved in GorevlerSaveData.
    /// </summary>
    public GameObject ImgFener, ResearchPack, Panel, Zombie, Kiz, PCGorev, Kitaplik, Envanter, Saat, AsansorKapisi, TuvaletKapisi, MorgBolmesi, SayiTxt, SayiTxt2, Kat2Oda1Kapi, MorIsik, SiyahEkran, Fener, ItemAddGrup, LoadingCanvas, BaslangicKonumu, ArayuzCanvas, FlashBack, UmutsuzlukBar, KarakterinSilahi, SonKamera, OyunSonu, Mirror, CanvasSiyah, YesilEkran, Kat2, KatMorg, Kat1, Kontrol3, OlumCanvas, TxtOlum; // gerekli görünen objelerin durmları
    /// <summary>
    /// Only the parameterless KontrolleriAc and KontrolleriKapat touch these; the int overloads
    /// leave them as they are.
    /// </summary>
    public GameObject[] Kontroller; // kontrol objeleri
    public Button SearchButton, UseButton, SagButton, SolButton, BtnEnvanter; //arama utma sag sol ve envanter butonları
    /// <summary>
    /// Names of the held items. Their order matters because SecilenItem indexes into this list, and
    /// ItemAdd appends without checking for duplicates.
    /// </summary>
    public List<string> Items = new List<string>(); // eklenen itemlerin tutulduğu list
    /// <summary>
    /// SpriteCall and ItemAdd look these sprites up by name.
    /// </summary>
    public Sprite[] Sprites; // itemlerin resimlerinin tutulduğu dizi
    /// <summary>
    /// BakilanObje is the last object hit by the centre ray, and both Search and SearchPackAnim act
    /// on it. The elevator case in OnTriggerEnter runs only when the collider differs from
    /// SonTrigger, which OnTriggerExit clears.
    /// </summary>
    private GameObject BakilanObje, KapanacakObje, SonTrigger; // bakılan obje bakılan objenin taramasından sonra kapanacak objeler ve oyuncunun en son çarpışma verdiği collider
    private bool _fenerDurumu = true, Anahtar, yuruyor, radar; // _fenerDurumu fenerin durmunun kodla eşleşmesi için property olarak ayarlandı, Anahtar bir işlemin yapılmış mı yapılmamış mı olduğunu kontrol ettiğimiz değişken, yuruyor ayak sesi çalarken hareketi kontrol eden değişken, radar görevler için ışığı sinek avcı etkisiyle görünür hale getiren efekti açan değişken
    public Bolum Bolumum;
    public CharacterController KarakterController;
    public VerticalLayoutGroup GameEndGrup;
    public MouseLook Kontrol1, Kontrol2;
    /// <summary>
    /// pilOmru is counted in seconds of light, because Update subtracts Time.deltaTime from it
    /// while the flashlight is on.
    /// </summary>
    private float pilOmru = 180f, Distance, GecenSure; //pilOmru tabiki ki oyuncunun pil ömrü,Distance herhangi bir mesafeyi ölçmek için gerekli değişken,GecenSure sonda oyunebitti olduğunda credit durumunda ne kadar zamandır bittiği için oluşturuldu
    /// <summary>
    /// The setter rewrites GorevlerSaveData as tasks, elevator state and the two code visibilities
    /// joined by "$", for example "Kitap|Pil|$True$False$False". GorevLoad reads these flags back
    /// by comparing them with "False".
    /// </summary>
    public string TamamlananGorevler { get { return tamamlananGorevler; } set { tamamlananGorevler = value; PlayerPrefs.SetString("GorevlerSaveData", value + "$" + AsansorKapisi.GetComponent<Gorev>().AsansorDurumu + "$" + SayiTxt.activeInHierarchy + "$" + SayiTxt2.activeInHierarchy); } }//tamamlanan görevleri oyun kapatıldığında ve açıldığında hafızaya almaktan sorumlu property
    private string tamamlananGorevler = string.Empty;
    /// <summary>
    /// Turning the radar on lowers RadarCount by one, and at zero the RadarCount setter removes
    /// "Radar" from Items. Turning it off leaves the count unchanged. ItemAdd and UseItem turn it
    /// off after other actions.
    /// </summary>
    public bool Radar { get { return radar; } set { radar = value; if (value) { foreach (GameObject G in GorevRadarLight) G.SetActive(true); YesilEkran.SetActive(true); RadarCount--; } else { foreach (GameObject G in GorevRadarLight) G.SetActive(false); YesilEkran.SetActive(false); } } } //radar itemi kullanıldığında görev itemlerinin görünür olması sağlayan property
    public bool Cursorum { get { return Cursor.visible; } set { Cursor.visible = value; } }
    public float MouseHassasiyet
    {
        get
        {
            // A stored value above 0 is returned as it is, and a negative one gives 1. A stored 0
            // gives 0.01, and 0 is also what GetFloat returns when the key is missing, so a fresh
            // install gets a look sensitivity of 0.01 × 7 = 0.07.
            if (PlayerPrefs.GetFloat("MouseHassasiyet") > 0)
                return PlayerPrefs.GetFloat("MouseHassasiyet");
            else if (PlayerPrefs.GetFloat("MouseHassasiyet") == 0)
                return 0.01F;
            else
                return 1;
        }
        // Saves the value and applies it times 7 to both the body and camera MouseLook components;
        // for example, 0.5 gives a sensitivity of 3.5 on each axis.
        set { PlayerPrefs.SetFloat("MouseHassasiyet", value); GetComponent<MouseLook>().sensitivityX = value * 7; GetComponent<MouseLook>().sensitivityY = value * 7; Kamera.GetComponent<MouseLook>().sensitivityX = value * 7; Kamera.GetComponent<MouseLook>().sensitivityY = value * 7; }
    }//Mouseun hassasiyeti ayarların yapıldığı mouse hassasiyetini düzenleyen ve kaydeden değişken
    /// <summary>
    /// Starts and stops the footstep AudioSource on this object.
    /// </summary>
    private bool Yuruyor { get { return yuruyor; } set { yuruyor = value; if (value) GetComponent<AudioSource>().Play(); else GetComponent<AudioSource>().Stop(); } }
    private bool SinirsizPil
    {
        // True only when the int "Pil" equals 1; a missing key reads as 0, so it is false.
        get { return PlayerPrefs.GetInt("Pil") == 1; }
    }// ayarlardaki sınırsız pil seçeneği için
    /// <summary>
    /// The light and the UI icon are always set opposite to each other, so the icon shows while the
    /// light is off.
    /// </summary>
    private bool FenerAcik { get { return _fenerDurumu; } set { _fenerDurumu = value; Fener.GetComponent<Light>().enabled = value; ImgFener.GetComponent<Image>().enabled = !value; } } // fenerin property i her çarpıldığında false ise true , true ise false olan property
    private float PilOmru
    {
        get { return pilOmru; }
        set
        {
            pilOmru = value;
            // Runs when the battery reaches zero and is not unlimited: the flashlight plays
            // DusukPil and a red floating warning appears. Update decrements only while PilOmru is
            // above 0, so this branch fires once each time the battery empties.
            if (value <= 0 && !SinirsizPil)
            {
                Debug.Log(value);
                Debug.Log("pil");
                Fener.SetActive(false); Fener.SetActive(true);
                Fener.GetComponent<Animator>().Play("DusukPil");
                // Builds a floating message at runtime: a Text with FadeOutText parented under
                // Panel. SearchPackAnim and UseItem use the same pattern.
                GameObject Gmobj = new GameObject();
                Gmobj.AddComponent<Text>();
                Text T = Gmobj.GetComponent<Text>();

                Gmobj.AddComponent<FadeOutText>();

                T.fontSize = 25;
                T.text = Dil.Satirlar[0];

                T.font = Resources.GetBuiltinResource(typeof(Font), "Arial.ttf") as Font;
                T.color = Color.red;
                T.transform.SetParent(Panel.transform);

                // SetParent keeps the world transform by default, so the scale is reset to 1 after
                // parenting under the canvas.
                T.transform.localScale = new Vector3(1, 1, 1);
                // Uses the stored field, so a negative value is clamped to 0 before later reads.
                if (pilOmru < 0)
                    pilOmru = 0;
            }
            // Above 1 (or when unlimited) the flicker animation stops and the light returns to
            // 4.48. A value between 0 and 1 matches neither branch. For example, a battery of 30
            // found while at 0 sets the value to 30 and stops the flicker.
            if (value > 1 || SinirsizPil)
            {
                Fener.GetComponent<Animator>().Stop();
                Fener.GetComponent<Light>().intensity = 4.48F;
            }
        }
    }// 0 olduğunda feneri kapatan ve feneri titretirken resimi yakmayan pil ömrü property si
    private int resim, secilenItem, umutsuzluk;
    /// <summary>
    /// The "/ 8" label matches the check Resim == 8 that the outer door requires in SearchPackAnim,
    /// UseItem and EnvanterGuncelle.
    /// </summary>
    private int Resim { get { return resim; } set { resim = value; if (Bolumum == Bolum.Birinci) ResimSayiTxt.text = string.Empty + value + " / 8"; } } // stage 2 için resimleri bizim için tutan property
    /// <summary>
    /// Clamps the stored index to 0..Items.Count, but the BtnSag and BtnSol states are computed
    /// from the requested value. For example, with 3 items, moving right from index 1 gives 2 ==
    /// Count - 1, so BtnSag is disabled. EnvanterGuncelle then redraws the panel.
    /// </summary>
    private int SecilenItem { get { return secilenItem; } set { secilenItem = value; if (value > Items.Count) secilenItem = Items.Count; else if (value < 0) secilenItem = 0; if (value == Items.Count - 1) Envanter.transform.FindChild("BtnSag").GetComponent<Button>().interactable = false; else Envanter.transform.FindChild("BtnSag").GetComponent<Button>().interactable = true; if (value == 0) Envanter.transform.FindChild("BtnSol").GetComponent<Button>().interactable = false; else Envanter.transform.FindChild("BtnSol").GetComponent<Button>().interactable = true; EnvanterGuncelle(); } } // envanterdeki seçili itemi tutan değişken
    private int Umutsuzluk
    {
        get { return umutsuzluk; }
        set
        {
            // Acts only when the value changes. The bar fill is value / 100, so 37 gives 0.37. The
            // value is clamped to 0 after the fill is set. At 100 or more the screen goes black,
            // controls shut off, the death sound plays and GameOver runs 2 seconds later. Each
            // change below 95 also calls SaveGame.
            if (umutsuzluk != value)
            {
                umutsuzluk = value; UmutsuzlukBar.GetComponent<Image>().fillAmount = umutsuzluk / 100f; if (umutsuzluk <= 0) umutsuzluk = 0;
                else if (umutsuzluk >= 100) { SiyahEkran.SetActive(true); KontrolleriKapat(); Sound("Ölüm"); Invoke("GameOver", 2); }
                if (umutsuzluk < 95)
                { SaveGame(); }
            }
        }
    } // umutsuzluk seviyesi property si
    /// <summary>
    /// The count lives in PlayerPrefs "IlacCount". The setter keeps an "Ilac" entry in Items
    /// exactly when the count is above 0.
    /// </summary>
    private int Ilac { get { return PlayerPrefs.GetInt("IlacCount"); } set { if (value > 0 && !Items.Contains("Ilac")) Items.Add("Ilac"); else if (value <= 0 && Items.Contains("Ilac")) Items.Remove("Ilac"); PlayerPrefs.SetInt("IlacCount", value); } } // ilaç itemi olup olmadığını kontrol eden property
    /// <summary>
    /// Same rule as Ilac, using "RadarCount" and the "Radar" entry.
    /// </summary>
    private int RadarCount { get { return PlayerPrefs.GetInt("RadarCount"); } set { if (value > 0 && !Items.Contains("Radar")) Items.Add("Radar"); else if (value <= 0 && Items.Contains("Radar")) Items.Remove("Radar"); PlayerPrefs.SetInt("RadarCount", value); } } // radar itemi olup olmadığını kontrol eden property
    private bool kontrolDurumu = true; // global obje
    /// <summary>
    /// Setting false in the first stage hides the search UI and the prompt and blocks the E key.
    /// Setting true restores nothing directly; NereyeBakiyorum shows the prompt again on the next
    /// frame because Update calls it only while this is true.
    /// </summary>
    private bool KontrolDurumu { get { return kontrolDurumu; } set { kontrolDurumu = value; if (!value && Bolumum == Bolum.Birinci) { ResearchPack.SetActive(false); SearchButton.gameObject.SetActive(false); Envanter.gameObject.SetActive(false); QuestionMark.gameObject.SetActive(false); EIzin = false; ETxt.gameObject.SetActive(false); } } }//eğer kendimizi güvende hissediyorsak oyuna tekrar bakmamız gerekmekli bunun için kontrolDurumu detayına false yazdığımız anda
    private bool OyunBitti { get { return oyunBitti; } set { oyunBitti = value; } }
    /// <summary>
    /// Yerde follows the collision callbacks, TaramaYapiyor pauses NereyeBakiyorum during a search,
    /// and SearchPer stops a second search from starting.
    /// </summary>
    private bool Yerde, TaramaYapiyor, SearchPer;
    private bool EIzin;
    /// <summary>
    /// OnTriggerEnter and OnTriggerExit set these per Gorev trigger, and EnvanterGuncelle reads
    /// them to enable the Use button for the matching item.
    /// </summary>
    private bool Kitaplikta, SaatinOnunde, AsansorunOnunde, TuvaletKapiOnunde, Kat2Oda1Onunde, MorgOnunde, DisKapiOnunde; // aramak denilen şımarıklık için gerekli flagler (bayrak)
    /// <summary>
    /// The last password field that accepted a code; it is made interactable again when the PC task
    /// is reopened.
    /// </summary>
    private InputField SonInp;
    private bool oyunBitti; // oyun bittiği zaman girmememiz gereken kısımları düzenleyen property

    /// <summary>
    /// Linear scan that returns the last sprite whose name matches, or null when none does.
    /// </summary>
    Sprite SpriteCall(string pStr) // dışarıdan verilen bir string değerini sprites dizisinde arayan ve eğer varsa gönderen bi metodtur
    {
        Sprite S = null;
        foreach (Sprite i in Sprites)
            if (i.name == pStr)
                S = i;
        return S;
    }

    /// <summary>
    /// Assigning 180 through the property runs the setter, and since 180 is above 1 it stops the
    /// flicker and sets the light intensity.
    /// </summary>
    private void Awake() {
        if (Bolumum == Bolum.Birinci)
        {
            PilOmru = 180;
            Fener.GetComponent<Animator>().SetBool("SinirsizP", SinirsizPil);
        }
    }
    void Start()
    {
        // The inventory starts empty and is rebuilt from the Ilac and RadarCount counts and,
        // later, from EnvanterLoad.
        Items.Clear();
        GetComponent<MouseLook>().sensitivityX = MouseHassasiyet * 7;
        GetComponent<MouseLook>().sensitivityY = MouseHassasiyet * 7;
        Kamera.GetComponent<MouseLook>().sensitivityX = MouseHassasiyet * 7;
        Kamera.GetComponent<MouseLook>().sensitivityY = MouseHassasiyet * 7;
        // The Options scene uses this component too, without search input and with the cursor left
        // visible.
        if (Application.loadedLevelName != "Options")
        {
            SearchButton.onClick.AddListener(() => Search());
            Cursor.visible = false;
        }
        if (Bolumum == Bolum.Birinci)
        {
            SetLang();

            // Despair rises by one every 7 seconds, starting 7 seconds in.
            Invoke("UmutsuzlukSayac", 7);
            // The stage starts behind the black and loading canvases. KorkutDongu at 2 seconds
            // hides the black canvas and plays a scare, and KorkutDeactive hides the loading
            // screen 5 seconds after that.
            CanvasSiyah.SetActive(true);
            LoadingCanvas.SetActive(true);
            ArayuzCanvas.SetActive(false);
            // The Use button both uses the item and gives look control back.
            UseButton.onClick.AddListener(() => UseItem());
            UseButton.onClick.AddListener(() => KontrolleriAc(0));
            SagButton.onClick.AddListener(() => SelectedItemChange(1));
            SolButton.onClick.AddListener(() => SelectedItemChange(-1));
            KontrolleriKapat();
            // Random.Range with ints excludes the maximum, so the first breath comes 60 to 199
            // seconds in.
            Invoke("NefesAl", UnityEngine.Random.Range(60, 200));
            Invoke("KorkutDongu", 2);
            // These self-assignments run the setters, which add "Ilac" and "Radar" to Items when
            // the saved counts are positive.
            Ilac = PlayerPrefs.GetInt("IlacCount");
            RadarCount = PlayerPrefs.GetInt("RadarCount");

            if (Items.Count > 0)
                BtnEnvanter.gameObject.SetActive(true);
            else
                BtnEnvanter.gameObject.SetActive(false);
        }
        else
        {
            // In the second stage the game is saved immediately (except in Options), an
            // achievement is set, and the wake-up animation plays with controls off.
            if (Application.loadedLevelName != "Options")
                SaveGame();
            Steamworks.SteamUserStats.SetAchievement("first_stage");
            Ayil();
            transform.FindChild("Karakter").GetComponent<Animator>().Play("PlayerAyil");
        }
    }// oyun başlar başlamaz en başta yapılması gereken kontroller yapılıyor
    void Update()
    {
        // Credits scroll by lowering padding.top by 1 each frame. Turning the object off and on
        // makes the layout group apply the changed padding.
        if (OyunBitti)
        {
            if (!GameEndGrup.IsActive())
            {
                GameEndGrup.gameObject.SetActive(true);
                Sound("Harp");
            }
            GameEndGrup.padding.top--;
            GameEndGrup.gameObject.SetActive(false);
            GameEndGrup.gameObject.SetActive(true);
            // Both conditions must hold, and GecenSure grows only while they do not. At 60 fps the
            // padding passes -1800 after about 30 seconds, so the 37-second limit decides when to
            // return to the menu.
            if (GameEndGrup.padding.top < -1800 && GecenSure >= 37f)
                Application.LoadLevel("Main Menu");
            else
                GecenSure += Time.deltaTime;
            // SaveData is deleted every frame while the credits run.
            PlayerPrefs.DeleteKey("SaveData");
        }
        if (KontrolDurumu && Application.loadedLevelName != "Options")
            NereyeBakiyorum();
        if (Bolumum == Bolum.Birinci)
        {
            // Floor sections follow height: above 2 shows Kat2, below -4 shows KatMorg, and
            // anything between shows Kat1. At exactly 2 or -4 nothing changes. Each branch acts
            // only when its target section is not already active.
            if (transform.position.y > 2 && !Kat2.activeInHierarchy) //kat2 de
            {
                Kat2.SetActive(true);
                KatMorg.SetActive(false);
                Kat1.SetActive(false);
            }
            else if (transform.position.y < -4 && !KatMorg.activeInHierarchy) //katmorg da
            {
                KatMorg.SetActive(true);
                Kat2.SetActive(false);
                Kat1.SetActive(false);
            }
            else if (transform.position.y < 2 && transform.position.y > -4) //kat1 de
                if (!Kat1.activeInHierarchy)
                {
                    Kat1.SetActive(true);
                    Kat2.SetActive(false);
                    KatMorg.SetActive(false);
                }
        }
        // The battery drains only while the light is on, in the first stage, without unlimited
        // battery, and while it is still above 0.
        if (FenerAcik && PilOmru > 0 && Bolumum == Bolum.Birinci && !SinirsizPil)
            PilOmru -= Time.deltaTime;
        if (Input.GetKeyDown(KeyCode.F))
            FenerAcik = !FenerAcik;
        // Yerde is set by OnCollisionEnter and OnCollisionExit.
        if (!Yerde)
            GetComponent<CharacterController>().SimpleMove(new Vector3(0,-5,0));

        // EIzin is set only by NereyeBakiyorum, so E works only while a searchable object is in
        // view. It freezes look, stops the walk animation and starts the search.
        if (EIzin && Input.GetKeyDown(KeyCode.E))
        {
            KontrolleriKapat(0);
            YuruAnim(false);
            Search();
        }
        if (Bolumum == Bolum.Birinci)
        {
            if (Envanter.gameObject.activeInHierarchy && Input.GetKeyDown(KeyCode.I))
            {
                Cursor.visible = false;
                KontrolleriAc(0);
                Envanter.SetActive(false);
            }
            else if (BtnEnvanter.gameObject.activeInHierarchy && Input.GetKeyDown(KeyCode.I))
            {
                Cursor.visible = true;
                KontrolleriKapat(0);
                SelectedItemChange(0);
                EnvanterGuncelle();
                Envanter.SetActive(true);
            }
        }
        // Escape always saves before loading the main menu, so the position and progress at that
        // moment can be resumed.
        if (Input.GetKeyDown(KeyCode.Escape)) // kaydedip çıkma yapılıyor
        {
            KontrolleriKapat();
            LoadingCanvas.SetActive(true);
            SaveGame();
            Cursor.visible = true;
            Application.LoadLevel("Main Menu");
        }
    }

    /// <summary>
    /// Skipped during a search. A ray from the centre of the viewport (0.5, 0.5) picks the object,
    /// and range is measured between transform positions, not to the hit point, with a limit of
    /// 3.5.
    /// </summary>
    void NereyeBakiyorum() 
    {
        if (!TaramaYapiyor)
        {
            Ray R = Kamera.ViewportPointToRay(new Vector3(0.5F, 0.5F, 0));
            RaycastHit H;
            if (Physics.Raycast(R, out H))
            {
                BakilanObje = H.transform.gameObject;
                if (Vector3.Distance(BakilanObje.transform.position, transform.position) <= 3.5)
                {

                    // Corpses show the prompt only while they have not been searched.
                    if (H.transform.tag == "Ceset")
                    {
                        if (!H.transform.gameObject.GetComponent<Ceset>().TaramaDurumum)
                        {
                            QuestionMark.gameObject.SetActive(true);
                            SearchButton.gameObject.SetActive(true);
                            EIzin = true;
                            ETxt.gameObject.SetActive(true);
                        }
                        else
                        {
                            QuestionMark.gameObject.SetActive(false);
                            SearchButton.gameObject.SetActive(false);
                            EIzin = false;
                            ETxt.gameObject.SetActive(false);
                        }
                    }
                    else if (H.transform.tag == "Gorev")
                    {
                        // These named trigger objects have empty branches, so the prompt keeps
                        // whatever state it had on the previous frame.
                        if (H.transform.name == "KitaplikGorev")
                        {
                        }
                        else if (H.transform.name == "SaatGorev")
                        {
                        }
                        else if (H.transform.name == "AsansorGorev")
                        {
                        }
                        else if (H.transform.name == "TuvaletKapiGorev")
                        {
                        }
                        else if (H.transform.name == "MorgGorev")
                        {
                        }
                        else if (H.transform.name == "Ayna" && Bolumum == Bolum.İkinci && Vector3.Distance(BakilanObje.transform.position, transform.position) <= 1.8F && KarakterinSilahi.gameObject.activeInHierarchy)
                        {
                            // In the second stage the mirror is offered only within 1.8 and only
                            // after the gun object is active.
                            QuestionMark.gameObject.SetActive(true);
                            SearchButton.gameObject.SetActive(true);
                            EIzin = true;

                            ETxt.gameObject.SetActive(true);
                        }
                        else if (H.transform.name == "SilahGorev" && Vector3.Distance(BakilanObje.transform.position, transform.position) <= 1.2F && Bolumum == Bolum.İkinci)
                        {
                            // In the second stage the gun is offered only within 1.2.
                            QuestionMark.gameObject.SetActive(true);
                            SearchButton.gameObject.SetActive(true);
                            EIzin = true;
                            ETxt.gameObject.SetActive(true);
                        }
                        else if (H.transform.name != "Ayna" && H.transform.name != "SilahGorev")
                        {
                            // Any other Gorev object gets the prompt. Ayna and SilahGorev that
                            // fail their own conditions leave the prompt unchanged.
                            QuestionMark.gameObject.SetActive(true);
                            SearchButton.gameObject.SetActive(true);
                            EIzin = true;
                            ETxt.gameObject.SetActive(true);
                        }
                    }
                    else
                    {
                        // Objects with any other tag hide the prompt and block E.
                        QuestionMark.gameObject.SetActive(false);
                        SearchButton.gameObject.SetActive(false);
                        EIzin = false;
                        ETxt.gameObject.SetActive(false);
                    }
                }
                else
                {
                    QuestionMark.gameObject.SetActive(false);
                    SearchButton.gameObject.SetActive(false);
                    EIzin = false;
                    ETxt.gameObject.SetActive(false);
                }
            }
            else
                Debug.Log("Hiç bir şeye bakmıyorum");
        }
    } // NereyeBakiyorum metodu oyuncunun anlık olarak nereye baktığıyla ilgili QuestionMark un ve search butonunun görsel kısmına üstlenir
    /// <summary>
    /// SearchPer blocks re-entry until SearchPackAnim clears it at the end.
    /// </summary>
    void Search()
    {

        if (!SearchPer)
        {
            SearchPer = true;
            ResearchPack.SetActive(true);
            StartCoroutine(SearchPackAnim(BakilanObje.gameObject));
        }
    } // görev objelerini ve cesetleri taramak için searchpackAnim çağrılır

    IEnumerator SearchPackAnim(GameObject Obj)
    {
        // Sure stays 0 for Gorev objects, so their effects below happen without a bar.
        float Sure = 0, TaramaSuresi = Sure, Oran = 0;

        TaramaYapiyor = true;
        // A trapped corpse rerolls: Random.Range(1, 4) gives 1, 2 or 3, so the trap stays with a 1
        // in 3 chance. An untrapped corpse never becomes trapped here.
        if (BakilanObje.gameObject.tag == "Ceset" && BakilanObje.GetComponent<Ceset>().Trap)
        {
            int rnd = UnityEngine.Random.Range(1, 4);
            if (rnd == 3)
            { BakilanObje.GetComponent<Ceset>().Trap = true; }
            else
            { BakilanObje.GetComponent<Ceset>().Trap = false; }
        }
        SearchObje SObj = new SearchObje();
        // Tara returns what the corpse holds: its name Ad, the amount Omur and the search
        // duration.
        if (BakilanObje.gameObject.tag == "Ceset" && !BakilanObje.GetComponent<Ceset>().Trap)
        {
            SObj = Obj.GetComponent<Ceset>().Tara();
            Sure = SObj.TaramaSuresi;
        }

        else if(BakilanObje.gameObject.tag == "Ceset" && BakilanObje.GetComponent<Ceset>().Trap)
        {
            // A trap marks the corpse searched at once and lasts Random.Range(1, 3), which is 1 or
            // 2 seconds.
            Obj.GetComponent<Ceset>().TaramaDurumum = true;
            Sure = UnityEngine.Random.Range(1,3);
        }

        TaramaSuresi = Sure;
        QuestionMark.gameObject.SetActive(false);
        ETxt.gameObject.SetActive(false);
        // The bar counts down every 0.1 seconds. With TaramaSuresi 2, after 0.5 seconds Sure is
        // 1.5, Oran is 75 and the fill is 0.75.
        while (Sure > 0)
        {
            yield return new WaitForSeconds(0.1F);
            Sure -= 0.1F;
            Oran = (Sure * 100) / TaramaSuresi;
            ResearchPack.transform.FindChild("BarImg").GetComponent<Image>().fillAmount = Oran / 100;
        }
        ETxt.gameObject.SetActive(false);
        ResearchPack.SetActive(false);
        KontrolleriAc(0);
        if (BakilanObje.gameObject.tag == "Ceset")
        {
            if (!Obj.GetComponent<Ceset>().Trap)
            {
                // Pil adds Omur to the battery with a "+Omur" message and lowers despair by 3.
                // Anahtar gives the morgue key and lowers it by 5. Boş shows a message and raises
                // it by 2.
                switch (SObj.Ad)
                {
                    case "Pil":
                        PilOmru += SObj.Omur;

                        GameObject PilTextObj = new GameObject();
                        PilTextObj.AddComponent<Text>();
                        Text PilText = PilTextObj.GetComponent<Text>();

                        PilTextObj.AddComponent<FadeOutText>();

                        PilText.fontSize = 25;
                        PilText.text = Dil.Satirlar[1];
                        // The localized line carries a "{0}" placeholder for the amount gained.
                        PilText.text = PilText.text.Replace("{0}", "+" + SObj.Omur);
                        PilText.font = Resources.GetBuiltinResource(typeof(Font), "Arial.ttf") as Font;
                        PilText.color = Color.white;
                        PilText.transform.SetParent(Panel.transform);
                        PilText.transform.localScale = new Vector3(1, 1, 1);
                        Umutsuzluk -= 3; break;
                    case "Anahtar":
                        ItemAdd("MorgAnahtar");
                        Umutsuzluk -= 5;
                        break;
                    case "Boş":
                        GameObject BosTextObj = new GameObject();
                        BosTextObj.AddComponent<Text>();
                        Text BosT = BosTextObj.GetComponent<Text>();

                        BosTextObj.AddComponent<FadeOutText>();

                        BosT.fontSize = 30;
                        BosT.text = Dil.Satirlar[2];
                        BosT.font = Resources.GetBuiltinResource(typeof(Font), "Arial.ttf") as Font;
                        BosT.color = Color.white;
                        BosT.transform.SetParent(Panel.transform);
                        BosT.transform.localScale = new Vector3(1, 1, 1);
                        Umutsuzluk += 2; break;
                }
                // Marking the corpse searched hides its prompt from then on.
                Obj.GetComponent<Ceset>().TaramaDurumum = true;
                ResearchPack.SetActive(false);
                ETxt.gameObject.SetActive(false);
                SearchPer = false;
            }
            else
            {
                // A trap on the object named FlashBack shows the SayiTxt code in the flashback for
                // 1 second and then faints the player. Any other trap shows the zombie through the
                // scare camera, adds 7 despair and faints.
                if (BakilanObje.gameObject.name == "FlashBack")
                {
                    FlashBack.transform.FindChild("Txt").GetComponent<Text>().text = SayiTxt.GetComponent<Text>().text;
                    FlashBack.gameObject.SetActive(true);
                    KapanacakObje = FlashBack;
                    Invoke("ObjeKapat", 1);
                    StartCoroutine(Bayil(1));
                }
                else
                {
                    KorkuKamera.gameObject.SetActive(true);
                    Zombie.gameObject.SetActive(true);
                    Umutsuzluk += 7;
                    StartCoroutine(Bayil(0));
                }
            }
        }
        else if (BakilanObje.gameObject.tag == "Gorev")
        {
            // Every Gorev search in the first stage lowers despair by 10, including ones that only
            // show a message.
            if(Bolumum == Bolum.Birinci)
            {
                Umutsuzluk -= 10;
            }
            // Names containing "%" are pictures. Resim is raised before ItemAdd so that ItemAdd
            // picks the sprite named by the new count; for example, the fourth picture uses sprite
            // "4".
            if (BakilanObje.gameObject.name.Contains("%"))
            {
                Resim++;
                ItemAdd(BakilanObje.gameObject.name);
                Destroy(BakilanObje.gameObject);
            }
            else
                switch (BakilanObje.gameObject.name)
                {
                    case "KitapGorev":
                        ItemAdd("Kitap");
                        Destroy(BakilanObje.gameObject);
                        break;
                    case "PilGorev":
                        ItemAdd("Pil");
                        Destroy(BakilanObje.gameObject);
                        break;
                    case "KartGorev":
                        ItemAdd("Kart");
                        Destroy(BakilanObje.gameObject);
                        break;
                    case "TuvaletKey":
                        ItemAdd("TuvaletKey");
                        Destroy(BakilanObje.gameObject);
                        break;
                    case "SandikKey":
                        ItemAdd("SandikKey");
                        Destroy(BakilanObje.gameObject);
                        break;
                    // Opens the task's own camera with a visible cursor and all controls off;
                    // InputPassword closes it on a correct code.
                    case "PCGorev":
                        Cursor.visible = true;
                        BakilanObje.GetComponent<Gorev>().Kamera.SetActive(true);
                        if (SonInp != null)
                        {
                            SonInp.interactable = true;
                        }
                        KontrolleriKapat();
                        break;
                    case "Kat2HOda1Key":
                        ItemAdd("Kat2Oda1Key");
                        Destroy(BakilanObje.gameObject);
                        break;
                    // Untagging stops the switch from being offered again. It is also left out of
                    // the saved Gorev list, so LoadGame destroys it in a freshly loaded scene.
                    case "ElektrikAnahtariGorev":
                        MorIsik.SetActive(true);
                        SayiTxt2.SetActive(true);
                        BakilanObje.tag = "Untagged";
                        Sound("Item");
                        break;
                    case "DisKapiKey":
                        ItemAdd("DisKapiKey");
                        Destroy(BakilanObje.gameObject);
                        break;
                    case "SandikGorev":
                        ItemAdd("Sandik");
                        Destroy(BakilanObje.gameObject);
                        break;
                    case "DisKapi":
                        // With the key and all 8 pictures nothing happens here; the door is opened
                        // through UseItem with DisKapiKey. Otherwise a message is shown.
                        if (Items.Contains("DisKapiKey") && Resim == 8)
                        {}
                        else
                        {
                            GameObject DkapTxt = new GameObject();
                            DkapTxt.AddComponent<Text>();
                            Text DTxt = DkapTxt.GetComponent<Text>();

                            DkapTxt.AddComponent<FadeOutText>();

                            DTxt.fontSize = 30;
                            DTxt.text = Dil.Satirlar[3];
                            DTxt.font = Resources.GetBuiltinResource(typeof(Font), "Arial.ttf") as Font;
                            DTxt.color = Color.white;
                            DTxt.transform.SetParent(Panel.transform);
                            DTxt.transform.localScale = new Vector3(1, 1, 1);
                        }
                        break;
                    case "SilahGorev":
                        GameObject STxtObj = new GameObject();
                        STxtObj.AddComponent<Text>();
                        Text STxt = STxtObj.GetComponent<Text>();

                        STxtObj.AddComponent<FadeOutText>();

                        STxt.fontSize = 30;
                        STxt.text = Dil.Satirlar[29];
                        STxt.font = Resources.GetBuiltinResource(typeof(Font), "Arial.ttf") as Font;
                        STxt.color = Color.white;
                        STxt.transform.SetParent(Panel.transform);
                        STxt.transform.localScale = new Vector3(1, 1, 1);
                        // Disabling the collider keeps the ray from hitting the gun again.
                        BakilanObje.GetComponent<BoxCollider>().enabled = false;
                        KarakterinSilahi.SetActive(true);
                        break;
                    // Ends the game: the screen goes black, the gun and death sounds play, and
                    // Bitis runs 5 seconds later.
                    case "Ayna":
                        KontrolleriKapat();
                        SiyahEkran.SetActive(true);
                        Sound("Silah");
                        Sound("Olum");
                        Invoke("Bitis", 5);
                        break;
                    // These set the elevator state directly; it reaches GorevlerSaveData only the
                    // next time TamamlananGorevler is assigned.
                    case "AsansorSwitchA":
                        AsansorKapisi.GetComponent<Gorev>().AsansorDurumu = true;
                        break;
                    case "AsansorSwitchY":
                        AsansorKapisi.GetComponent<Gorev>().AsansorDurumu = false;
                        break;
                }
        }

        // Reached on every path, so prompts and searching resume afterwards.
        SearchPer = false;
        TaramaYapiyor = false;
    } // bakılan objeye göre sadece yapılması gereken objeler tarandıktan sonra yapılması gerekenleri yapan metod
    /// <summary>
    /// A one-off scare: it shows the girl through the scare camera for 5 seconds and adds 2
    /// despair, unless despair has already reached 100.
    /// </summary>
    public void Korkut()
    {
        if (Umutsuzluk < 100)
        {
            KontrolleriKapat();
            KorkuKamera.gameObject.SetActive(true);
            Kiz.SetActive(true);
            Umutsuzluk += 2;
            StartCoroutine(KorkutDeactive());
        }
    }
    public void KorkutDongu()
    {
        if (Umutsuzluk < 100)
        {
            KontrolleriKapat();
            CanvasSiyah.SetActive(false);
            KorkuKamera.gameObject.SetActive(true);
            Kiz.SetActive(true);
            // The first scare, while the loading screen is still up, does not raise despair.
            if (!LoadingCanvas.gameObject.activeInHierarchy)
            {
                Umutsuzluk += 2;
            }
            StartCoroutine(KorkutDeactive());
            // The scare loop reschedules itself every 240 seconds. Only the first call, while the
            // loading canvas is up, loads the save.
            Invoke("KorkutDongu", 240);
            // SaveData looks like "/A/B|pil$resim$umut$Birinci#x!y!z"; the text before "#" in the
            // fourth "$" field is the stage name, and it must equal Bolumum to load.
            if (LoadingCanvas.gameObject.activeInHierarchy && PlayerPrefs.HasKey("SaveData") && PlayerPrefs.GetString("SaveData").Split('|')[1].Split('$')[3].Split('#')[0] == Bolumum.ToString())
            {
                LoadGame();
            }
        }
    }
    /// <summary>
    /// After 5 seconds the scare is hidden. The first time through, it also hides the loading
    /// screen and, with no save, moves the player to the start point. Controls return 8 seconds
    /// later.
    /// </summary>
    IEnumerator KorkutDeactive()
    {
        yield return new WaitForSeconds(5);
        KorkuKamera.gameObject.SetActive(false);
        Kiz.SetActive(false);
        if (LoadingCanvas.gameObject.activeInHierarchy)
        {
            LoadingCanvas.gameObject.SetActive(false);
            if (!PlayerPrefs.HasKey("SaveData"))
            {
                transform.position = BaslangicKonumu.transform.position;
            }
        }
        Invoke("KontrolleriAc", 8);
        transform.FindChild("Karakter").GetComponent<Animator>().Play("PlayerAyil");
    }
    public void ItemAdd(string pStr)
    {
        Cursor.visible = true;
        // Picture entries (prefix GorevResim before "%") and empty names are not stored in Items,
        // but they still get the pickup popup.
        if (pStr.Split('%')[0] != "GorevResim" && pStr != string.Empty)
            Items.Add(pStr);
        Debug.Log(pStr);
        // Any pickup switches the radar off.
        if (Radar)
            Radar = false;
        Sound("Item");
        ItemAddGrup.SetActive(true);
        if (pStr.Contains("%"))
        {
            // The picture popup uses the sprite whose name equals the current Resim count.
            for (int i = 0; i < Sprites.Length; i++)
                if (Sprites[i].name == string.Empty + Resim)
                    ItemAddGrup.transform.FindChild("Img").GetComponent<Image>().sprite = Sprites[i];
            ItemAddGrup.transform.FindChild("Txt").GetComponent<Text>().text = Dil.Satirlar[13];
            Steamworks.SteamUserStats.SetAchievement("first_picture");
        }
        else
        { 
            // Each item name sets its popup sprite and localized line; an unlisted name leaves the
            // popup's previous image and text.
            switch (pStr)
            {
                case "MorgAnahtar":
                    ItemAddGrup.transform.FindChild("Img").GetComponent<Image>().sprite = SpriteCall("Anahtar");
                    ItemAddGrup.transform.FindChild("Txt").GetComponent<Text>().text = Dil.Satirlar[15];
                    break;
                case "Silah":
                    ItemAddGrup.transform.FindChild("Img").GetComponent<Image>().sprite = SpriteCall("Tabanca");
                    ItemAddGrup.transform.FindChild("Txt").GetComponent<Text>().text = Dil.Satirlar[12];
                    break;
                case "Kitap":
                    ItemAddGrup.transform.FindChild("Img").GetComponent<Image>().sprite = SpriteCall("Kitap");
                    ItemAddGrup.transform.FindChild("Txt").GetComponent<Text>().text = Dil.Satirlar[8];
                    break;
                case "Pil":
                    ItemAddGrup.transform.FindChild("Img").GetComponent<Image>().sprite = SpriteCall("Pil");
                    ItemAddGrup.transform.FindChild("Txt").GetComponent<Text>().text = Dil.Satirlar[10];
                    break;
                case "Kart":
                    ItemAddGrup.transform.FindChild("Img").GetComponent<Image>().sprite = SpriteCall("Kart");
                    ItemAddGrup.transform.FindChild("Txt").GetComponent<Text>().text = Dil.Satirlar[9];
                    break;
                case "TuvaletKey":
                    ItemAddGrup.transform.FindChild("Img").GetComponent<Image>().sprite = SpriteCall("Anahtar");
                    ItemAddGrup.transform.FindChild("Txt").GetComponent<Text>().text = Dil.Satirlar[4];
                    break;
                case "SandikKey":
                    ItemAddGrup.transform.FindChild("Img").GetComponent<Image>().sprite = SpriteCall("Anahtar");
                    ItemAddGrup.transform.FindChild("Txt").GetComponent<Text>().text = Dil.Satirlar[5];
                    break;
                case "Kat2Oda1Key":
                    ItemAddGrup.transform.FindChild("Img").GetComponent<Image>().sprite = SpriteCall("Anahtar");
                    ItemAddGrup.transform.FindChild("Txt").GetComponent<Text>().text = Dil.Satirlar[6];
                    break;
                case "DisKapiKey":
                    ItemAddGrup.transform.FindChild("Img").GetComponent<Image>().sprite = SpriteCall("Anahtar");
                    ItemAddGrup.transform.FindChild("Txt").GetComponent<Text>().text = Dil.Satirlar[7];
                    break;
                case "Sandik":
                    ItemAddGrup.transform.FindChild("Img").GetComponent<Image>().sprite = SpriteCall("Sandik");
                    ItemAddGrup.transform.FindChild("Txt").GetComponent<Text>().text = Dil.Satirlar[11];
                    break;
            }
        // This sits inside the non-picture branch, so only non-picture pickups set this
        // achievement.
        Steamworks.SteamUserStats.SetAchievement("first_mission");
    }
        // Saving here also writes the inventory in the first stage.
        SaveGame();
        if (Items.Count > 0)
            BtnEnvanter.gameObject.SetActive(true);
        else
            BtnEnvanter.gameObject.SetActive(false);
    } // itemlarla oyuncunun bağlantısını kuran ve oyuncuya lazım olan itemları uygun görevlere uygun referanslarla gönderen metod
    public void UseItem()
    {
        Cursor.visible = false;
        // Indexes by SecilenItem, which can equal Items.Count. The item is read once, since a case
        // can remove it from Items.
        string Item = Items[SecilenItem];
        // Each task item follows the same steps: it is removed from Items, the panel closes
        // through ObjeKapat, the target Gorev is marked done, the item is appended to
        // TamamlananGorevler (which saves tasks), and despair drops by 15.
        switch (Item)
        {
            case "Kitap":
                Items.Remove("Kitap");
                KapanacakObje = Envanter;
                ObjeKapat();
                Kitaplik.GetComponent<Gorev>().GorevBasarili(true);
                TamamlananGorevler += "Kitap|";
                Umutsuzluk -= 15;
                break;
            case "Kart":
                Items.Remove("Kart");
                KapanacakObje = Envanter;
                ObjeKapat();
                AsansorKapisi.GetComponent<Gorev>().GorevBasarili(true);
                TamamlananGorevler += "Kart|";
                Umutsuzluk -= 15;
                break;
            case "Silah":
                break;
            case "Pil":
                Items.Remove("Pil");
                KapanacakObje = Envanter;
                ObjeKapat();
                Saat.GetComponent<Gorev>().GorevBasarili(true);
                TamamlananGorevler += "Pil|";
                Umutsuzluk -= 15;
                break;
            case "TuvaletKey":
                Items.Remove("TuvaletKey");
                KapanacakObje = Envanter;
                ObjeKapat();
                TuvaletKapisi.GetComponent<Gorev>().GorevBasarili(true);
                TamamlananGorevler += "TuvaletKey|";
                Umutsuzluk -= 15;
                break;
            case "MorgAnahtar":
                Items.Remove("MorgAnahtar");
                KapanacakObje = Envanter;
                ObjeKapat();
                MorgBolmesi.GetComponent<Gorev>().GorevBasarili(true);
                TamamlananGorevler += "MorgAnahtar|";
                Umutsuzluk -= 15;
                break;
            // Consumes both the key and the chest and gives the gun through ItemAdd. No Gorev is
            // marked done; revealing SayiTxt is the result.
            case "SandikKey":
                Items.Remove("SandikKey");
                Items.Remove("Sandik");
                ItemAdd("Silah");
                KapanacakObje = Envanter;
                ObjeKapat();
                SayiTxt.SetActive(true);
                TamamlananGorevler += "SandikKey|";
                Umutsuzluk -= 15;
                break;
            case "Kat2Oda1Key":
                Items.Remove("Kat2Oda1Key");
                KapanacakObje = Envanter;
                ObjeKapat();
                Kat2Oda1Kapi.GetComponent<Gorev>().GorevBasarili(true);
                TamamlananGorevler += "Kat2Oda1Key|";
                Umutsuzluk -= 15;
                break;
            // The outer-door key is not removed; the second scene loads asynchronously behind the
            // loading screen.
            case "DisKapiKey":
                if (Items.Contains("DisKapiKey") && Resim == 8)
                {
                    LoadingCanvas.SetActive(true);
                    StartCoroutine(Sahne2Yukle());
                    TamamlananGorevler += "DisKapiKey|";
                }
                else
                {
                    GameObject DkapTxt = new GameObject();
                    DkapTxt.AddComponent<Text>();
                    Text DTxt = DkapTxt.GetComponent<Text>();

                    DkapTxt.AddComponent<FadeOutText>();
                    DTxt.fontSize = 30;
                    DTxt.text = Dil.Satirlar[3];

                    DTxt.font = Resources.GetBuiltinResource(typeof(Font), "Arial.ttf") as Font;
                    DTxt.color = Color.white;
                    DTxt.transform.SetParent(Panel.transform);


                }
                break;
            // Medicine goes through IlacKullan, and the radar through the Radar property, which
            // spends one charge.
            case "Ilac":
                KapanacakObje = Envanter;
                ObjeKapat();
                IlacKullan();
                break;
            case "Radar":
                KapanacakObje = Envanter;
                ObjeKapat();
                Radar = true;
                break;
        }
        // Using any item other than the radar switches an active radar off.
        if (Radar && Item != "Radar")
            Radar = false;
        SaveGame();
        if (Items.Count > 0)
            BtnEnvanter.gameObject.SetActive(true);
        else
            BtnEnvanter.gameObject.SetActive(false);
    }  // seçili olan item  kullanırken gerekli olan kodlara referans vermeyi ve kodu sonlandırmayı sağlayan metod
    /// <summary>
    /// Called with 0 when the panel opens, it resets to the first item; with ±1 from the arrow
    /// buttons, it moves through the SecilenItem setter's clamping.
    /// </summary>
    public void SelectedItemChange(int pInt)
    {
        Debug.Log("tıklandı");
        if (pInt != 0)
            SecilenItem += pInt;
        else
            SecilenItem = 0;
    }//envanterdeki seçili itemi değiştiren metod

    /// <summary>
    /// Use starts disabled and is enabled per item only when the player stands in the matching
    /// trigger. Silah and Sandik are never usable, while Ilac and Radar always are. An empty list
    /// closes the panel.
    /// </summary>
    public void EnvanterGuncelle()
    {
        Envanter.transform.FindChild("BtnUse").GetComponent<Button>().interactable = false;
        Envanter.transform.FindChild("ImgItem").GetComponent<Image>().sprite = null;
        if (Items.Count > 0)
        {
            switch (Items[SecilenItem])
            {
                case "Kitap":
                    Envanter.transform.FindChild("ImgItem").GetComponent<Image>().sprite = SpriteCall("Kitap");
                    if (Kitaplikta)
                        Envanter.transform.FindChild("BtnUse").GetComponent<Button>().interactable = true;
                    break;
                case "Kart":
                    Envanter.transform.FindChild("ImgItem").GetComponent<Image>().sprite = SpriteCall("Kart");
                    if (AsansorunOnunde)
                        Envanter.transform.FindChild("BtnUse").GetComponent<Button>().interactable = true;
                    break;
                case "Pil":
                    Envanter.transform.FindChild("ImgItem").GetComponent<Image>().sprite = SpriteCall("Pil");
                    if (SaatinOnunde)
                        Envanter.transform.FindChild("BtnUse").GetComponent<Button>().interactable = true;
                    break;
                case "TuvaletKey":
                    Envanter.transform.FindChild("ImgItem").GetComponent<Image>().sprite = SpriteCall("Anahtar");
                    if (TuvaletKapiOnunde)
                        Envanter.transform.FindChild("BtnUse").GetComponent<Button>().interactable = true;
                    break;
                case "MorgAnahtar":
                    Envanter.transform.FindChild("ImgItem").GetComponent<Image>().sprite = SpriteCall("Anahtar");
                    if (MorgOnunde)
                        Envanter.transform.FindChild("BtnUse").GetComponent<Button>().interactable = true;
                    break;
                case "SandikKey":
                    Envanter.transform.FindChild("ImgItem").GetComponent<Image>().sprite = SpriteCall("Anahtar");
                    if (Items.Contains("Sandik"))
                        Envanter.transform.FindChild("BtnUse").GetComponent<Button>().interactable = true;
                    break;
                case "Silah":
                    Envanter.transform.FindChild("ImgItem").GetComponent<Image>().sprite = SpriteCall("Tabanca");
                    Envanter.transform.FindChild("BtnUse").GetComponent<Button>().interactable = false;
                    break;
                case "Kat2Oda1Key":
                    Envanter.transform.FindChild("ImgItem").GetComponent<Image>().sprite = SpriteCall("Anahtar");
                    if (Kat2Oda1Onunde)
                        Envanter.transform.FindChild("BtnUse").GetComponent<Button>().interactable = true;
                    break;
                case "DisKapiKey":
                    Envanter.transform.FindChild("ImgItem").GetComponent<Image>().sprite = SpriteCall("Anahtar");
                    if (DisKapiOnunde && Items.Contains("DisKapiKey") && Resim == 8)
                        Envanter.transform.FindChild("BtnUse").GetComponent<Button>().interactable = true;
                    break;
                case "Sandik":
                    Envanter.transform.FindChild("ImgItem").GetComponent<Image>().sprite = SpriteCall("Sandik");
                    Envanter.transform.FindChild("BtnUse").GetComponent<Button>().interactable = false;
                    break;
                case "Ilac":
                    Envanter.transform.FindChild("ImgItem").GetComponent<Image>().sprite = SpriteCall("ilac");
                    Envanter.transform.FindChild("BtnUse").GetComponent<Button>().interactable = true;
                    break;
                case "Radar":
                    Envanter.transform.FindChild("ImgItem").GetComponent<Image>().sprite = SpriteCall("Radar");
                    Envanter.transform.FindChild("BtnUse").GetComponent<Button>().interactable = true;
                    break;
            }
        }
        else
            Envanter.SetActive(false);
    } // envanteri başarılı yada başarısız her görev sonrası itema göre update eden metod

    /// <summary>
    /// Does nothing for null.
    /// </summary>
    public void ObjeAc(GameObject pObj) // belirlenen objeyi açan metod

    {
        if (pObj != null)
            pObj.SetActive(true);
    }
    /// <summary>
    /// Acts on the KapanacakObje field and clears it, so callers set the field first.
    /// Invoke("ObjeKapat") reads the field when it fires.
    /// </summary>
    public void ObjeKapat()// belirlenen objeyi kapatan metod
    {
        if (KapanacakObje != null)
        {
            KapanacakObje.SetActive(false);
            KapanacakObje = null;
        }
        
    }
    private void OnTriggerEnter(Collider other)
    {
        // Gorev triggers only raise the flags that EnvanterGuncelle uses to allow the matching
        // item.
        if (other.gameObject.tag == "Gorev")
            switch (other.gameObject.name)
            {
                case "KitaplikGorev":
                    Kitaplikta = true;
                    break;
                case "SaatGorev":
                    SaatinOnunde = true;
                    break;
                case "MorgGorev":
                    MorgOnunde = true;
                    break;
                case "AsansorGorev":
                    AsansorunOnunde = true;
                    break;
                case "TuvaletKapiGorev":
                    TuvaletKapiOnunde = true;
                    break;
                case "Kat2HOda1Gorev":
                    Kat2Oda1Onunde = true;
                    break;
                case "DisKapi":
                    DisKapiOnunde = true;
                    break;
            }
        else if (SonTrigger != other.gameObject)
            switch (other.gameObject.name)
            {
                // The elevator alternates direction using its Animator bool Asagida and mirrors
                // that in AsansorDurumu.
                case "elevator_A":
                    if (!other.gameObject.GetComponent<Animator>().GetBool("Asagida"))
                    {
                        other.gameObject.GetComponent<Animator>().Play("elevatorAnimation"); other.gameObject.GetComponent<Animator>().SetBool("Asagida", true); AsansorKapisi.GetComponent<Gorev>().AsansorDurumu = true;
                    }
                    else
                    { other.gameObject.GetComponent<Animator>().Play("elevatorAnimationters"); other.gameObject.GetComponent<Animator>().SetBool("Asagida", false); AsansorKapisi.GetComponent<Gorev>().AsansorDurumu = false; }
                    // Self-assignment is only there to run the setter and persist the new elevator
                    // state.
                    TamamlananGorevler = tamamlananGorevler;
                    break;
            }
        // Set after every entry, Gorev triggers included.
        SonTrigger = other.gameObject;
    }
    private void OnTriggerExit(Collider other)
    {
        // Leaving a Gorev trigger clears its flag; leaving any trigger clears SonTrigger.
        if (other.gameObject.tag == "Gorev")
            switch (other.gameObject.name)
            {
                case "KitaplikGorev":
                    Kitaplikta = false;
                    break;
                case "SaatGorev":
                    SaatinOnunde = false;
                    break;
                case "MorgGorev":
                    MorgOnunde = false;
                    break;
                case "AsansorGorev":
                    AsansorunOnunde = false;
                    break;
                case "TuvaletKapiGorev":
                    TuvaletKapiOnunde = false;
                    break;
                case "Kat2HOda1Gorev":
                    Kat2Oda1Onunde = false;
                    break;
                case "DisKapi":
                    DisKapiOnunde = false;
                    break;
            }
        SonTrigger = null;

    }
    private void OnCollisionEnter(Collision other)
    {
        // Any contact sets Yerde.
        Yerde = true;
    }
    private void OnCollisionExit(Collision other)
    {
        // Ending any single contact clears Yerde, even while other contacts remain.
        Yerde = false; 
    }// hareket ettikçe yere yakın durmamızı sağlamak ve karakteri asılı bırakmamak için gerekli olan metod
    public void InputPassword(InputField pInp)
    {
        Sound("Klavye");
        // Either visible code is accepted. A wrong entry only plays the keyboard sound.
        if (pInp.text == SayiTxt.GetComponent<Text>().text || pInp.text == SayiTxt2.GetComponent<Text>().text)
        {
            pInp.interactable = false;
            pInp.text = string.Empty;
            SonInp = pInp;
            BakilanObje.GetComponent<Gorev>().Kamera.SetActive(false);
            KontrolleriAc();
            // The PC entry is stored as "PC<Durum>" with the step that is done; GorevLoad recognises
            // only Durum 0 and 1.
            string PcGorevi = "PC" + BakilanObje.GetComponent<Gorev>().Durum + "|";
            // The Durum read just above is the step being completed, captured before GorevBasarili
            // runs.
            BakilanObje.GetComponent<Gorev>().GorevBasarili(true);
            TamamlananGorevler += PcGorevi;
        }
    }// pc görevine girilen şifreyi kontrol eden metod
    /// <summary>
    /// With a delay, controls stay on until it passes; with 0, controls go off first and the scare
    /// lasts 2.25 seconds. Then there is 1.5 seconds of black, the scare is hidden and the wake-up
    /// animation plays. After 0.2 seconds the black clears and controls return 4.5 seconds later,
    /// about 8.45 seconds in total for 0.
    /// </summary>
    public IEnumerator Bayil(float _time = 0f)
    {
        YuruAnim(false);
        if (_time > 0)
        {
            yield return new WaitForSeconds(_time);
            KontrolleriKapat();
        }
        else
        {
            KontrolleriKapat();
            yield return new WaitForSeconds(2.25F);
        }
        SiyahEkran.SetActive(true);
        yield return new WaitForSeconds(1.5F);
        KorkuKamera.gameObject.SetActive(false);
        Zombie.SetActive(false);
        transform.FindChild("Karakter").GetComponent<Animator>().Play("PlayerAyil");
        yield return new WaitForSeconds(0.2F);
        SiyahEkran.SetActive(false);
        Invoke("KontrolleriAc", 4.5F);
    }// kontrolleri bir süreliğine kapatır ve belirli süre sonunda tekrar açar metod
    /// <summary>
    /// Plays the wake-up animation with controls off for 8 seconds.
    /// </summary>
    public void Ayil()
    {
        KontrolleriKapat();
        transform.FindChild("Karakter").GetComponent<Animator>().Play("PlayerAyil");
        Invoke("KontrolleriAc", 8);
    }//animasyonun aktive olmasını sağlayan metod
    public void KontrolleriAc()
    {
        foreach (GameObject G in Kontroller)
            G.SetActive(true);
        Kontrol1.enabled = true;
        Kontrol2.enabled = true;
        Kontrol3.SetActive(true);
        // In the second stage the player Animator is switched off once control returns.
        if (Bolumum == Bolum.İkinci)
            transform.FindChild("Karakter").GetComponent<Animator>().enabled = false;
        KontrolDurumu = true;
    }

    /// <summary>
    /// Unlike the int overload, this leaves Kontrol3 on but hides Kontroller and sets KontrolDurumu
    /// false.
    /// </summary>
    public void KontrolleriKapat()
    {
        foreach (GameObject G in Kontroller)
            G.SetActive(false);
        Kontrol1.enabled = false;
        Kontrol2.enabled = false;
        KontrolDurumu = false;
    }

    /// <summary>
    /// The int argument only selects this overload, which toggles look and Kontrol3 without
    /// touching Kontroller or KontrolDurumu.
    /// </summary>
    public void KontrolleriKapat(int p)
    {
        Kontrol1.enabled = false;
        Kontrol2.enabled = false;
        Kontrol3.SetActive(false);
    }

    public void KontrolleriAc(int p)
    {
        Kontrol1.enabled = true;
        Kontrol2.enabled = true;
        Kontrol3.SetActive(true);
    }//kontrolleri açan metodlar
    /// <summary>
    /// Reads fixed indexes of Dil.Satirlar, so the table must be loaded with at least that many
    /// lines before Start.
    /// </summary>
    public void SetLang()
    {
        if (Bolumum == Bolum.Birinci)
        {
            UmutsuzlukTxt.text = Dil.Satirlar[33];
            ItemAddTxt.text = Dil.Satirlar[14];
            TxtOlumVideoBaslik.text = Dil.Satirlar[43];
            TxtOlumVideoAciklama.text = Dil.Satirlar[44];
            TxtOlumVideoNoAds.text = Dil.Satirlar[45];
            TxtOlumVideoInternet.text = Dil.Satirlar[46];
            TxtOlumVideoBtn.text = Dil.Satirlar[38];
            TxtPilVideoBaslik.text = Dil.Satirlar[47];
            TxtPilVideoAciklama.text = Dil.Satirlar[48];
            TxtPilVideoNoads.text = Dil.Satirlar[49];
            TxtPilVideoInternet.text = Dil.Satirlar[46];
            TxtPilVideoBtn.text = Dil.Satirlar[38];
            TxtEnvanterBtnUse.text = Dil.Satirlar[50];
            TxtOlum.GetComponent<Text>().text = Dil.Satirlar[64];
        }
        LoadingTxt.text = Dil.Satirlar[34];
        ETxt.text = Dil.Satirlar[63];
    }
    public void UmutsuzlukSayac()
    {
        // In the first stage despair rises by one per 7-second tick, so from 0 with no other
        // changes it reaches 100 after 700 seconds. The second stage instead autosaves every 10
        // seconds.
        if (Bolumum == Bolum.Birinci)
        {
            Umutsuzluk++;
            if (Umutsuzluk > 0)
                Invoke("UmutsuzlukSayac", 7);
        }
        else
        {
            SaveGame();
            Invoke("UmutsuzlukSayac", 10);
        }
    }

    public void Sound(string pStr)
    {
        // Finds the object named Sound on every call; "Olum" and "Ölüm" play the same source, and
        // unknown names play nothing.
        switch (pStr)
        {
            case "Olum":
            case "Ölüm":
                GameObject.Find("Sound").transform.FindChild("Olum").GetComponent<AudioSource>().Play();
                break;
            case "Silah":
                GameObject.Find("Sound").transform.FindChild("Silah").GetComponent<AudioSource>().Play();
                break;
            case "Item":
                GameObject.Find("Sound").transform.FindChild("Item").GetComponent<AudioSource>().Play();
                break;
            case "Klavye":
                GameObject.Find("Sound").transform.FindChild("Klavye").GetComponent<AudioSource>().Play();
                break;
            case "Nefes":
                GameObject.Find("Sound").transform.FindChild("Nefes").GetComponent<AudioSource>().Play();
                break;
            case "Harp":
                GameObject.Find("Sound").transform.FindChild("Harp").GetComponent<AudioSource>().Play();
                break;
        }
    }

    public void GameOver()
    {
        if (Bolumum == Bolum.Birinci)//main menu scene her oyundan dönüldüğünde karakter yok edilmediği için eski ve boş save datasını okuyup olum ekranında kaydedilen bir maktup yoktur hatası almıyor bu koşuluan girerse bu hata düzlemiş oluyor
        {
            OlumCanvas.SetActive(true);
        }
        // Clears all three save keys so the next run starts fresh.
        PlayerPrefs.DeleteKey("SaveData");
        PlayerPrefs.DeleteKey("EnvanterSaveData");
        PlayerPrefs.DeleteKey("GorevlerSaveData");
        Application.LoadLevel("Main Menu");
    }
    public void YuruAnim(bool pBoo)
    {
        // The animator is re-enabled each time, because KontrolleriAc disables it in the second
        // stage.
        transform.FindChild("Karakter").GetComponent<Animator>().enabled = true;
        transform.FindChild("Karakter").GetComponent<Animator>().SetBool("Yuru", pBoo);
        Yuruyor = pBoo;
    }
    public void Bitis()
    {
        // Setting OyunBitti starts the credits in Update; the end camera replaces the player
        // camera.
        QualitySettings.SetQualityLevel(0, true);
        SiyahEkran.GetComponent<Animator>().Play("Git");
        OyunSonu.SetActive(true);
        SonKamera.SetActive(true);
        Kamera.gameObject.SetActive(false);
        OyunBitti = true;
        Steamworks.SteamUserStats.SetAchievement("finish_game");
        Mirror.GetComponent<MirrorReflection>().enabled = false;
    }
    public void SaveGame()
    {

        // Lists every object still tagged Gorev, then battery, pictures, despair, stage and
        // position. For example: "/PilGorev/Ayna|120.5$3$20$Birinci#1.2!0.5!-3".
        string Save = string.Empty;
        GameObject[] GArray = GameObject.FindGameObjectsWithTag("Gorev");
        foreach (GameObject G in GArray)
        {
            Save += "/" + G.name;
        }
        Save += "|" + pilOmru + "$" + resim + "$" + umutsuzluk + "$" + Bolumum.ToString() + "#" + transform.position.x + "!" + transform.position.y + "!" + transform.position.z;
        PlayerPrefs.SetString("SaveData", Save);
        if (Bolumum == Bolum.Birinci)
            EnvanterSave();
    }//kaydet metodu
    /// <summary>
    /// Expects the format written by SaveGame. Battery, pictures, inventory and despair are
    /// restored only in the first stage, while position is restored in both stages.
    /// </summary>
    public void LoadGame()
    {
        string Save = PlayerPrefs.GetString("SaveData");
        GameObject[] GArray = GameObject.FindGameObjectsWithTag("Gorev");

        // The saved list starts with "/", so index 0 is empty and the match loop starts at 1.
        string[] sItemList = Save.Split('|')[0].Split('/');
        string[] sValueList = Save.Split('|')[1].Split('$');
        string[] POS = sValueList[3].Split('#')[1].Split('!');
        if (Bolumum == Bolum.Birinci)
        {
            // With unlimited battery the stored value is ignored and the battery is set to 5.
            PilOmru = SinirsizPil ? 5 : float.Parse(sValueList[0]);
            Resim = int.Parse(sValueList[1]);
            // The inventory is loaded first, since assigning Umutsuzluk can itself call SaveGame
            // (when the value changes and is below 95), which writes the inventory. That happens
            // before the tagged objects are pruned, so SaveData is rewritten from the current scene
            // first.
            EnvanterLoad();
            Umutsuzluk = int.Parse(sValueList[2]);
        }
        transform.position = new Vector3(float.Parse(POS[0]), float.Parse(POS[1]), float.Parse(POS[2]));

        // Any tagged object missing from the saved list is destroyed, which removes what was
        // already picked up or untagged.
        foreach (GameObject G in GArray)
        {
            bool D = true;
            for (int i = 1; i < sItemList.Length; i++)
                if (sItemList[i] == G.name)
                    D = false;
            if (D)
                Destroy(G);
        }
    }//yükle metodu
    public void EnvanterSave()
    {
        // An empty inventory is written too, so used-up items do not come back on load.
        {
            string str = string.Empty;
            foreach (string pStr in Items)
            {
                Debug.Log(pStr);//item
                // Each item is followed by "|", for example "Kitap|Pil|".
                str += pStr != string.Empty ? pStr + "|" : string.Empty;
            }
            Debug.Log(str);
            PlayerPrefs.SetString("EnvanterSaveData", str);
        }
    }// Envanteri kaydeden metod
    public void EnvanterLoad()
    {
        Debug.Log("Envanter Load");
        Debug.Log(PlayerPrefs.GetString("EnvanterSaveData"));
        string Save = PlayerPrefs.GetString("EnvanterSaveData");
        string[] sItemList = Save.Split('|');
        foreach (string G in sItemList)
        {
            // Empty and newline entries are skipped, and names already in Items are not added
            // again.
            if (G != "\n" && G != string.Empty && !Items.Contains(G))
                Items.Add(G);
            Debug.Log(G);
            Debug.Log(Items.Count);
        }
        if (Items.Count > 0)
            BtnEnvanter.gameObject.SetActive(true);
        else
            BtnEnvanter.gameObject.SetActive(false);
        GorevLoad();
    } //envanteri açan metod
    /// <summary>
    /// GorevlerSaveData is "tasks$elevator$code1$code2". Splitting an empty string yields one
    /// element, so the Save != empty check is what guards the flag reads. Each listed task is
    /// replayed with GorevBasarili(false): its item is removed and the task is re-appended to
    /// TamamlananGorevler, which rewrites the save. SandikKey and DisKapiKey entries are not
    /// replayed, and PC0 and PC1 set Durum before completing.
    /// </summary>
    public void GorevLoad() { Debug.Log(PlayerPrefs.GetString("GorevlerSaveData")); string Save = PlayerPrefs.GetString("GorevlerSaveData"); string[] sItemList = Save.Split('$'); string[] Gorevler = sItemList[0].Split('|'); if (Save != string.Empty && sItemList.Length > 0) { AsansorKapisi.GetComponent<Gorev>().AsansorDurumu = sItemList[1] != "False"; SayiTxt.gameObject.SetActive(sItemList[2] != "False"); SayiTxt2.gameObject.SetActive(sItemList[3] != "False"); } Debug.Log(Save); foreach (string G in Gorevler) { switch (G) { case "Kitap": Items.Remove("Kitap"); KapanacakObje = Envanter; ObjeKapat(); Kitaplik.GetComponent<Gorev>().GorevBasarili(false); TamamlananGorevler += "Kitap|"; break; case "Kart": Items.Remove("Kart"); KapanacakObje = Envanter; ObjeKapat(); AsansorKapisi.GetComponent<Gorev>().GorevBasarili(false); TamamlananGorevler += "Kart|"; break; case "Silah": break; case "Pil": Items.Remove("Pil"); KapanacakObje = Envanter; ObjeKapat(); Saat.GetComponent<Gorev>().GorevBasarili(false); TamamlananGorevler += "Pil|"; break; case "TuvaletKey": Items.Remove("TuvaletKey"); KapanacakObje = Envanter; ObjeKapat(); TuvaletKapisi.GetComponent<Gorev>().GorevBasarili(false); TamamlananGorevler += "TuvaletKey|"; break; case "MorgAnahtar": Items.Remove("MorgAnahtar"); KapanacakObje = Envanter; ObjeKapat(); MorgBolmesi.GetComponent<Gorev>().GorevBasarili(false); TamamlananGorevler += "MorgAnahtar|"; break; case "Kat2Oda1Key": Items.Remove("Kat2Oda1Key"); KapanacakObje = Envanter; ObjeKapat(); Kat2Oda1Kapi.GetComponent<Gorev>().GorevBasarili(false); TamamlananGorevler += "Kat2Oda1Key|"; break; case "PC0": PCGorev.GetComponent<Gorev>().Durum = 0; PCGorev.GetComponent<Gorev>().GorevBasarili(false); TamamlananGorevler += "PC0|"; break; case "PC1": PCGorev.GetComponent<Gorev>().Durum = 1; PCGorev.GetComponent<Gorev>().GorevBasarili(false); TamamlananGorevler += "PC1|"; break; } } }//görevleri açan metod
    public void NefesAl()
    {
        Sound("Nefes");
        // Reschedules itself every 60 to 199 seconds for as long as the component runs.
        Invoke("NefesAl", UnityEngine.Random.Range(60, 200));
    }

    public void IlacKullan()
    {
        // Resets despair to 0 and spends one dose; at zero doses the Ilac setter removes "Ilac"
        // from Items.
        if (Ilac > 0)
        {
            Umutsuzluk = 0;
            Ilac--;
        }
    }//ilacı kullanmak için gerekli metod

    IEnumerator Sahne2Yukle() // sahne değişeceği zamansahne değişmeden önce küçük kod parçalarına ihtiyacımız olursa onları çalıştırmamızı sağlıyor
    {
        AsyncOperation async =
        Application.LoadLevelAsync("GameScene 2 Level");
        // The coroutine resumes only once the scene load has finished.
        yield return async;
        Debug.Log("Loading complete");
    }

    public void BtnVisible() {
    Cursor.visible = false;
}
}
