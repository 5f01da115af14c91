/*
 * Static settings that other code reads directly: the menus' red and green colours and the
 * multiplayer race's distance.
 */
using UnityEngine;

// The game's fixed settings.
public static class Config
{
    public static class Menu
    {
        /// <summary>
        /// Program compares the time label's colour against this red.
        /// </summary>
        static public Color RedColor = new Color(1f, 0.2f, 0.2f);
        static public Color GreenColor = new Color(0.2f, 1f, 0.2f);
    }

    public static class Game
    {
        public static class Multiplayer
        {
            static public float RaceDistance = 2000f;
        }
    }
}
