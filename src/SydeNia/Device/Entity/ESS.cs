/*
 * Static holder of game-wide enums, the current game mode, the tutorial flags and one shared
 * random generator. Because every member is static, all callers read and write the same values.
 */
using System;
using BriveVia.Engine.Entity;
using UnityEngine;
using UH = BriveVia.Device.Constant.UH;
using WESS = BriveVia.Engine.Constant.WESS;
using DWESS = SydeNia.Engine.Constant.DWESS;

namespace SydeNia.Device.Entity
{
    public static class ESS
    {
        public enum SettingsCalledBy
        {
            Menu,
            GameMenu
        }

        /// <summary>
        /// The current mode of the game
        /// </summary>
        public static Mode CurrentMode = Mode.MainMenu;

        public enum Mode
        {
            None,
            MainMenu,
            Colors,
            MapTypes, 
            AdShowing,
            ComputerLevel,
            Settings,
            Multiplayer,
            Title,
            TerrainPlacement,
            UnitPlacement,
            Game,
            EndOfGame,
            ComputerPersonality,
            Credits,
            GameMenu,
            Help,
            WWWMapSelectWait,
            VictoryType
        }

        public enum HUD
        {
            MainMenu,
            MapType,
            ComputerLevel,
            Settings,
            Multiplayer,
            ComputerPersonality,
            VictoryType,
            GameOver,
            Credits,
            CreditsCancel,
            GameMenu,
            Help,
            Tutorial,
            TerrainSelect,
            DuringGame,
            TerrainDetails,
            UnitAbilities,
            Color,
            DragonColor,
        }

        public enum Camera
        {
            Area1,
            Area2,
            Settings
        }

        public static bool TutorialOn = false;
        public static int TutorialTurnsTaken = 0;

        /// <summary>
        /// A single generator shared by every caller, seeded once when the class initializes.
        /// </summary>
        public static System.Random Rand = new System.Random();

        public static int RandBetweenInclusive(int min, int max)
        {
            // Random.Next excludes its upper bound, so max + 1 makes max reachable. For example,
            // (1, 6) calls Next(1, 7), which yields 1 to 6. A max of int.MaxValue wraps to
            // int.MinValue, and Next then throws ArgumentOutOfRangeException, as it does whenever
            // min exceeds max.
            return Rand.Next(min, max + 1);
        }

        public enum Direction
        {
            N,
            S,
            E,
            W,
            NE,
            NW,
            SE,
            SW
        }
    }
}
