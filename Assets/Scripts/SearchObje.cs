/*
 * Value type holding a string Ad and two int fields, Omur and TaramaSuresi.
 */
using UnityEngine;
public struct SearchObje
{
    public string Ad;
    public int Omur;
    public int TaramaSuresi;
}
