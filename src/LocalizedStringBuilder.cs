/*
 * Supplies the game's UI texts; WinTheRace returns a fixed English string.
 */
using UnityEngine;

// The game's texts.
public class LocalizedStringBuilder : MonoBehaviour
{
    public string WinTheRace()
    {
        return "Win the race";
    }
}
