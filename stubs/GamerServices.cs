// Stand-in for Microsoft.Xna.Framework.GamerServices, the Xbox LIVE sign-in, Guide and
// Marketplace host API of XNA 4.0 that MonoGame 3.8 does not ship. It is not a rebuild of that
// service: nobody is ever signed in, the game always runs as a trial (unpaid) unless a test
// sets SimulateTrialMode itself, and the Marketplace sells nothing. A Guide pane opened by
// ShowSignIn or ShowMarketplace shows as visible for a short while, then closes by itself.
using System.Diagnostics;

namespace Microsoft.Xna.Framework.GamerServices
{
    public static class Guide
    {
        private const double PaneSeconds = 0.5;
        private static readonly Stopwatch paneTimer = new Stopwatch();

        internal static bool SimulateTrialMode = true;

        public static bool IsTrialMode => SimulateTrialMode;

        public static bool IsVisible => paneTimer.IsRunning && paneTimer.Elapsed.TotalSeconds < PaneSeconds;

        public static void ShowSignIn(int paneCount, bool onlineOnly)
        {
            paneTimer.Restart();
        }

        public static void ShowMarketplace(PlayerIndex player)
        {
            paneTimer.Restart();
        }
    }

    public sealed class GamerPrivileges
    {
        public bool AllowPurchaseContent => false;
    }

    public abstract class Gamer
    {
        public static SignedInGamerCollection SignedInGamers { get; } = new SignedInGamerCollection();
    }

    public sealed class SignedInGamer : Gamer
    {
        public bool IsSignedInToLive => false;
        public GamerPrivileges Privileges { get; } = new GamerPrivileges();
    }

    public sealed class SignedInGamerCollection
    {
        public int Count => 0;

        public SignedInGamer this[PlayerIndex index] => null;
    }
}
