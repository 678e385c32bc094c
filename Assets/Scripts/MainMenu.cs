/*
 * Runs the main menu. Awake loads the language file and fills every label from Dil.Satirlar. Start
 * enables Continue only when a save exists and starts a repeating electric sound. Money lives in
 * the PlayerPrefs key "Para" through Dolarim, which the shop buttons read and reduce. Scene
 * buttons show LoadingBar and start an async load coroutine, and Continue picks the scene from the
 * chapter stored inside the SaveData string. The credits panel scrolls by shrinking its layout
 * group's top padding each frame until it closes itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour {

    public GameObject[] Arayuz;
    public GameObject[] ArayuzBg;
    public GameObject[] ButonTxtler;
    public GameObject CreditsPanel;
    public GameObject TebriklerPopUp;
    public GameObject LoadingBar;
    public GameObject TutorialGrup;
    public GameObject ImgGrup;
    public GameObject BtnGrup;

    public Text TxtContinue;
    public Text TxtNewGame;
    public Text TxtMarket;
    public Text TxtOptions;
    public Text TxtCredits;
    public Text TxtExit;
    public Text TxtRadarBaslik;
    public Text TxtRadarAciklama;
    public Text TxtIlacBaslik;
    public Text TxtIlacAciklama;
    public Text TxtPilBaslik;
    public Text TxtPilAciklama;
    public Text TxtPara;
    public Text TxtNoAdsBaslik;
    public Text TxtNoAdsAciklama;
    public Text TxtGiftGrupBaslik;
    public Text TxtGiftGrupAciklama;
    public Text TxtGiftGrupBtnIzle;
    public Text TxtTebriklerGrupBaslik;
    public Text TxtTebriklerGrupAciklama;
    public Text TxtTebriklerBtnTamam;
    public Text TxtGiftNoadsAciklama;
    public Text LoadingTxt;
    public Text TxtTutorialBaslik;
    public Text TxtTutorialTxt1;
    public Text TxtTutorialTxt2;
    public Text TxtTutorialTxt3;
    public Text TxtTutorialTxt4;
    public Text TxtTutorialTxt5;
    public Text TxtTutorialTxt6;
    public Text TxtTutorialTxt7;
    public Text TxtTutorialTxt8;
    public Text TxtTutorialTxt9;
    public Text TxtTutorialTxt10;
    public Text TxtTutorialTxt11;
    public Text BaslikTxt;

    public VerticalLayoutGroup CreditsGrup;

    public Button ContinueGame;
    public float PilUcreti = 10;
    public float RadarUcreti = 2.5f;
    public float IlacUcreti = 1;

    bool credits;
    public static int Ekran = -1;

    /// <summary>
    /// The getter returns 0 when "Para" was never saved. The setter cuts the value to two decimals
    /// through its string form, so 7.456 becomes "7" + "." + "45", giving 7.45. It then saves the
    /// value and refreshes TxtPara.
    /// </summary>
    public float Dolarim
    {
        get { return PlayerPrefs.GetFloat("Para"); }
        set
        {
            if (value.ToString().Contains(".") && value.ToString().Split('.')[1].Length>2)
            {
                value = float.Parse(value.ToString().Split('.')[0] + "." + value.ToString().Split('.')[1].Substring(0, 2));
            }
            PlayerPrefs.SetFloat("Para", value);
            TxtPara.text = Dil.Satirlar[28]+" "+value+"$";
        }
    }

    /// <summary>
    /// Turning credits off resets the top padding to 820, so the next opening scrolls from the
    /// start again.
    /// </summary>
    bool Credits
    {
        get { return credits; }
        set
        {
            credits = value;
            if (value)
            {
                CreditsPanel.SetActive(true);
            }
            else
            {
                CreditsGrup.padding.top = 820;
                CreditsPanel.SetActive(false);
            }
        }
    }
    void Awake()
    {
        // The language file must be read before SetLang, which indexes Dil.Satirlar directly.
        Dil.ReadLangFile();
        SetLang();
        Cursor.visible = true;
    }
    void Start()
    {
        // -1 is SleepTimeout.NeverSleep, which keeps the screen from dimming while the menu is
        // open.
        Screen.sleepTimeout = -1;
       

        ElektrikSesi();

        if (PlayerPrefs.HasKey("SaveData"))
        {
            ContinueGame.interactable = true;
        }
        else
        {
            ContinueGame.interactable = false;
        }

    }
    void Update()
    {
        // Padding drops by 2 each frame, and toggling the group off and on forces a layout rebuild
        // so the change shows. Starting from 820, it passes -1800 after 1311 frames, and then the
        // credits close themselves.
        if (Credits)
        {
            CreditsGrup.padding.top -= 2;
            CreditsGrup.gameObject.SetActive(false);
            CreditsGrup.gameObject.SetActive(true);
            if (CreditsGrup.padding.top < -1800)
            {
                BtnCreditsClose();
            }
        }
    }
    /// <summary>
    /// Plays the Elektrik source under the Sound object and schedules itself again in 5 seconds.
    /// After one call from Start, it repeats for as long as this component lives.
    /// </summary>
    void ElektrikSesi()
    { 
        GameObject.Find("Sound").transform.FindChild("Elektrik").GetComponent<AudioSource>().Play();
        Invoke("ElektrikSesi", 5);
    }
    public void SetLang()
    {

        TxtContinue.text = Dil.Satirlar[16];
        TxtNewGame.text = Dil.Satirlar[17];
        TxtMarket.text = Dil.Satirlar[18];
        TxtOptions.text = Dil.Satirlar[19];
        TxtCredits.text = Dil.Satirlar[20];
        TxtExit.text = Dil.Satirlar[21];
        TxtRadarBaslik.text = Dil.Satirlar[22];
        TxtRadarAciklama.text = Dil.Satirlar[23];
        TxtPilBaslik.text = Dil.Satirlar[24];
        TxtPilAciklama.text = Dil.Satirlar[25];
        TxtIlacBaslik.text = Dil.Satirlar[26];
        TxtIlacAciklama.text = Dil.Satirlar[27];
        TxtPara.text = Dil.Satirlar[28] + " " + Dolarim + "$";
        TxtNoAdsBaslik.text = Dil.Satirlar[30];
        TxtNoAdsAciklama.text = Dil.Satirlar[31];
        foreach (var item in ButonTxtler)
        {
            item.GetComponent<Text>().text = Dil.Satirlar[32];
        }
        TxtGiftGrupBaslik.text = Dil.Satirlar[35];
        TxtGiftGrupAciklama.text = Dil.Satirlar[36] + "\n" + Dil.Satirlar[37];
        TxtGiftGrupBtnIzle.text = Dil.Satirlar[38];
        TxtTebriklerGrupBaslik.text = Dil.Satirlar[39];
        TxtTebriklerGrupAciklama.text = Dil.Satirlar[40] + "\n" + Dil.Satirlar[41];
        TxtTebriklerBtnTamam.text = Dil.Satirlar[14].ToUpper();
        TxtGiftNoadsAciklama.text = Dil.Satirlar[42];

        LoadingTxt.text = Dil.Satirlar[34];

        //Tutorial
        TxtTutorialBaslik.text = Dil.Satirlar[52];
        TxtTutorialTxt1.text = Dil.Satirlar[53];
        TxtTutorialTxt2.text = Dil.Satirlar[54];
        TxtTutorialTxt3.text = Dil.Satirlar[55];
        TxtTutorialTxt4.text = Dil.Satirlar[56];
        TxtTutorialTxt5.text = Dil.Satirlar[57];
        TxtTutorialTxt6.text = Dil.Satirlar[53];
        TxtTutorialTxt7.text = Dil.Satirlar[54];
        TxtTutorialTxt8.text = Dil.Satirlar[55];
        TxtTutorialTxt9.text = Dil.Satirlar[58];
        TxtTutorialTxt10.text = Dil.Satirlar[59];
        TxtTutorialTxt11.text = Dil.Satirlar[60];


        BaslikTxt.text = Dil.Satirlar[62];

        GameObject.Find("Canvas").transform.FindChild("TxtBug").GetComponent<Text>().text = Dil.Satirlar[66];
    }
    public void ObjeAc(GameObject pObj)
    {
        pObj.SetActive(true);
    }
    public void ObjeKapat(GameObject pObj)
    {
        pObj.SetActive(false);
    }
    public void BtnNewGame()
    {
        // Works in two presses. While the tutorial is hidden, a press shows it and hides the image
        // and button groups. Once it is visible, the next press deletes the three save keys and
        // loads the intro scene.
        if (!TutorialGrup.gameObject.active)
        {
            TutorialGrup.SetActive(true);
            ImgGrup.SetActive(false);
            BtnGrup.SetActive(false);
        }
        else
        {
           Debug.Log("btn new");
            PlayerPrefs.DeleteKey("SaveData");
            PlayerPrefs.DeleteKey("EnvanterSaveData");
            PlayerPrefs.DeleteKey("GorevlerSaveData");
            Debug.Log(PlayerPrefs.HasKey("SaveData"));
            
            LoadingBar.SetActive(true);
            StartCoroutine(Sahne1Yukle());
        }
    }
    public void BtnCredits()
    {
        foreach (var item in Arayuz)
        {
            item.SetActive(false);
        }
        Credits = true;
    }
    public void BtnCreditsClose()
    {
        foreach (var item in Arayuz)
        {
            item.SetActive(true);
        }
        foreach (var item in ArayuzBg)
        {
            item.SetActive(false);
        }
        Credits = false;
    }
    public void BtnOptions()
    {
        LoadingBar.SetActive(true);
        StartCoroutine(Sahne4Yukle());
    }
    public void BtnExit()
    {
        Application.Quit();
    }
    /// <summary>
    /// The chapter is found after the first '|', in the fourth '$'-separated field, up to the first
    /// '#'. For example, "a|w$x$y$İkinci#z" yields "İkinci" and loads GameScene 2 Level. If the
    /// chapter matches neither Bolum name, nothing loads. Without a save, this falls back to
    /// BtnNewGame, so the tutorial shows first.
    /// </summary>
    public void BtnContinueGame()
    {
        if (PlayerPrefs.HasKey("SaveData"))
        {
            if (PlayerPrefs.GetString("SaveData").Split('|')[1].Split('$')[3].Split('#')[0] == Bolum.Birinci.ToString())
            {
                LoadingBar.SetActive(true);
                StartCoroutine(Sahne2Yukle());
            }
            else if (PlayerPrefs.GetString("SaveData").Split('|')[1].Split('$')[3].Split('#')[0] == Bolum.İkinci.ToString())
            {
                LoadingBar.SetActive(true);
                StartCoroutine(Sahne3Yukle());
            }
        }
        else
        {
            BtnNewGame();
        }
    }
    /// <summary>
    /// Buys only when money covers PilUcreti and no battery is held, meaning the count is at most 0
    /// or the key is absent. The count is set to 1 rather than incremented, so only one is held at
    /// a time.
    /// </summary>
    public void BtnPil()
    {
        if (Dolarim>=PilUcreti)
        {
            if (PlayerPrefs.GetInt("Pil") <= 0 || !PlayerPrefs.HasKey("Pil"))
            {
                PlayerPrefs.SetInt("Pil", 1);
                Dolarim -= PilUcreti;
            }
        }
    }
    /// <summary>
    /// GetInt gives 0 for a missing key, so the first purchase stores 1.
    /// </summary>
    public void BtnIlac()
    {
        if (Dolarim >= IlacUcreti)
        {
            PlayerPrefs.SetInt("IlacCount", PlayerPrefs.GetInt("IlacCount") + 1);
            Dolarim -= IlacUcreti;
        }
    }
    /// <summary>
    /// Follows the same flow as BtnIlac using RadarUcreti; with the defaults, 5.00 money buys two
    /// radars and leaves 0.
    /// </summary>
    public void BtnRadar()
    {
        if (Dolarim >= RadarUcreti)
        {
            PlayerPrefs.SetInt("RadarCount", PlayerPrefs.GetInt("RadarCount") + 1);
            Dolarim -= RadarUcreti;
        }
    }

    IEnumerator Sahne1Yukle()
    {
        // This scene name must match a scene in the build settings.
        AsyncOperation async = Application.LoadLevelAsync("GameScene Intro");

        yield return async;
        // After the intro load completes, this loop only keeps the coroutine waiting in one-second
        // steps.
        while (true)
        {
            yield return new WaitForSeconds(1f);
        }
    }
    IEnumerator Sahne2Yukle()
    {
        AsyncOperation async = Application.LoadLevelAsync("GameScene 1 Level");

        yield return async;
        Debug.Log("Loading complete");
    }
    IEnumerator Sahne3Yukle()
    {
        AsyncOperation async = Application.LoadLevelAsync("GameScene 2 Level");

        yield return async;
        Debug.Log("Loading complete");

    }
    IEnumerator Sahne4Yukle()
    {
        AsyncOperation async = Application.LoadLevelAsync("Options");

        yield return async;
        Debug.Log("Loading complete");
    }
}
