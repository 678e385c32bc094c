/*
 * Keeps a graphics quality level from 0 to 5 in PlayerPrefs and applies it through
 * QualitySettings, can show a smoothed frame time, and stores mouse sensitivity. Start restores
 * the saved level once the "ilkdegil" flag exists, which every level change sets; otherwise it
 * starts at 2. The step buttons move one level at a time within 0 to 5.
 */
using UnityEngine;
using UnityEngine.UI;

public class Option : MonoBehaviour {

    private int grafikSeviye = 5;
    public Text FPSTxt;
    public Text GTxt;
    float deltaTime;
    public bool FPSShow;
    public int GrafikSeviye
    {
        get { return grafikSeviye; }
        set
        {
            // Saves the level and relabels only when FPSShow is on and GTxt is assigned. It then
            // marks that a level was chosen and applies it with expensive changes included.
            grafikSeviye = value;
            PlayerPrefs.SetInt("GrafikSeviye", value);
            if (FPSShow && GTxt!=null)
            {
                switch (GrafikSeviye)
                {

                    case 0:
                        GTxt.text = "VERY LOW";
                        break;
                    case 1:
                        GTxt.text = "LOW";
                        break;
                    case 2:
                        GTxt.text = "MEDIUM";
                        break;
                    case 3:
                        GTxt.text = "GOOD";
                        break;
                    case 4:
                        GTxt.text = "BEAUTIFUL";
                        break;
                    case 5:
                        GTxt.text = "FANTASTIC";
                        break;
                    default:
                        break;
                }
            }
           
            PlayerPrefs.SetInt("ilkdegil", 1);
            QualitySettings.SetQualityLevel(GrafikSeviye, true);
        }
    }
    void Awake()
    {
        
    }
	void Start () {
        if (PlayerPrefs.GetInt("ilkdegil") == 1)
        {
            GrafikSeviye = PlayerPrefs.GetInt("GrafikSeviye");
        }
        else
        {
            GrafikSeviye = 2;
        }

        if(Application.loadedLevelName=="Options")
        {
            GameObject.Find("Canvas").transform.FindChild("Slider").GetComponent<Slider>().value = MouseHassasiyet;
            GameObject.Find("Canvas").transform.FindChild("TxtMouse").GetComponent<Text>().text = Dil.Satirlar[65];
        }
	}
	
	void Update () {
        if(FPSShow)
        {
            // Smooths frame time by moving 10% toward each new frame, so from 0.020 s, a 0.010 s
            // frame gives 0.019 s.
            deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
            FPSTxt.text = "FPS : " + string.Format("{0:0.0} ms ({1:0.} fps)", deltaTime * 1000.0f, 1.0f / deltaTime);
        }
        
	}
    public void GrafikAzalt()
    {
        if(GrafikSeviye>0)
        {
            GrafikSeviye--;

        }
    }
    public void GrafikArt()
    {
        if(GrafikSeviye<5)
        {
            GrafikSeviye++;

        }
    }
    public void OptionsQuit()
    {
        Application.LoadLevel("Main Menu");
    }
    //Mouse Hassasiyeti
    public float MouseHassasiyet
    {
        // A positive stored value is returned as is. A value of 0, which is also what a missing
        // key reads as, gives 0.01, and a negative value gives 1.
        get { if (PlayerPrefs.GetFloat("MouseHassasiyet") > 0) { return PlayerPrefs.GetFloat("MouseHassasiyet"); } else { if (PlayerPrefs.GetFloat("MouseHassasiyet") == 0) { return 0.01f; } else return 1f; } }
        set { PlayerPrefs.SetFloat("MouseHassasiyet", value); }
    }
}
