/*
 * Lays out the nine how-to-play pages. SetUpMessage computes every word and picture rectangle
 * once, as percentages of Game1.textAreaRect, and stores them in the struct's fields. The
 * rectangles are fixed copies, so a change to textAreaRect only takes effect after SetUpMessage
 * runs again. SetHeadingWord and SetColumnWord wrap the two-argument SetSceenWord: headings go in
 * the top strip, and column lines are narrowed to part of the width. The texture fields and asset
 * names are only declared here; they are filled in elsewhere.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HappyPong
{
    public static partial class HUD
    {
        /// <summary>
        /// The words, pictures and their places on the nine how-to-play pages: Overview, the
        /// cast, six objective pages (what to do on the left, what not to on the right) and the
        /// controls. Lines are padded to the width SetSceenWord fits them to, as the credits are.
        /// </summary>
        public partial struct HowToPlayMessages
        {
            /// <summary>
            /// All positions are percentages of the text area: x and width across, y and height
            /// down. Each line below states its own layout, so changing one element does not move
            /// the others.
            /// </summary>
            public void SetUpMessage()
            {
                // The two spaces in the placeholder mark where the page number goes; the text is
                // exactly pagePrefix + pageSuffix with nothing between them.
                pageWord = new Words("Page  of 9",
                    FontClass.getSize(Option_3of4, Game1.textAreaRect.Width),
                    Game1.CalculateRectangleLocation(Game1.textAreaRect, 75, 0, 25, 8));

                // Each heading and each full-width line is padded to 31 characters. Column lines
                // are padded to 17. Padding new text to the same count keeps the letters the same
                // size as their neighbours.
                word_mainHeading_Overview = SetHeadingWord("           Overview            ");
                word_mainHeading_Display = SetHeadingWord("           The Cast            ");
                word_mainHeading_Objective_Ball = SetHeadingWord("          Goal: Balls          ");
                word_mainHeading_Objective_Kill = SetHeadingWord("         Goal: Targets         ");
                word_mainHeading_Objective_Weapon = SetHeadingWord("         Goal: Weapons         ");
                word_mainHeading_Objective_Bomb = SetHeadingWord("          Goal: Bombs          ");
                word_mainHeading_Objective_Item = SetHeadingWord("          Goal: Food           ");
                word_mainHeading_Objective_Doom = SetHeadingWord("         The Doom Hand         ");
                word_mainHeading_Controls = SetHeadingWord("           Controls            ");
                // The selection border starts on the first page's heading.
                borderWord = word_mainHeading_Overview;

                // Page 1: seven lines under the heading.
                word_subHeading_Overview_A = SetSceenWord("Faces march down from the top. ", 12);
                // The overview lines are 10 % of the text area apart, from y 12 down to y 72.
                word_subHeading_Overview_B = SetSceenWord(" Bounce balls into them, shoot ", 22);
                word_subHeading_Overview_C = SetSceenWord("them and bomb them before they ", 32);
                word_subHeading_Overview_D = SetSceenWord("reach the bottom of the screen.", 42);
                word_subHeading_Overview_E = SetSceenWord(" Catch the food that falls for ", 52);
                word_subHeading_Overview_F = SetSceenWord("  power-ups. The game is over  ", 62);
                word_subHeading_Overview_G = SetSceenWord("  when your health runs out.   ", 72);

                // Page 2: four pictures in two rows, each named under it.
                rect_Cast_A = Game1.CalculateRectangleLocation(Game1.textAreaRect, 15, 10, 20, 28);
                // Each picture is centred in its half: 15 + 20 / 2 = 25, the middle of 0 to 50,
                // and 65 + 10 = 75 for the right half. The bottom edge, 10 + 28 = 38, is where the
                // name line starts.
                rect_Cast_B = Game1.CalculateRectangleLocation(Game1.textAreaRect, 65, 10, 20, 28);
                rect_Cast_C = Game1.CalculateRectangleLocation(Game1.textAreaRect, 15, 50, 20, 28);
                rect_Cast_D = Game1.CalculateRectangleLocation(Game1.textAreaRect, 65, 50, 20, 28);
                // The names sit just under the pictures: the top row ends at 38 and the bottom row
                // at 50 + 28 = 78.
                word_subHeading_Cast_A = SetColumnWord("   Your Paddle   ", 0, 38, 50);
                word_subHeading_Cast_B = SetColumnWord("    The Balls    ", 50, 38, 50);
                word_subHeading_Cast_C = SetColumnWord("   The Targets   ", 0, 78, 50);
                word_subHeading_Cast_D = SetColumnWord("   Food Items    ", 50, 78, 50);

                // Pages 3 to 8: Yes over the left picture, No over the right one, each with its line.
                word_Yes = SetColumnWord("       Yes       ", 0, 10, 50);
                word_No = SetColumnWord("       No        ", 50, 10, 50);
                // The colours are set after SetColumnWord, so they replace whatever colour it gave
                // these two words.
                word_Yes.color = yesColor;
                word_No.color = noColor;
                // The objective pictures run from y 32 to 87 and are centred in each half (5 + 40
                // / 2 = 25). This leaves the line rows at y 10 and y 20 above them clear.
                rect_Yes_Objective = Game1.CalculateRectangleLocation(Game1.textAreaRect, 5, 32, 40, 55);
                rect_No_Objective = Game1.CalculateRectangleLocation(Game1.textAreaRect, 55, 32, 40, 55);

                // All six Yes lines share one slot and all six No lines share another, at x 0 and
                // x 50, y 20. Only one pair can be shown at a time without overlap.
                word_subHeading_Yes_Objective_Ball = SetColumnWord(" Bounce balls up ", 0, 20, 50);
                word_subHeading_No_Objective_Ball = SetColumnWord("  Let them drop  ", 50, 20, 50);
                word_subHeading_Yes_Objective_Kill = SetColumnWord(" Destroy targets ", 0, 20, 50);
                word_subHeading_No_Objective_Kill = SetColumnWord("  Let them land  ", 50, 20, 50);
                word_subHeading_Yes_Objective_Weapon = SetColumnWord("  Shoot targets  ", 0, 20, 50);
                word_subHeading_No_Objective_Weapon = SetColumnWord("    Get shot     ", 50, 20, 50);
                word_subHeading_Yes_Objective_Bomb = SetColumnWord(" Bomb big groups ", 0, 20, 50);
                word_subHeading_No_Objective_Bomb = SetColumnWord("   Waste bombs   ", 50, 20, 50);
                word_subHeading_Yes_Objective_Item = SetColumnWord(" Catch the food  ", 0, 20, 50);
                word_subHeading_No_Objective_Item = SetColumnWord("  Miss the food  ", 50, 20, 50);
                word_subHeading_Yes_Objective_Doom = SetColumnWord("   Keep moving   ", 0, 20, 50);
                word_subHeading_No_Objective_Doom = SetColumnWord("    Sit still    ", 50, 20, 50);

                // Page 9: four panels, each with its picture and line, then the pause buttons.
                rect_Controls_A_MovementBK = Game1.CalculateRectangleLocation(Game1.textAreaRect, 1, 10, 48, 28);
                rect_Controls_B_LaunchBK = Game1.CalculateRectangleLocation(Game1.textAreaRect, 51, 10, 48, 28);
                rect_Controls_C_ShootBK = Game1.CalculateRectangleLocation(Game1.textAreaRect, 1, 40, 48, 28);
                rect_Controls_D_BombBK = Game1.CalculateRectangleLocation(Game1.textAreaRect, 51, 40, 48, 28);
                // Each picture is inset 2 % from its panel's left and top edges. It is 24 tall
                // inside a 28-tall panel, so 12 to 36 sits inside 10 to 38.
                rect_Controls_A_Movement = Game1.CalculateRectangleLocation(Game1.textAreaRect, 3, 12, 12, 24);
                rect_Controls_B_Launch = Game1.CalculateRectangleLocation(Game1.textAreaRect, 53, 12, 12, 24);
                rect_Controls_C_Shoot = Game1.CalculateRectangleLocation(Game1.textAreaRect, 3, 42, 12, 24);
                rect_Controls_D_Bomb = Game1.CalculateRectangleLocation(Game1.textAreaRect, 53, 42, 12, 24);
                // Each text column starts just right of its picture (3 + 12 = 15, text at 16) and
                // ends at the panel's edge (16 + 33 = 49). Its 10-tall strip, 19 to 29, is centred
                // on the panel's middle at 24.
                word_subHeading_Controls_A_Movement = SetColumnWord("Move: Left/Right ", 16, 19, 33);
                word_subHeading_Controls_B_Launch = SetColumnWord(" Launch: Space/A ", 66, 19, 33);
                word_subHeading_Controls_C_Shoot = SetColumnWord("Shoot: V/Trigger ", 16, 49, 33);
                word_subHeading_Controls_D_Bomb = SetColumnWord(" Bomb: B/Bumper  ", 66, 49, 33);
                // The two pause pictures span 20 to 30 and 70 to 80, and their centre is at 72 +
                // 16 / 2 = 80.
                rect_Controls_E = Game1.CalculateRectangleLocation(Game1.textAreaRect, 20, 72, 10, 16);
                rect_Controls_E2 = Game1.CalculateRectangleLocation(Game1.textAreaRect, 70, 72, 10, 16);
                // This line fills the gap between the pause pictures, from 31 to 69. Its strip, 75
                // to 85, is centred on their middle at 80.
                word_subHeading_Controls_E_Pause = SetColumnWord("Pause: Esc/Start ", 31, 75, 38);
            }

            /// <summary>
            /// A page heading in the top strip. Its border is drawn, so its length is taken again
            /// after SetSceenWord confined its letters.
            /// </summary>
            private static Words SetHeadingWord(string message)
            {
                // y 0 places the heading in the top strip of the text area.
                Words w = SetSceenWord(message, 0);
                w.length = w.getLength();
                return w;
            }

            /// <summary>
            /// A line laid out by SetSceenWord, then confined the same way to a column widthPercent
            /// wide starting xPercent across.
            /// </summary>
            private static Words SetColumnWord(string message, int xPercent, int y, int widthPercent)
            {
                // The word is first laid out across the full width at row y, then confined again
                // to its column.
                Words w = SetSceenWord(message, y);
                // The column rectangle is always 10 % of the text area tall, whatever the line.
                Rectangle r = Game1.CalculateRectangleLocation(Game1.textAreaRect, xPercent, y, widthPercent, 10f);
                // Negative Inflate shrinks every side, by 2 × Game1.xPercent left and right and 2
                // × Game1.yPercent top and bottom. The width therefore loses 4 × xPercent in
                // total. The casts truncate any fraction of a pixel.
                r.Inflate((int)(-Game1.xPercent * 2f), (int)(-Game1.yPercent * 2f));
                w.ConfineWord(r);
                // The length is read after ConfineWord, so it matches the letters as they are
                // placed inside the column.
                w.length = w.getLength();
                return w;
            }

            public Words borderWord;
            /// <summary>
            /// This prefix and the suffix below are the two parts of pageWord's placeholder text.
            /// </summary>
            public const string pagePrefix = "Page ";
            public const string pageSuffix = " of 9";
            public Words pageWord;
            public Rectangle rect_Cast_A;
            public Rectangle rect_Cast_B;
            public Rectangle rect_Cast_C;
            public Rectangle rect_Cast_D;
            public Rectangle rect_Controls_A_Movement;
            public Rectangle rect_Controls_A_MovementBK;
            public Rectangle rect_Controls_B_Launch;
            public Rectangle rect_Controls_B_LaunchBK;
            public Rectangle rect_Controls_C_Shoot;
            public Rectangle rect_Controls_C_ShootBK;
            public Rectangle rect_Controls_D_Bomb;
            public Rectangle rect_Controls_D_BombBK;
            public Rectangle rect_Controls_E;
            public Rectangle rect_Controls_E2;
            public Rectangle rect_No_Objective;
            public Rectangle rect_Yes_Objective;
            /// <summary>
            /// These two asset names include a Help/ folder; the other asset names below are bare.
            /// </summary>
            public const string tex_asset_Control_Ea = "Help/Control_Ea";
            public const string tex_asset_Control_Eb = "Help/Control_Eb";
            public const string tex_asset_Controls_A_Movement = "Controls_A_Movement";
            public const string tex_asset_Controls_A_MovementBK = "Controls_A_MovementBK";
            public const string tex_asset_Controls_B_Launch = "Controls_B_Launch";
            public const string tex_asset_Controls_B_LaunchBK = "Controls_B_LaunchBK";
            public const string tex_asset_Controls_C_Shoot = "Controls_C_Shoot";
            public const string tex_asset_Controls_C_ShootBK = "Controls_C_ShootBK";
            public const string tex_asset_Controls_D_Bomb = "Controls_D_Bomb";
            public const string tex_asset_Controls_D_BombBK = "Controls_D_BombBK";
            public const string tex_asset_No_Objective_Ball = "No_Objective_Ball";
            public const string tex_asset_No_Objective_Bomb = "No_Objective_Bomb";
            public const string tex_asset_No_Objective_Doom = "No_Objective_Doom";
            public const string tex_asset_No_Objective_Item = "No_Objective_Item";
            public const string tex_asset_No_Objective_Kill = "No_Objective_Kill";
            public const string tex_asset_No_Objective_Weapon = "No_Objective_Weapon";
            public const string tex_asset_Yes_Objective_Ball = "Yes_Objective_Ball";
            public const string tex_asset_Yes_Objective_Bomb = "Yes_Objective_Bomb";
            public const string tex_asset_Yes_Objective_Doom = "Yes_Objective_Doom";
            public const string tex_asset_Yes_Objective_Item = "Yes_Objective_Item";
            public const string tex_asset_Yes_Objective_Kill = "Yes_Objective_Kill";
            public const string tex_asset_Yes_Objective_Weapon = "Yes_Objective_Weapon";
            public Texture2D tex_button_PauseA;
            public Texture2D tex_button_PauseB;
            public Texture2D tex_Cast_A;
            public Texture2D tex_Cast_B;
            public Texture2D tex_Cast_C;
            public Texture2D tex_Cast_D;
            public Texture2D tex_Controls_A_Movement;
            public Texture2D tex_Controls_A_MovementBK;
            public Texture2D tex_Controls_B_Launch;
            public Texture2D tex_Controls_B_LaunchBK;
            public Texture2D tex_Controls_C_Shoot;
            public Texture2D tex_Controls_C_ShootBK;
            public Texture2D tex_Controls_D_Bomb;
            public Texture2D tex_Controls_D_BombBK;
            /// <summary>
            /// This is an asset name held as a string constant, unlike the Texture2D fields around
            /// it.
            /// </summary>
            public const string tex_dscene = "dscene";
            public Texture2D tex_No_Objective_Ball;
            public Texture2D tex_No_Objective_Bomb;
            public Texture2D tex_No_Objective_Doom;
            public Texture2D tex_No_Objective_Item;
            public Texture2D tex_No_Objective_Kill;
            public Texture2D tex_No_Objective_Weapon;
            public Texture2D tex_scene;
            public Texture2D tex_Yes_Objective_Ball;
            public Texture2D tex_Yes_Objective_Bomb;
            public Texture2D tex_Yes_Objective_Doom;
            public Texture2D tex_Yes_Objective_Item;
            public Texture2D tex_Yes_Objective_Kill;
            public Texture2D tex_Yes_Objective_Weapon;
            public Words word_mainHeading_Controls;
            public Words word_mainHeading_Display;
            public Words word_mainHeading_Objective_Ball;
            public Words word_mainHeading_Objective_Bomb;
            public Words word_mainHeading_Objective_Doom;
            public Words word_mainHeading_Objective_Item;
            public Words word_mainHeading_Objective_Kill;
            public Words word_mainHeading_Objective_Weapon;
            public Words word_mainHeading_Overview;
            public Words word_No;
            public Words word_subHeading_Cast_A;
            public Words word_subHeading_Cast_B;
            public Words word_subHeading_Cast_C;
            public Words word_subHeading_Cast_D;
            public Words word_subHeading_Controls_A_Movement;
            public Words word_subHeading_Controls_B_Launch;
            public Words word_subHeading_Controls_C_Shoot;
            public Words word_subHeading_Controls_D_Bomb;
            public Words word_subHeading_Controls_E_Pause;
            public Words word_subHeading_No_Objective_Ball;
            public Words word_subHeading_No_Objective_Bomb;
            public Words word_subHeading_No_Objective_Doom;
            public Words word_subHeading_No_Objective_Item;
            public Words word_subHeading_No_Objective_Kill;
            public Words word_subHeading_No_Objective_Weapon;
            public Words word_subHeading_Overview_A;
            public Words word_subHeading_Overview_B;
            public Words word_subHeading_Overview_C;
            public Words word_subHeading_Overview_D;
            public Words word_subHeading_Overview_E;
            public Words word_subHeading_Overview_F;
            public Words word_subHeading_Overview_G;
            public Words word_subHeading_Yes_Objective_Ball;
            public Words word_subHeading_Yes_Objective_Bomb;
            public Words word_subHeading_Yes_Objective_Doom;
            public Words word_subHeading_Yes_Objective_Item;
            public Words word_subHeading_Yes_Objective_Kill;
            public Words word_subHeading_Yes_Objective_Weapon;
            public Words word_Yes;
        }
    }
}
