/*
 * Holds the fixed, ordered tutorial script as shared step objects and offers them as a lookup
 * keyed by step index. Each step is built once by a static field initializer. The
 * TutorialStepsByStep property assembles the dictionary lazily on first read. It uses
 * WESS.FreeVersion to choose between the two map-step variants and the two closing-step variants.
 * Callers read steps by integer key starting at 0. The dictionary and the step objects are shared
 * instances, so a change to either is seen by every later caller.
 */
using UH = BriveVia.Device.Constant.UH;
using System.Collections.Generic;
using SydeNia.Device.Entity;
using SydeNia.Engine.Constant;
using BriveVia.Engine.Entity;
using WESS = BriveVia.Engine.Constant.WESS;
using UnityEngine;

namespace SydeNia.Device.Data
{
    public static class TutorialSteps
    {
        /// <summary>
        /// Stays null until TutorialStepsByStep is first read, and is never reset after that. The
        /// free or paid choice made on that first read therefore holds for the rest of the run.
        /// </summary>
        static Dictionary<int, TutorialStep> _TutorialStepsByStep = null;

        /// <summary>
        /// Blank opening step with only ShowNext set. TextBoxLoc is the zero vector, the nullable
        /// circle fields stay null, TargetBlockID keeps its default of 0 and TargetButton stays
        /// null.
        /// </summary>
        public static readonly TutorialStep Step0 = new TutorialStep { Text = string.Empty, TextBoxLoc = new Vector3(), ShowNext = true };

        /// <summary>
        /// CircleLoc is set to the origin on purpose. Because the field is a Vector3?, this is a
        /// present value, unlike an omitted field, which stays null.
        /// </summary>
        public static readonly TutorialStep Step1 = new TutorialStep
        {
            Text = "Welcome to SydeNia! Ridire is Celtic for Knight. This game considers what Chess would be like if the ancients had access to bring their pieces to life! Imagine if they had tiny little Dragons and toy Knights that moved on their own.  \n\nFirst let's pick a level. Normal sounds good.",
            CircleLoc = new Vector3(0, 0, 0),
            CircleSize = new Vector3(2.9f, 0.8f, 0.2f),
            TextBoxLoc = new Vector3(138.7f, 134, 0),
            ShowCanvasCircle = true,
            TargetButton = "ComputerLevel2",
        };

        public static readonly TutorialStep Step2 = new TutorialStep
        {
            Text = "Now pick a color.\n\nRed looks like a good choice?",
            CircleLoc = new Vector3(-164, 116, 0),
            CircleSize = new Vector3(2, 2, 0.25f),
            TextBoxLoc = new Vector3(138.7f, 134, 0),
            TargetButton = "ColorRed",
            ShowCanvasCircle = true,
        };

        public static readonly TutorialStep Step3 = new TutorialStep
        {
            Text = "Next pick the type of Victory.\nRegicide's goal is to murder the Queen!\n" +
              "Capture Castle's goal is occupy the enemy's fortress!\n" +
              "Kill All Human's goal is to eliminate the enemy's army!\n" +
              "Dragoncide's goal is to decimate the SydeNia!\n\n" +
              "Let's go with Kill All Humans!",
            CircleLoc = new Vector3(0, -51, 0),
            CircleSize = new Vector3(4.15f, .98f, .25f),
            TextBoxLoc = new Vector3(138.7f, 134, 0),
            TargetButton = "VicKillAll",
            ShowCanvasCircle = true,
        };


        /// <summary>
        /// Step4p and Step4f differ only in Text. The getter places exactly one of them at key 4,
        /// so both share the same circle, text box and TargetButton values.
        /// </summary>
        public static readonly TutorialStep Step4p = new TutorialStep
        {
            Text = "Next pick the Map. There are 7 types of map. Since you were nice enough to purchase our game, you'll get access to all the maps! Thanks! The maps available are pretty self-explanatory. The water maps are Lake, Stream, and Bridge. Plains is plain, Mountain Pass is mountainous, and Forest is, you guessed it, forested. Classic is a well-balanced ground map.\n\nLet's go with Classic.",
            CircleLoc = new Vector3(-268, 95, 0),
            CircleSize = new Vector3(2f, 2f, 2f),
            TextBoxLoc = new Vector3(138.7f, 134, 0),
            TargetButton = "MapNormal",
            ShowCanvasCircle = true,
        };


