/*
 * Enumerations shared by the game; MainMenu matches Bolum names against saved text.
 */
using UnityEngine;
public enum Gorevim{
    Kitaplik,
    Saat,
    Asansor,
    Tuvalet,
    Morg,
    Pc,
    Kat2Oda1
}
public enum Cinsiyet
{
    Erkek,
    Kadin
}
public enum Durum
{
    Ceset,
    Anahtar
}
public enum Bolum
{
    Birinci,
    İkinci
}
