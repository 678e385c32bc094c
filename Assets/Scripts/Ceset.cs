/*
 * Activates a child object chosen by Cinsiyet and answers Tara calls with a SearchObje result.
 * Setting TaramaDurumum to true turns off the Light and schedules TaramaSifirla, which sets it
 * back to false later unless Durum is Anahtar. Setting it to false turns the light back on. Tara
 * returns "Anahtar" once the object is scanned, AnahtarDahil is set, or Durum is Anahtar, and
 * otherwise decides by a random roll.
 */
using UnityEngine;

public class Ceset : MonoBehaviour {

    public GameObject Light;
    public GameObject Zombi;
    public bool Trap;
    public Cinsiyet Cinsiyet;
    public Durum Durum;

    private bool AnahtarDahil;
    private bool TaramaDurumu;

    void Start()
    {
        // If Cinsiyet is neither Erkek nor Kadin, no child is activated.
        if (Cinsiyet == Cinsiyet.Erkek)
            this.transform.FindChild("Erkek").gameObject.SetActive(true);
        else if (Cinsiyet == Cinsiyet.Kadin)
            this.transform.FindChild("Kadin").gameObject.SetActive(true);

        // This removes only this object's Animator, while TaramaDurumum drives the Animator on
        // Light.
        Destroy(this.GetComponent<Animator>());
    }

    public bool TaramaDurumum 
    {
        set 
        {
            TaramaDurumu = value;
            if (value)
            {
                // Trap objects reset after 30 seconds and others after 60; setting true again
                // before then queues another Invoke.
                if (Trap == true)
                    Invoke("TaramaSifirla", 30);
                else
                    Invoke("TaramaSifirla", 60);
                Light.GetComponent<Animator>().enabled = false;
                Light.GetComponent<Light>().intensity = 0;
            }
            else
            {
                Light.GetComponent<Animator>().enabled = true;
                Light.GetComponent<Light>().intensity = 6;
            }
        }
        get { return TaramaDurumu; }
    }

    public SearchObje Tara()
    {
        SearchObje ScObje = new SearchObje() { Ad = string.Empty, Omur = 0, TaramaSuresi = 0 };
        if (!TaramaDurumu && !AnahtarDahil && Durum != Durum.Anahtar)
        {
            // The integer Random.Range excludes 3, so "Pil" comes up two times in three.
            switch (Random.Range(0, 3))
            {
                case 0:
                case 1:
                    ScObje.Ad = "Pil";
                    ScObje.Omur = Random.Range(10, 40);
                    // Integer division maps an Omur of 10–39 to 1–3, e.g. 27 / 10 = 2.
                    ScObje.TaramaSuresi = ScObje.Omur / 10;
                    break;
                case 2:
                    ScObje.Ad = "Boş";
                    ScObje.Omur = 0;
                    ScObje.TaramaSuresi = 2;
                    break;
                default:
                    break;
            }
        }
        else
        {
            ScObje.Ad = "Anahtar";
            ScObje.Omur = 0;
            ScObje.TaramaSuresi = 4;
        }
        return ScObje;
    }

    private void TaramaSifirla() 
    {
        if (Durum != Durum.Anahtar)
            this.TaramaDurumum = false;
    }
}
