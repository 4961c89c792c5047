using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using HappyPong;

namespace HappyPong.PelteRex
{
    public static class MyBookGuied
    {
        public enum GameState
        {
            splashScreen,
            NotSignedIn,
            SelectingRole
        }

        public static GameState gameState = GameState.splashScreen;
        /// <summary>
        /// Resets the flow to the splash screen. The only entry point is the setup from here.
        /// </summary>
        public static void Initilze()
        {
            gameState = SetStageToSplashScreen();
        }

        public static void UpdateSplashInput()
        {
            switch (gameState)
            {
                // Any pad holding A moves the flow forward. Multiple pads at once give the same
                // result.
                case GameState.splashScreen:
                    //If any controll is pressed than go to the nextScreen
                    if (CheckSplashControllerInput(PlayerIndex.One))
                    {
                        gameState = SetStageToNotSignedIn();
                    }
                    if (CheckSplashControllerInput(PlayerIndex.Two))
                    {
                        gameState = SetStageToNotSignedIn();
                    }
                    if (CheckSplashControllerInput(PlayerIndex.Three))
                    {
                        gameState = SetStageToNotSignedIn();
                    }
                    if (CheckSplashControllerInput(PlayerIndex.Four))
                    {
                        gameState = SetStageToNotSignedIn();
                    }
                    break;
                case GameState.NotSignedIn:
                    // While no one is signed in the sign-in guide is offered, and once it has
                    // been offered the flow moves on; a gamer already signed in moves it on at once.
                    if (Gamer.SignedInGamers.Count == 0 && !Guide.IsVisible)
                    {
                        // Opens the guide for one pane, not limited to online profiles. The next
                        // call sees Guide.IsVisible and moves the flow to SelectingRole.
                        Guide.ShowSignIn(1, false);
                    }
                    else
                    {
                        gameState = SetStageToSelectingRole();
                    }
                    break;
            }
        }

        static GameState SetStageToSplashScreen()
        {
            return GameState.splashScreen;
        }
        static GameState SetStageToNotSignedIn()
        {
            return GameState.NotSignedIn;
        }
        static GameState SetStageToSelectingRole()
        {
            return GameState.SelectingRole;
        }

        /// <summary>
        /// Will return true if A is pressed. 
        /// </summary>
        static bool CheckSplashControllerInput(PlayerIndex index)
        {
            // This duplicates the InputClass check, a level test on a live read of the given pad.
            if (GamePad.GetState(index).Buttons.A == ButtonState.Pressed)
            {
                return true;
            }
            return false;
        }

    }
}
