/*
 * Holds a match's projectiles: shots fired from the paddle, which may be bullets or lasers, and
 * shots fired downward by targets, plus firing and accuracy counts and the power-up state that
 * shapes new shots. Reset clears lists and stats and re-derives shot sizes from the play area.
 * Each frame Update rebuilds the two spawn rectangles from the paddle, counts down any laser
 * power-up, advances every shot and drops dead ones. The collision methods remove shots that hit
 * the paddle, a target or an item and accumulate health loss or score, which SetPointsToPlayers
 * moves into the player struct.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using HappyPong.PrimaryClasses;
using HappyPong;
using HappyPong.Sprites;
using HappyPong.ExtraClasses;

namespace HappyPong.Sprites
{
    public class BulletCollection
    {
        #region VARIABLES

        public const string BULLET_ASSET_NAME = "bullet";
        public const string TARGET_BULLET_ASSET_NAME = "bullet2";
        public const string LAZER_ASSET_NAME = "Lazer";
        public const string TRAIL_ASSET_NAME = "Explosion_Bubble";
        public Texture2D lazerTexture;
        public Texture2D bulletTexture;
        public Texture2D targetBulletTex;
        public Texture2D trailTexture;
        /// <summary>
        /// Shots the player fires upward; only these count toward fired and missed totals.
        /// </summary>
        public List<Bullet> bulletPaddleList = new List<Bullet>();
        /// <summary>
        /// Shots spawned by targets; these are tested against the paddle in UpdatePaddleCollisions.
        /// </summary>
        public List<Bullet> bulletTargetList = new List<Bullet>();
        public int P1_Bulletsfired;
        public int P2_Bulletsfired;
        public float P1_BulletAcc;
        public float P2_BulletAcc;
        public float P1_ShotsMissed;
        public float P2_ShotsMissed;

        public int P1_BulletScoreGain;
        public int P2_BulletScoreGain;
        public int P1_healthLossToBullet = 0;
        public int P2_healthLossToBullet = 0;

        public int bulletDamage = 1;

        public int bulletsFiredInGame; //Sauce 2

        private int maxDoomLazerWidth = 30; //Sauce 8

        /// <summary>
        /// Shots per side in each volley and a multiplier on the on-screen cap; starts at
        /// ResetBBQvelSauseBulletAmount and can rise once per Reset.
        /// </summary>
        public int BBQvelSauseBulletAmount;
        private int numBbqSauce = 0;
        public const int ResetBBQvelSauseBulletAmount = 1;
        
        /// <summary>
        /// Base cap on live paddle shots before the volley multiplier; zero in the BallsOnly
        /// variant.
        /// </summary>
        public int MaxPaddleBulletsOnScreen;
        public const int ResetMaxPaddleBulletsOnScree = 6;

        private Bullet baseBullet;
        private Bullet baseLazer;

        /// <summary>
        /// Left and right spawn points for paddle shots, rebuilt each Update from the paddle; Reset
        /// sets them to Empty, so shots fired before the next Update start from the origin.
        /// </summary>
        public Rectangle shootRectL = new Rectangle();
        public Rectangle shootRectR = new Rectangle();
        public int skewersFiredInGame = 0;

        /// <summary>
        /// Seconds of laser fire left; each UpdateLazer adds lazerTimerInterval and
        /// UpdateFireLazers counts it down.
        /// </summary>
        float lazerTimer = 0;
        float lazerTimerInterval = 5.0f;
        bool isPlayerShootinglazers = false;

        private float bulletWidth;
        private float bulletHeight;

        float LazerWidth;
        float LazerHeight;

        float lazer2width;
        float lazer2height;

        #endregion


        #region INITIALIZE METHODS

        public BulletCollection(ContentManager Content)
        {
            bulletsFiredInGame = 0;
            skewersFiredInGame = 0;

            // Game1.playAreaRect must be set before construction, since the sizes are derived from
            // its width.
            getBulletSize();

            float test = (float)maxDoomLazerWidth * 1.5f;

            //normal bullets
            bulletTexture = Content.Load<Texture2D>(@"Sprites/" + BULLET_ASSET_NAME);

            //doom lazers
            lazerTexture = Content.Load<Texture2D>(@"Sprites/" + LAZER_ASSET_NAME);

            trailTexture = Content.Load<Texture2D>(@"Sprites/" + TRAIL_ASSET_NAME);
            targetBulletTex = Content.Load<Texture2D>(@"Sprites/" + TARGET_BULLET_ASSET_NAME);

            baseBullet = new Bullet( bulletTexture, trailTexture, BulletOwner.None, false, false);
            baseLazer = new Bullet(lazerTexture, trailTexture, BulletOwner.None, false, true);
        }

        /// <summary>
        /// Called through main initialize
        /// - MaxBullets
        /// </summary>
        public void SetChallegngLevel(Game1.ChallengeLevel challenge, Game1.GameVariant variant)
        {

            // Only BallsOnly changes anything, zeroing the cap so paddle firing is blocked unless
            // a machine-gun centre shot bypasses it.
            switch (variant)
            {
                case Game1.GameVariant.BulletsOnly:
                    break;
                case Game1.GameVariant.BallsOnly:
                    MaxPaddleBulletsOnScreen = 0;
                    break;
            }

        }

        /// <summary>
        /// All six shot sizes are derived from the play area width through Game1.getPercentage, so
        /// they scale with the screen; Reset calls this again to discard growth from
        /// UpdateBBQsause.
        /// </summary>
        private void getBulletSize()
        {
            bulletWidth = Game1.getPercentage(4f, Game1.playAreaRect.Width);
            bulletHeight = Game1.getPercentage(7f, Game1.playAreaRect.Width);

            LazerWidth = Game1.getPercentage(1, Game1.playAreaRect.Width);
            LazerHeight = Game1.getPercentage(8, Game1.playAreaRect.Width);
            lazer2width = Game1.getPercentage(2, Game1.playAreaRect.Width);
            lazer2height = Game1.getPercentage(16, Game1.playAreaRect.Width);
        }

        public void UpdateBulletsFired(bool isPlayerOne)
        {
            P1_Bulletsfired++;
        }

        public void UpdateBulletMiss(bool isPlayerOne)
        {
            P1_ShotsMissed++;

            // Accuracy is the percentage of fired shots that did not miss; e.g. 10 fired with 3
            // missed gives 100 * 7 / 10 = 70.
            P1_BulletAcc = (100.0f * (P1_Bulletsfired - P1_ShotsMissed) / P1_Bulletsfired);
        }

        /// <summary>
        /// Also calls the Chalenge Level Set
        /// </summary>
        public void Reset(Game1.ChallengeLevel challenge, Game1.GameVariant variant)
        {
            bulletsFiredInGame = 0;
            skewersFiredInGame = 0;

            shootRectL = Rectangle.Empty;
            shootRectR = Rectangle.Empty;

            ResetLazers();

            getBulletSize();

            P1_BulletScoreGain = 0;
            P2_BulletScoreGain = 0;

            P1_Bulletsfired = 0;
            P2_Bulletsfired = 0;
            P1_ShotsMissed = 0f;
            P2_ShotsMissed = 0f;

            // P1 accuracy starts at 100, so it reads as perfect until a miss is recorded.
            P1_BulletAcc = 100f;
            P2_BulletAcc = 0f;

            numBbqSauce = 0;
            BBQvelSauseBulletAmount = ResetBBQvelSauseBulletAmount;
            MaxPaddleBulletsOnScreen = ResetMaxPaddleBulletsOnScree;

            bulletTargetList.Clear();
            bulletPaddleList.Clear();
            // Runs last so the variant can override the MaxPaddleBulletsOnScreen value set just
            // above.
            SetChallegngLevel(challenge, variant);//MaxPaddleBulletsOnScreen is in here
        }
        
        /// <summary>
        /// bbqSause
        /// MaxPaddleBullets
        /// </summary>
        public void AddPaddleBullets(Vector2 velocity, Rectangle paddleRect, bool isMachineGun, bool isPlayerOne, bool centerBullet)
        {
            //gonna be stackable now 
            int ratioInc = isMachineGun ? 3 : 1;
            // The cap is checked once, before the volley, so a volley can push the count past it;
            // e.g. a cap of 6 and one shot per side with 5 live shots still fires both, leaving 7.
            // A machine-gun centre shot skips the cap entirely.
            if (bulletPaddleList.Count < MaxPaddleBulletsOnScreen * BBQvelSauseBulletAmount || isMachineGun && centerBullet)//no limit if is machine gun
            {
                // Each pass fires one shot from each spawn rectangle, with speed scaled by the
                // pass number and by 3 for the machine gun; e.g. two shots per side from the
                // machine gun give velocities 3v and 6v.
                for (int i = 1; i <= BBQvelSauseBulletAmount; i++)
                {
                    if (isPlayerShootinglazers)
                    {                        
                        bulletPaddleList.Add(AddLazer(velocity * i * ratioInc, 
                            new Point(shootRectL.X, shootRectL.Y), 
                            true, BulletOwner.PlayerOne, isMachineGun));

                        bulletPaddleList.Add(AddLazer(velocity * i * ratioInc, 
                            new Point(shootRectR.X, shootRectR.Y), 
                            true, BulletOwner.PlayerOne, isMachineGun));

                        skewersFiredInGame++;
                        skewersFiredInGame++;
                    }
                    else
                    {
                        bulletPaddleList.Add(AddBullet(velocity * i * ratioInc, new Point(
                            shootRectL.X, shootRectL.Y), true, BulletOwner.PlayerOne, isMachineGun));

                        bulletPaddleList.Add(AddBullet(velocity * i * ratioInc, new Point(
                            shootRectR.X, shootRectR.Y), true, BulletOwner.PlayerOne, isMachineGun));

                        bulletsFiredInGame++;
                        bulletsFiredInGame++;
                    }

                    // Called once per shot, so each pass adds two to P1_Bulletsfired.
                    UpdateBulletsFired(isPlayerOne);
                    UpdateBulletsFired(isPlayerOne);
                }
            }

        }

        /// <summary>
        /// bbqSause
        /// </summary>
        public void AddTargetBullet(Vector2 velocity, Rectangle targetRect, bool isLazer)
        {
            // Spawns BBQvelSauseBulletAmount shots at the bottom centre of the target, all with
            // the same velocity multiplied by that amount; e.g. an amount of 2 gives two shots at
            // 2v from one point.
            for (int i = 0; i < BBQvelSauseBulletAmount; i++)
            {
                if (isLazer)
                {
                    bulletTargetList.Add(AddLazer(velocity * BBQvelSauseBulletAmount, new Point(
                        targetRect.Center.X, targetRect.Bottom), false, BulletOwner.Target, false));
                }
                else
                {
                    bulletTargetList.Add(AddBullet(velocity * BBQvelSauseBulletAmount, new Point(
                        targetRect.Center.X, targetRect.Bottom), false, BulletOwner.Target, false));
                }
            }
        }

        private Bullet AddBullet(Vector2 velocity, 
            Point spawnPoint, 
            bool isPaddleBullet,
            BulletOwner owner,
            bool isMachineGun)
        {
            Bullet bullet;

            // Paddle and target shots share sizes but differ in texture; sizes are read at spawn,
            // so later growth affects only new shots.
            if (isPaddleBullet)
            {
                bullet = new Bullet( bulletTexture, trailTexture, owner, isMachineGun, false);
            }
            else
            {
                bullet = new Bullet(targetBulletTex, trailTexture, owner, isMachineGun, false);
            }

            bullet.Initialize( velocity, spawnPoint, bulletWidth, bulletHeight, isPaddleBullet);

            return bullet;
        }

        private Bullet AddLazer(Vector2 velocity, 
            Point spawnPoint, 
            bool isPaddleBullet,
            BulletOwner owner,
            bool isMachineGun)
        {

            // Lasers reuse their own texture for the trail and take the laser sizes.
            Bullet lazer = new Bullet(lazerTexture, lazerTexture, owner, isMachineGun, true);

            lazer.Initialize(velocity, spawnPoint, LazerWidth, LazerHeight, isPaddleBullet);

            return lazer;
        }

        #endregion


        public void UpdateBBQsause()
        {

            // Every pickup is counted, but only the first since Reset raises the per-side count,
            // from 1 to 2; later pickups only enlarge shots.
            numBbqSauce++;
            if (numBbqSauce < 2)
            {
                BBQvelSauseBulletAmount++;
            }

            // BulletsOnly grows shot sizes by twice the step used in other variants.
            if (Game1.gameVariant == Game1.GameVariant.BulletsOnly)
            {
                bulletWidth += Game1.getPercentage(Game1.playAreaRect.Width, 5f);
                bulletHeight += Game1.getPercentage(Game1.playAreaRect.Height, 5f);

                LazerWidth += Game1.getPercentage(Game1.playAreaRect.Width, 5f);
                LazerHeight += Game1.getPercentage(Game1.playAreaRect.Height, 10f);
            }
            else
            {
                bulletWidth += Game1.getPercentage(Game1.playAreaRect.Width, 2.5f);
                bulletHeight += Game1.getPercentage(Game1.playAreaRect.Height, 2.5f);

                LazerWidth += Game1.getPercentage(Game1.playAreaRect.Width, 2.5f);
                LazerHeight += Game1.getPercentage(Game1.playAreaRect.Height, 5f);
            }
        }

        /// <summary>
        /// given by a power up and lasts for a certin time
        /// </summary>
        public void UpdateLazer()
        {
            // Pickups stack: two in a row give 2 * lazerTimerInterval = 10 seconds of lasers.
            isPlayerShootinglazers = true;
            lazerTimer += lazerTimerInterval;
        }

        /// <summary>
        /// Called from update
        /// </summary>
        public void UpdateFireLazers(float deltaTime)
        {
            if (isPlayerShootinglazers)
            {
                lazerTimer -= deltaTime;
                // Clamped to zero so leftover negative time is not carried into the next pickup.
                if (lazerTimer <= 0)
                {
                    isPlayerShootinglazers = false;
                    lazerTimer = 0;
                }
            }
        }

        /// <summary>
        /// Called from reset
        /// </summary>
        public void ResetLazers()
        {
            isPlayerShootinglazers = false;
            lazerTimer = 0;
        }


        #region UPDATE METHODS

        /// <summary>
        /// Spawn rectangles are rebuilt from the current paddle before anything else, using laser
        /// or bullet size to match what AddPaddleBullets will fire. Their X positions sit half a
        /// shot width in from the paddle's left and right edges, and their Y half a shot height
        /// below its top.
        /// </summary>
        public Game1.PlayerStruct Update(float deltaTime, Game1.PlayerStruct playerOne, Rectangle paddleRect)
        {

            if (isPlayerShootinglazers)
            {
                shootRectL = new Rectangle((int)(paddleRect.Left + (LazerWidth / 2)),
                     (int)(paddleRect.Top + (LazerHeight / 2)), (int)LazerWidth, (int)LazerHeight);

                shootRectR = new Rectangle((int)(paddleRect.Right - (LazerWidth / 2)),
                     (int)(paddleRect.Top + (LazerHeight / 2)), (int)LazerWidth, (int)LazerHeight);

            }
            else
            {
                shootRectL = new Rectangle((int)(paddleRect.Left + (bulletWidth / 2)),
                     (int)(paddleRect.Top + (bulletHeight / 2)), (int)bulletWidth, (int)bulletHeight);

                shootRectR = new Rectangle((int)(paddleRect.Right - (bulletWidth / 2)),
                     (int)(paddleRect.Top + (bulletHeight / 2)), (int)bulletWidth, (int)bulletHeight);
            }

            UpdateFireLazers(deltaTime);//set to timer

            Bullet bul;
            // Target shots are removed once dead; i-- revisits the index the list shifted down
            // into.
            for (int i = 0; (i < (bulletTargetList.Count()));i++)
            {
                bul = bulletTargetList[i];
                bul.Update(deltaTime);
                if (bul.isDead)
                {           
                    bulletTargetList.Remove(bulletTargetList[i]);
                    i--;        
                }
                else
                bulletTargetList[i] = bul;   
            }

            for (int i = 0; (i < (bulletPaddleList.Count())); i++)
            {
                bulletPaddleList[i].Update(deltaTime);
                // Dead paddle shots are removed the same way, and the returned playerOne is the
                // value passed in.
                if (bulletPaddleList[i].isDead)
                {
                    // Only shots flagged isMiss count as misses and lower accuracy.
                    if (bulletPaddleList[i].isMiss)
                    {
                        UpdateBulletMiss(true);
                    }
                    bulletPaddleList.Remove(bulletPaddleList[i]);
                    i--;
                }
            }
            return playerOne;
        }

        /// <summary>
        /// get called on Game.Update for now
        /// playerStruct args will be ignored when 2 players
        /// </summary>
        public Game1.PlayerStruct SetPointsToPlayers(Game1.PlayerStruct playerOne)
        {
            // Moves the score gained from shots since the last call into the player and zeroes it,
            // so it is not added twice.
            playerOne.UpdateScore(P1_BulletScoreGain);
            P1_BulletScoreGain = 0;
            return playerOne;
        }

        #endregion

        #region COLLISION METHODS

        public void UpdatePaddleCollisions(Paddle paddle, bool isPlayerOnePaddle)
        {
            for (int i = 0; i < bulletTargetList.Count; i++)
            {
                // Each hit removes the shot and adds to P1_healthLossToBullet: bulletDamage * 10
                // for a laser, bulletDamage * 5 otherwise, so a damage of 1 costs 10 or 5.
                if (bulletTargetList[i].UpdateObjectCollisions(paddle.spriteRect))
                {
                    if (bulletTargetList[i].fromLazer)
                    {
                        P1_healthLossToBullet += bulletDamage * 10;

                        MessageClass.initializeNewCollisionMessage("Health - " + (bulletDamage * 2).ToString(), bulletTargetList[i].spriteRect, .2f, 
                                                        Game1.light.AddNoiseToColor(Color.Red, 
                                                        Game1.light.random.Next(), 75, true)
                                                        , .5f, FontClass.getSize(30, Game1.playAreaRect.Width), 3);
                    }
                    else
                    {
                        P1_healthLossToBullet += bulletDamage * 5;

                        MessageClass.initializeNewCollisionMessage("Health - " + bulletDamage.ToString(), bulletTargetList[i].spriteRect, .2f,
                                                        Game1.light.AddNoiseToColor(Color.Red,
                                                        Game1.light.random.Next(), 75, true)
                                                        , .5f, FontClass.getSize(30, Game1.playAreaRect.Width), 3);
                    }

                    bulletTargetList.Remove(bulletTargetList[i]);
                    // i-- keeps the shot that moved into slot i from being skipped.
                    i--;
                }
            }
        }

        ///the bool it returns is if the target is dead
        public bool UpdateTargetCollisions(Target target, ref bool machineGun)
        {
            //num of bullets on paddle
            for (int i = 0; i < bulletPaddleList.Count; i++)
            {
                //num of target
                if (bulletPaddleList[i].UpdateObjectCollisions(target.spriteRect))
                {
                    // Stops at the first paddle shot that hits; the out parameter reports whether
                    // that shot came from the machine gun.
                    machineGun = bulletPaddleList[i].fromMachineGun;

                    P1_BulletScoreGain += target.AddBulletPoints();
                    // Lasers stay in the list after hitting, so one laser can hit again on later
                    // calls.
                    if (!bulletPaddleList[i].fromLazer)
                    {
                        bulletPaddleList.Remove(bulletPaddleList[i]);
                    }
                    return true;
                }
            }
            return false;
        }

        public bool UpdateItemCollisions(Item item, ref BulletOwner killOwner)
        {
            //num of bullets on paddle
            for (int i = 0; i < bulletPaddleList.Count; i++)
            {
                if (bulletPaddleList[i].UpdateObjectCollisions(item.spriteRect))
                {
                    // Unlike target hits, every shot that hits an item is removed, lasers
                    // included, and its owner is passed out.
                    killOwner = bulletPaddleList[i].onwer;
                    bulletPaddleList.Remove(bulletPaddleList[i]);
                    return true;
                }
            }
            return false;
        }

        #endregion


        public void Draw(SpriteBatch spritebatch)
        {
            // Target shots are drawn first, so paddle shots appear on top.
            for (int i = 0; i < bulletTargetList.Count; i++)
            {
                bulletTargetList[i].DrawBullet(spritebatch);
            }

            for (int i = 0; i < bulletPaddleList.Count; i++)
            {
                bulletPaddleList[i].DrawBullet(spritebatch);
            }
        }
    }
}
