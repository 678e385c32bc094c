using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The host's part: registers the scenes, starts at the splash scene and runs one typed command a line.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Sahneler.Ekle();
        SceneManager.LoadScene(Sahneler.Acilis);
        Engine.Frame();
        string satir;
        while (Application.isPlaying && (satir = System.Console.ReadLine()) != null)
            Komutlar.Calistir(satir);
    }
}
