/*
 * Carries out the effect of a finished task chosen by the Gorevim value: GorevBasarili opens doors
 * or rooms and shows or hides objects, and when its flag is true it also plays a short cutscene
 * through Kamera. During a cutscene the player model and canvas are hidden, and delayed Invoke
 * calls by method name later restore them and close the camera. AcilacakObje and KapatilacakObje
 * pass the target object from GorevBasarili to the delayed ObjeAc and ObjeKapat calls.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Gorev : MonoBehaviour {

    public Gorevim Gorevim;
    public GameObject Kamera;
    public GameObject KilitKitap;
    public GameObject UstKatHastaOdaKapi;
    public GameObject UstKatSonOda;
    public GameObject AsansorKapi;
    public GameObject TuvaletKapi;
    public GameObject MorgBolme;
    public GameObject Sandik;
    public GameObject Karakter;
    public GameObject Kanvas;
    public GameObject UstKat2nciOda;
    public GameObject IlkKat1nciOda;
    public GameObject Kat2Oda1Kapi;
    public GameObject FlashBackZombie;
    public GameObject AsansorKabini;
    /// <summary>
    /// Step counter read only by the Pc task: 0 runs its first stage, 1 its second, and any other
    /// value makes that task do nothing.
    /// </summary>
    public int Durum;
    public bool Tamamlandi;
    GameObject AcilacakObje;
    GameObject KapatilacakObje; 
    bool asansorDurumu;
    public bool NewGame=true;

	/// <summary>
	/// A value different from the stored one plays elevatorAnimation (true) or
	/// elevatorAnimationters (false) and mirrors it in the Animator's Asagida bool; setting the
	/// same value again only stores it, so the clip is not restarted.
	/// </summary>
	public bool AsansorDurumu
	{
		get
        {
            return asansorDurumu;
        }
        set
        {
            if (value != asansorDurumu)//Eğer durum önceki halinden farklı ise
            {
                if (value == true)
                {
                    AsansorKabini.GetComponent<Animator>().Play("elevatorAnimation");
                    AsansorKabini.GetComponent<Animator>().SetBool("Asagida", true);
                }
                else
                {
                    AsansorKabini.GetComponent<Animator>().Play("elevatorAnimationters");
                    AsansorKabini.GetComponent<Animator>().SetBool("Asagida", false);
                }
               
            }
            asansorDurumu = value;//Değeri kaydet 
        }
	}

    /// <summary>
    /// Looks up the player and canvas by object name, replacing any Inspector values; if either is
    /// missing, .gameObject on the null result throws.
    /// </summary>
    void Awake() {
        Karakter = GameObject.Find("PLAYER").gameObject;
        Kanvas = GameObject.Find("Canvas").gameObject;
    }
   
    /// <summary>
    /// pBoo true plays the task with camera, sound and timed restore; false applies only the end
    /// state. The flag is kept in NewGame so the delayed ObjeAc can skip sounds.
    /// </summary>
    public void GorevBasarili(bool pBoo) {
        NewGame = pBoo;
        Debug.Log(Gorevim.ToString());
        switch (Gorevim)
        {
            case Gorevim.Kitaplik:
                if (pBoo == true){
                    Kamera.gameObject.SetActive(true);
                    KarakterGoruntuKapat();
                }
                // The locked book appears after 2 seconds, while the view is restored at 4
                // seconds, so the book shows during the cutscene.
                AcilacakObje = KilitKitap.gameObject;
                Invoke("ObjeAc", 2);

                UstKatHastaOdaKapi.SetActive(false);
                if (pBoo == true){
                    KapatilacakObje = Kamera.gameObject;
                    Invoke("KarakterGoruntuAc", 4);
                    Invoke("ObjeKapat", 4);
                }
                Tamamlandi = true;
                break;

			case Gorevim.Saat:
				if (pBoo == true){
					Kamera.gameObject.SetActive(true);
					KarakterGoruntuKapat();
					GameObject.Find("Sound").transform.FindChild("KapiAcil").GetComponent<AudioSource>().Play();
				}
				UstKatSonOda.GetComponent<Animator>().Play("UstKatSonOdaKapiAnim");
				if (pBoo == true){
					KapatilacakObje = Kamera.gameObject;
					Invoke("KarakterGoruntuAc", 3);
					Invoke("ObjeKapat", 3);
				}
				Tamamlandi = true;
				break;

			case Gorevim.Asansor:
				if (pBoo == true){
					Kamera.gameObject.SetActive(true);
					KarakterGoruntuKapat();
					// Without the flag only the deactivation below runs, so the door is left
					// hidden.
					AsansorKapi.SetActive(false);
					AsansorKapi.SetActive(true);
					AsansorKapi.GetComponent<Animator>().enabled = true;
					AsansorKapi.GetComponent<Animator>().Play("AsansorAcil");
				}
				else{
					AsansorKapi.SetActive(false);
				}
				if (pBoo == true){
					KapatilacakObje = Kamera.gameObject;
					Invoke("KarakterGoruntuAc", 3);
					Invoke("ObjeKapat", 3);
				}
				Tamamlandi = true;
				break;

			case Gorevim.Tuvalet:
				if (pBoo == true){
					Kamera.gameObject.SetActive(true);
					KarakterGoruntuKapat();
				}		
				TuvaletKapi.GetComponent<Animator>().Play("TuvaletKapiAcil");
				if (pBoo == true){
					GameObject.Find("Sound").transform.FindChild("KapiAcil").GetComponent<AudioSource>().Play();
					KapatilacakObje = Kamera.gameObject;
					Invoke("KarakterGoruntuAc", 3);
					Invoke("ObjeKapat", 3);
				}
				Tamamlandi = true;
				break;

			case Gorevim.Morg:
				if (pBoo == true){
					Kamera.gameObject.SetActive(true);
					KarakterGoruntuKapat();
				}
				MorgBolme.GetComponent<Animator>().Play("MorgBolmeAcil");
				// Holding Sandik or Tabanca hides the chest; only when neither is held and pBoo is
				// true are the camera closed and the view restored, after 2 seconds.
				if (Karakter.GetComponent<Karakter>().Items.Contains("Sandik") == true || Karakter.GetComponent<Karakter>().Items.Contains("Tabanca") == true) { //Elimizde Sandık veya Tabanca var ise 
					Sandik.gameObject.SetActive(false);
				}
				else if (pBoo == true){
					KapatilacakObje = Kamera;
					Invoke("ObjeKapat", 2);
					Invoke("KarakterGoruntuAc", 2);
				}
				Tamamlandi = true;
				break;

			case Gorevim.Pc:

				// The first call deactivates UstKat2nciOda and FlashBackZombie and moves Durum to
				// 1, so the next call runs the second stage.
				if (Durum == 0) {
					UstKat2nciOda.SetActive(false);
					if (pBoo == true) {
						GameObject.Find ("Sound").transform.FindChild ("KapiAcil").GetComponent<AudioSource> ().Play ();
					}
					Durum = 1;
					Tamamlandi = true;
					FlashBackZombie.gameObject.SetActive (false);           
				} else if (Durum == 1) {
					IlkKat1nciOda.SetActive(false);
					if (pBoo == true) {
						GameObject.Find ("Sound").transform.FindChild ("KapiAcil").GetComponent<AudioSource> ().Play ();
						KapatilacakObje=Kamera.gameObject;
					}
					transform.FindChild ("PCCanvas").gameObject.SetActive (false);
                    gameObject.tag="Untagged";
					Tamamlandi = true;
                    Invoke("ObjeKapat", 1f);
				}
				break;

			case Gorevim.Kat2Oda1:
                if (pBoo == true){
                    Kamera.gameObject.SetActive(true);
                    KarakterGoruntuKapat();
                    GameObject.Find("Sound").transform.FindChild("KapiAcil").GetComponent<AudioSource>().Play();
                }
                Kat2Oda1Kapi.GetComponent<Animator>().Play("Kat2Oda1Acil");
                if (pBoo == true)
                {
                    KapatilacakObje = Kamera.gameObject;
                    Invoke("KarakterGoruntuAc", 3);   
                }
                Tamamlandi = true;
                // Scheduled regardless of pBoo; with pBoo false this branch sets no
                // KapatilacakObje, and ObjeKapat does nothing when it is null.
                Invoke("ObjeKapat", 3);
                break;
        }
    }
    
    public void KarakterGoruntuKapat() {
        Karakter.transform.FindChild("Karakter").gameObject.SetActive(false);
        Kanvas.SetActive(false);
    }

    public void KarakterGoruntuAc() {
        Karakter.transform.FindChild("Karakter").gameObject.SetActive(true);
        Kanvas.SetActive(true);
    }

    /// <summary>
    /// Clearing AcilacakObje makes a repeated delayed call harmless; the Kitaplik sounds play only
    /// when the task ran with pBoo true.
    /// </summary>
    public void ObjeAc() {
		if (AcilacakObje != null) {
			AcilacakObje.gameObject.SetActive (true);
		}
        AcilacakObje = null;
		if (Gorevim == Gorevim.Kitaplik && NewGame == true) {//Kitaplık gorevinin sesi
            Debug.Log("Ses caldi");
            Debug.Log(NewGame.ToString());
			GameObject.Find ("Sound").transform.FindChild ("Item").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("Sound").transform.FindChild ("KapiAcil").GetComponent<AudioSource> ().Play ();
		} 
    }

    /// <summary>
    /// With nothing pending this does nothing, so player controls are handed back through
    /// KontrolleriAc only after an object was actually closed.
    /// </summary>
    public void ObjeKapat() {
		if (KapatilacakObje != null) {
			KapatilacakObje.gameObject.SetActive (false);
            if (KapatilacakObje.name == "SandikGorev") //Sandık Görevi
            {
                KapatilacakObje = Kamera.gameObject;
                Invoke("ObjeKapat", 1);
            }
			KapatilacakObje = null;
			Karakter.GetComponent<Karakter> ().KontrolleriAc ();
		} 
    }
}
