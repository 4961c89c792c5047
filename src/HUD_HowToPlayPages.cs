using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace HappyPong
{
    public static partial class HUD
    {
        public partial struct HowToPlayMessages
        {
            public void SetUpMessage()
            {
            }

            public Words borderWord;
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
            public const string tex_asset_Control_Ea = "Control_Ea";
            public const string tex_asset_Control_Eb = "Control_Eb";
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
