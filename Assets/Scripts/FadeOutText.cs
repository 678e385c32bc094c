/*
 * Lowers the Text's alpha by half per second, so opaque text is gone in about two seconds, then
 * destroys the object.
 */
using UnityEngine;
using UnityEngine.UI;

public class FadeOutText : MonoBehaviour 
{
    
    private Text Txt;
    private Color Renk;

    void Start()
    {
        Txt = GetComponent<Text>();
    }

    void Update()
    {
        Txt.color = new Color(Txt.color.r, Txt.color.g, Txt.color.b, Txt.color.a - (Time.deltaTime / 2));
        if (Txt.color.a <= 0)
            Destroy(this.gameObject);
    }
}
