/*
 * Gates and starts the game's Marketplace purchase for one controller. CheckBuyOK only reports
 * whether the gamer at InputClass.currentlyActiveControllor is signed in to Live with purchase
 * privileges. PuchaseGame repeats the same three checks for the index it is given, opens the
 * Marketplace, and records the outcome in the shared showScreen, isInPurchase and
 * Game1.warningsToShow fields for other code to read.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using HappyPong.PrimaryClasses;

namespace HappyPong.PelteRex
{
    public static class EvilClass
    {
        public enum ShowScreen
        {
            Screen_PurchaseAttempt_Fail,
            Screen_PurchaseAttempt_Success
        }

        public static ShowScreen showScreen = ShowScreen.Screen_PurchaseAttempt_Fail;

        public static bool isInPurchase = false;

        public static bool CheckBuyOK()
        {
            SignedInGamer currentGamer = Gamer.SignedInGamers[InputClass.currentlyActiveControllor];

            // The is test is false for a null entry, so an empty controller slot falls through to
            // return false.
            if (currentGamer is SignedInGamer == true)
            {
                if (currentGamer != null && currentGamer.IsSignedInToLive)
                {
                    if (currentGamer.Privileges.AllowPurchaseContent)
                    {

                        return true;
                    }
                }
            }

            return false; //Player cant buy anything
        }

        public static void PuchaseGame(PlayerIndex currentlyActiveControllor)
        {
            SignedInGamer currentGamer = Gamer.SignedInGamers[currentlyActiveControllor];

            // Stays true when any of the three checks fails, which sends control to the fail
            // screen and warning below.
            bool setDefault = true;

            if (currentGamer is SignedInGamer == true)
            {
                if (currentGamer != null && currentGamer.IsSignedInToLive)
                {
                    if (currentGamer.Privileges.AllowPurchaseContent)
                    {
                        try
                        {
                            Guide.ShowMarketplace(currentlyActiveControllor);

                            // Set only after ShowMarketplace returns without throwing; a thrown
                            // call leaves isInPurchase as it was.
                            isInPurchase = true;
                            showScreen = ShowScreen.Screen_PurchaseAttempt_Success;
                        }
                        catch
                        {
                            showScreen = ShowScreen.Screen_PurchaseAttempt_Fail;
                            Game1.warningsToShow = Game1.WarningState.CanNotBuyGame;
                        }
                        // The success screen is set only when the Marketplace opened; a failure
                        // keeps the fail screen and the CanNotBuyGame warning.
                        setDefault = false;
                    }
                }
            }

            if (setDefault)
            {
                showScreen = ShowScreen.Screen_PurchaseAttempt_Fail;
                Game1.warningsToShow = Game1.WarningState.CanNotBuyGame;
            }

        }

    }
}