        /// <summary>
        /// Free-version twin of Step4p, chosen when WESS.FreeVersion is true on the first read of
        /// TutorialStepsByStep.
        /// </summary>
        public static readonly TutorialStep Step4f = new TutorialStep
        {
            Text = "Next pick the Map. There are 7 types of map. If you purchase our game, you'll get access to all the maps! The maps available are pretty self-explanatory. The water maps are Lake, Stream, and Bridge. Plains is plain, Mountain Pass is mountainous, and Forest is, you guessed it, forested. Classic is a well-balanced ground map.\n\nLet's go with Classic.",
            CircleLoc = new Vector3(-268, 95, 0),
            CircleSize = new Vector3(2f, 2f, 2f),
            TextBoxLoc = new Vector3(138.7f, 134, 0),
            TargetButton = "MapNormal",
            ShowCanvasCircle = true,
        };

        /// <summary>
        /// TargetBlockID is set explicitly to -1 here, unlike Step7, which leaves it at the default
        /// of 0.
        /// </summary>
        public static readonly TutorialStep Step5 = new TutorialStep
        {
            Text = "The pieces have been deployed in the style of Chess. Each player has 8 pawns (4 archers, 4 foot soldiers), 2 Rooks (heavy infantry), 2 Knights (Ni), 2 Bishops (mages), 1 Queen (a healer), and 1 SydeNia (Celtic for Dragon Knight). \n\nClick Next!",
            TextBoxLoc = new Vector3(136, 67, 0),
            TargetBlockID = -1,
            ShowNext = true
        };

        public static readonly TutorialStep Step6 = new TutorialStep
        {
            Text = "Notice how the Queen and her SydeNia start on Castle terrains. Terrains offer defensive bonuses to the units. Certain units travel faster in certain terrain. And only Dragon Ridires are allowed to fly over mountainous terrain. One type of victory is to occupy the enemy's Castle terrain with any unit!\n\nClick Next!",
            TextBoxLoc = new Vector3(136, 67, 0),
            TargetBlockID = 11,
            ShowNext = true
        };

        /// <summary>
        /// Sets no target at all: TargetBlockID stays 0, TargetButton null and every circle field
        /// null. Only the text box and the Next prompt carry data.
        /// </summary>
        public static readonly TutorialStep Step7 = new TutorialStep
        {
            Text = "Each player gets one move per turn. An attack counts as a move. If your attack is a melee attack, and you kill your opponent, then you take his spot. If it's a magic attack or heal, your unit does not move no matter what the result of the battle.\n\nClick Next!",
            TextBoxLoc = new Vector3(136, 67, 0),
            ShowNext = true
        };

        /// <summary>
        /// GridCircleLoc is computed by UH.TranslateXYToVector3 inside the static initializer, so
        /// that call runs before any field of this class is first used. The grid point and
        /// TargetBlockID are separate literals: changing one does not update the other.
        /// </summary>
        public static readonly TutorialStep Step8 = new TutorialStep
        {
            Text = "I've moved the units into a formation you might see in-game.\n\nLet's get things moving, click your Knight!",
            TextBoxLoc = new Vector3(168, 67, 0),
            GridCircleLoc = UH.TranslateXYToVector3(new Point(1, 0, 3)),
            GridCircleSize = new Vector3(20, 3, 20),
            TargetBlockID = 1
        };

        /// <summary>
        /// Follows the same pattern as Step8, with a grid circle taken from a Point and an
        /// unrelated TargetBlockID literal. Steps 10 and 12 repeat this pattern.
        /// </summary>
        public static readonly TutorialStep Step9 = new TutorialStep
        {
            Text = "A Knight has a Sword attack and a Charge. You can see on the right “Info” screen how his Sword is 20 damage, and his Charge will do 11 damage. The Charge and Sword attacks are both melee attacks that will move the Knight if the attack kills the opponent. \n\nAll valid move spots are highlighted when you click a moveable unit that isn't currently being stunned from a Rook's shield bash! Click here to move him.",
            GridCircleLoc = UH.TranslateXYToVector3(new Point(1, 2, 3)),
            GridCircleSize = new Vector3(20, 3, 20),
            TextBoxLoc = new Vector3(168, 67, 0),
            TargetBlockID = 17,
        };

        public static readonly TutorialStep Step10 = new TutorialStep
        {
            Text = "The computer made its move. You should attack!\n\nClick your SydeNia here, it's time to heat things up a bit!",
            GridCircleLoc = UH.TranslateXYToVector3(new Point(2, 2, 3)),
            GridCircleSize = new Vector3(20, 3, 20),
            TextBoxLoc = new Vector3(168, 67, 0),
            TargetBlockID = 18,
        };

