/*
 * Chooses ENG or TUR from the system language and loads the matching text asset into Satirlar, one
 * entry per line.
 */
using UnityEngine;
using System.Text;

public class Dil : MonoBehaviour
{

    public static string Lang = string.Empty;
    public static string[] Satirlar;

    void Start()
    {

    }

    void Update()
    {

    }

    public static void ReadLangFile()
    {
        TextAsset LangFile;
        string FileText = string.Empty;

        // Every system language other than Turkish falls back to ENG.
        if (Application.systemLanguage.ToString() == "English")
            Lang = "ENG";
        else if (Application.systemLanguage.ToString() == "Turkish")
            Lang = "TUR";
        else
            Lang = "ENG";

        // Loads Lang/ENG or Lang/TUR from a Resources folder.
        LangFile = (TextAsset)Resources.Load("Lang/" + Lang, typeof(TextAsset));
        FileText = Encoding.UTF8.GetString(LangFile.bytes);
        Satirlar = FileText.Split('\n');
    }
}