        /// <summary>
        /// Targets a button, not a block. It uses a canvas circle with CircleLoc and CircleSize, as
        /// Steps 1 to 4 do, rather than the grid-circle fields.
        /// </summary>
        public static readonly TutorialStep Step11 = new TutorialStep
        {
            Text = "Each attack uses a formula to determine the damage. It's based on the attack's value, and the defense value of the unit, plus any terrain bonus. You can view all the information in the Help section. You can access the Help screen from the main menu or from the in game menu.\n\nClick its Fire attack here.",
            CircleLoc = new Vector3(-324, 5, 0),
            CircleSize = new Vector3(1.5f, 1.5f, .2f),
            TextBoxLoc = new Vector3(168, 67, 0),
            TargetButton = "TNActFireball",
            ShowCanvasCircle = true
        };

        public static readonly TutorialStep Step12 = new TutorialStep
        {
            Text = "All the valid attack points are highlighted. \n\nNow click the Pawn here to burn him, burn him like the pleasant peasant, presently carrying a pheasant, that he is.",
            GridCircleLoc = UH.TranslateXYToVector3(new Point(2, 4, 3)),
            GridCircleSize = new Vector3(20, 3, 20),
            TextBoxLoc = new Vector3(168, 67, 0),
            TargetBlockID = 34
        };

        /// <summary>
        /// Free closing step. Its Text adds a purchase line that StepLastPaid lacks. The getter
        /// places one of the two at the final key.
        /// </summary>
        public static readonly TutorialStep StepLastFree = new TutorialStep
        {
            Text = "Good job!" +
            "Remember strategy is key! This game uses a neural network to embarrass you. Don't feel too bad when it constantly beats you. Like beats you to the point where you wish your battery would just die already so you can stop playing this game and get off the john and go back to work. Unlock multiplayer play by buying the full version!\n\nThanks for playing and Good Luck!!!!!!",
            TextBoxLoc = new Vector3(168, 67, 0),
            ShowNext = true,
        };

        /// <summary>
        /// Paid closing step, chosen when WESS.FreeVersion is false on the first build.
        /// </summary>
        public static readonly TutorialStep StepLastPaid = new TutorialStep
        {
            Text = "Good job! " +
            "Remember strategy is key! This game uses a neural network to embarrass you. Don't feel too bad when it constantly beats you. Like beats you to the point where you wish your battery would just die already so you can stop playing this game and get off the john and go back to work. \n\nThanks for playing and Good Luck!!!!!!",
            TextBoxLoc = new Vector3(168, 67, 0),
            ShowNext = true,
        };
        /// <summary>
        /// Builds the step table on the first read and returns the same cached instance on every
        /// read after that.
        /// </summary>
        public static Dictionary<int, TutorialStep> TutorialStepsByStep
        {
            get
            {
                // Cached path: no rebuild occurs, so WESS.FreeVersion is not consulted again.
                if (_TutorialStepsByStep != null) return _TutorialStepsByStep;

                _TutorialStepsByStep = new Dictionary<int, TutorialStep>();
                // Read once into a local, so both free or paid branches below use the same value
                // even if the flag changes midway.
                bool Free = WESS.FreeVersion;
                // Each Add uses i++, so keys run 0, 1, 2 and so on with no gaps. Step0 lands at 0,
                // Step12 at 12 and the closing step at 13, for 14 entries. Inserting a step here
                // shifts every later key by one.
                int i = 0;

                _TutorialStepsByStep.Add(i++, Step0);
                _TutorialStepsByStep.Add(i++, Step1);
                _TutorialStepsByStep.Add(i++, Step2);
                _TutorialStepsByStep.Add(i++, Step3);

                // Exactly one branch adds at key 4, which keeps the keys contiguous whichever
                // version is running.
                if (Free) _TutorialStepsByStep.Add(i++, Step4f);
                else _TutorialStepsByStep.Add(i++, Step4p);

                _TutorialStepsByStep.Add(i++, Step5);
                _TutorialStepsByStep.Add(i++, Step6);
                _TutorialStepsByStep.Add(i++, Step7);
                _TutorialStepsByStep.Add(i++, Step8);
                _TutorialStepsByStep.Add(i++, Step9);
                _TutorialStepsByStep.Add(i++, Step10);
                _TutorialStepsByStep.Add(i++, Step11);
                _TutorialStepsByStep.Add(i++, Step12);

                // The closing step always takes key 13, the highest key in the table.
                if (Free) _TutorialStepsByStep.Add(i++, StepLastFree);
                else _TutorialStepsByStep.Add(i++, StepLastPaid);

                return _TutorialStepsByStep;
            }
        }
    }
}
