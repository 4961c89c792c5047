/*
 * Drives the player's paddle. Each frame, Update turns keyboard or gamepad input into a horizontal
 * velocity with acceleration, braking, decay and a speed cap. It then moves the paddle (mirrored
 * while reverse controls run), wraps it across the play area edges and checks item pickups. The
 * same pass raises action flags (isLaunchCountDown, isLiftoff, isBullet, isBomb) and advances the
 * timers for the launch countdown, machine gun, reverse controls and the idle-triggered doom
 * laser. Power-up methods named after pickups change width, bullets, bombs or controls. Initialize
 * must build resetRect before Reset copies position and size from it.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using Happy_Pong;
using HappyPong.PrimaryClasses;


namespace HappyPong.Sprites
{
    // inherits from sprite class Didnt had to create new class as paddle came last
    public class Paddle : Sprite
    {

        #region Constants


        //---------------------

        private const float zeroSpeedx = 0.05422993f;
        /// <summary>
        /// Raw motion values that are never used directly: the constructor scales each through
        /// Game1.getPercentage against the play area width into MaxVel, zeroSpeed, decelaration and
        /// accelaration.
        /// </summary>
        private const float decelarationx = 0.27222994f;
        private const float accelarationx = 0.11722993f;
        private const float MaxVelx = 2.084599f;
        /// <summary>
        /// Scaled by the play area width and height in the constructor and turned into the static
        /// launchAnlgleRand through Physics.GetAngleInRadians.
        /// </summary>
        private static Vector2 launchRandCoordsx = new Vector2(0.1923453f, 0.07549921f);
        private static float initialLaunchSpeedx = 2.217391f;
        private static float launchSpeedRandx = 0.8695652f;


        //---------------------

        public const string PADDLE_ASSET_NAME = "YourGrillAnimate";
        public const int initialLaunchAngle = 90;
        public const float doomLazerSettleTimebase = 1.0f;
        /// <summary>
        /// ResetBombs restores this count, and each hot sauce pickup adds HotSauseBombGain on top.
        /// </summary>
        public const int BombResetAmount = 3;
        public const int HotSauseBombGain = 1;


        // seconds 
        private const float machineGunIntervalbase = 0.25f;
        /// <summary>
        /// Full length of the reverse-controls effect: UpdateMushroom starts the countdown from it,
        /// and UpdateReverseControl also uses it as the fade range.
        /// </summary>
        private const float ResetReverseControlsTime = 6.0f;
        #endregion

        #region Fields  
        // Textures we need to cache
        Texture2D haveBallTex;
        Texture2D noBallTex;
        Texture2D damageTex;
        /// <summary>
        /// Template animation; AddLaunchAnimation appends it to launchAnimeList so several launch
        /// effects can play at once, each advanced and dropped on its own.
        /// </summary>
        AnimationStruct launchAnime;
        Texture2D launchTex;
        //---------------------
        List<AnimationStruct> launchAnimeList = new List<AnimationStruct>();
        /// <summary>
        /// Area the launch effects are drawn in: Reset sizes it to the paddle width and six paddle
        /// heights directly above the paddle, and Update keeps its X on the paddle.
        /// </summary>
        Rectangle launchRect = Rectangle.Empty;


        /// <summary>
        /// Static, so every Paddle constructed overwrites these with values scaled from its own
        /// play area; with two paddles, the last one built sets them for both.
        /// </summary>
        public static float launchAnlgleRand;
        public static float initialLaunchSpeed;
        public static float launchSpeedRand;

        public float MaxVel;
        public float zeroSpeed;
        public float decelaration;
        public float accelaration;
        //---------------------
        public double launchTimer = 0;
        public float launchResetTime = 0.1f;
        public bool isLaunchCountDown = false;
        public bool isLiftoff = false;
        public bool isBullet = false;
        /// <summary>
        /// Per-call multiplier used when no direction is held: a velocity of 1.0 falls to 0.9,
        /// 0.81, 0.729 and so on until it drops under zeroSpeed and snaps to zero.
        /// </summary>
        public float decelFactor = 0.9f;

        public float doomLazerTimer;
        public float doomLazerSettleTime;
        public int bombLeft = 0;
        public bool isBomb = false;
        public bool isMachineGun = false;
        public bool isReverseControls = false;
        float machineGunTimer = 0;
        /// <summary>
        /// Starts at 0.3 here, but ResetmachineGun, run from Reset, replaces it with
        /// machineGunIntervalbase.
        /// </summary>
        float machineGunInterval = 0.3f;
        float ReverseControlsTimer = 0;
        /// <summary>
        /// Size of the next machine gun refill; Reset sets it back to 75 and each six pack pickup
        /// grows it.
        /// </summary>
        int bulletsInMachineGun = 75;
        int machineGunBulletsleft = 0;
        public bool activateDoom = false;
        public bool isDoomOn = false;
        public bool isNoBallTex = false;
        /// <summary>
        /// UpdateReverseControl drives its alpha: faded from the reverse timer while the effect
        /// runs, zero otherwise.
        /// </summary>
        public Color BackgoundReverseColor = Color.Purple;
        //---------------------

        public static ButtonState curState;
        public static ButtonState prevState;

        #endregion
        #region POWER_UP_METHODS

        /// <summary>
        /// Shrinks the paddle to three quarters of its width, truncated to int, but not below
        /// Game1.targetDimentions.X; a width of 200 becomes 150. Only spriteRect changes, so
        /// resetRect keeps the original width for the next Reset.
        /// </summary>
        public void UpdateBean()
        {
            spriteRect.Width = (int) (spriteRect.Width * .75f);

            if (spriteRect.Width < Game1.targetDimentions.X)
            {
                spriteRect.Width = (int) (Game1.targetDimentions.X + .5f);
            }
        }

        /// <summary>
        /// Widens the paddle by half, truncated and capped at the play area width; 200 becomes 300.
        /// Repeated pickups compound, so two give 2.25 times the width before the cap.
        /// </summary>
        public void UpdateRibs()
        {
            spriteRect.Width = (int) (spriteRect.Width * 1.5f);

            if (spriteRect.Width > playArea.Width)
            {
                spriteRect.Width = playArea.Width;
            }
        }

        /// <summary>
        /// Starts one more launch effect from the template; entries run independently, so repeated
        /// launches overlap in launchRect.
        /// </summary>
        public void AddLaunchAnimation()
        {
            AnimationStruct temp  = new AnimationStruct();
            temp = launchAnime;
            launchAnimeList.Add(temp);
        }

        /// <summary>
        /// Advances each running launch effect by deltaTime through AnimationClass.UpdateAnimations
        /// and writes the result back. An effect that reports FLAG_animationReset is removed, and i
        /// steps back so the entry that shifts into its slot is not skipped.
        /// </summary>
        public void UpdateLaunchAnimation(float deltaTime)
        {
            var temp = new AnimationStruct();
            for (int i = 0; i < launchAnimeList.Count; i++)
            {
                temp = launchAnimeList[i];
                temp = AnimationClass.UpdateAnimations(temp, deltaTime);

                if (temp.FLAG_animationReset)
                {
                    launchAnimeList.Remove(launchAnimeList[i]);
                    i--;
                }
                else
                {
                    launchAnimeList[i] = temp;
                }
            }
        }
        #endregion
        #region Initialization


        public Paddle(ContentManager Content)
            : base(Content, PADDLE_ASSET_NAME)
        {

            // spriteTex, set up by the base constructor from PADDLE_ASSET_NAME, serves as the
            // with-ball texture; the other textures come from the same sprite folder.
            haveBallTex = spriteTex;
            noBallTex = AnimationClass.LoadAnimation(Content, SPRITE_FOLDER_NAME, (PADDLE_ASSET_NAME + "NoBall"));
           damageTex = AnimationClass.LoadAnimation(Content,SPRITE_FOLDER_NAME, "YourGrillHit");
            launchTex = AnimationClass.LoadAnimation(Content, SPRITE_FOLDER_NAME, "launchBallStuff");
            launchAnime = new AnimationStruct(launchTex, 3,0,false,rand, .05f);
            spriteAnime.frameNextTime *= 1.5f;

            MaxVel = Game1.getPercentage(MaxVelx, playArea.Width);
            zeroSpeed = Game1.getPercentage(zeroSpeedx, playArea.Width);
            decelaration = Game1.getPercentage(decelarationx, playArea.Width);
            accelaration = Game1.getPercentage (accelarationx, playArea.Width);
            initialLaunchSpeed =  Game1.getPercentage(initialLaunchSpeedx, playArea.Height);
            launchSpeedRand =  Game1.getPercentage( launchSpeedRandx, playArea.Height);
            launchAnlgleRand = Physics.GetAngleInRadians(new Vector2((Game1.getPercentage(launchRandCoordsx.X, playArea.Width)),
                (Game1.getPercentage(launchRandCoordsx.Y, playArea.Height))));
        }

        /// <summary>
        /// Sets how long the paddle must sit idle before the doom laser triggers: a whole number
        /// drawn from rand.Next, with lower ranges at higher challenge levels. A level not listed
        /// keeps the previous value. Reset calls this every time, so each round draws afresh.
        /// </summary>
        public void SetChallegngLevel(Game1.ChallengeLevel challenge )
        {
            switch (challenge)
            {
                case Game1.ChallengeLevel.Newbie:
                    doomLazerSettleTime = rand.Next(8, 15);
                    break;
                case Game1.ChallengeLevel.ComeAtMeBrochacho:
                    doomLazerSettleTime = rand.Next(6, 12);
                    break;
                case Game1.ChallengeLevel.CEOofBosstown:
                    doomLazerSettleTime = rand.Next(4, 8);
                    break;
                case Game1.ChallengeLevel.GetReadyToDie:
                    doomLazerSettleTime = rand.Next(2, 6);
                    break;

            }
        }

        /// <summary>
        /// The paddle is five target widths wide and one target height tall, centered horizontally
        /// and resting on the bottom of the play area. With the play area at X 0, width 800 and a
        /// paddle width of 100, X is 0 + 400 - 50 + 0.5 = 350.5.
        /// </summary>
        public override void Initialize()
        {

            spriteColor = Color.White;
            float width = Game1.targetDimentions.X * 5;
            float height = Game1.targetDimentions.Y;

            // Initial velocity for the spriteTex... just left... don't really need it. set it in reset() and update()
            resetVelocity.Y = 0;        
            resetVelocity.X = 0;
            // Place spriteTex in center and nearly at the bottom...
            spritePos.X = playArea.X +                          // Left edge
                                (playArea.Width / 2) -          // Center screen horizontally
                                (width / 2) +                   // Adjust spriteTex width
                                0.5f;                           // Round UP
            
            spritePos.Y = playArea.Y +                          // Top edge
                                 playArea.Height -              // Bottom edge
                                 height +                       // Adjust spriteTex height
                                 0.5f;                          // Round UP

            
            // SET RESET() VARIABLES
            // Set the Base Size... this is our "width" size for the spriteTex.

            resetRect = new Rectangle(
                            (int)spritePos.X,                   // x              
                            (int)spritePos.Y,                   // y
                            (int)(width + 0.5f),                // width
                            (int)(height + 0.5f) );             // height
            // MUST place this at the end. Currently this just calls Reset();
            base.Initialize();
        }
        /// <summary>
        /// Returns power-ups, timers and most flags to their starting state and puts the paddle
        /// back at resetRect. isBullet, isLiftoff and isLaunchCountDown keep their values across
        /// this call.
        /// </summary>
        public override void Reset()
        {
            
            SetChallegngLevel(Game1.challengeLevel);       
            bulletsInMachineGun = 75;
            doomLazerTimer = 0;
            activateDoom = false;
            isDoomOn = false;
            launchAnimeList.Clear();
            // Setting SpriteTex Variables
            // Set the position (x and y)
            spritePos.X = resetRect.X;
            spritePos.Y = resetRect.Y;
            // set the rectangle
            spriteRect = resetRect;
            // A 20-high paddle at Y 580 gets a launch box 120 high starting at Y 460, ending
            // exactly at the paddle's top.
            launchRect.Width = resetRect.Width;
            launchRect.Height = resetRect.Height * 6;
            launchRect.Y = resetRect.Y - launchRect.Height;
            velocity = resetVelocity;
            ResetmachineGun();
            ResetReverseControl();
            ResetBombs();
            base.Reset();
        }
        /// <summary>
        /// Also restores the firing interval that UpdateMachineGun shortens with each shot.
        /// </summary>
        private void ResetmachineGun()
        {
            isMachineGun = false;
            machineGunTimer = 0;
            machineGunInterval = machineGunIntervalbase;
            machineGunBulletsleft = 0;
        }
        /// <summary>
        /// Turns the machine gun on and adds a magazine whose size first grows by
        /// Game1.VisibilityByLevel(3). If that returns 5, the first pickup after Reset adds 80
        /// shots and a second adds 85 more. The timer restarts, but the shortened interval carries
        /// on.
        /// </summary>
        public void UpdateSixPack()
        {
            isMachineGun = true;
            machineGunTimer = 0;
            bulletsInMachineGun += Game1.VisibilityByLevel(3);
            machineGunBulletsleft += bulletsInMachineGun;

        }
        private void ResetReverseControl()
        {
            isReverseControls = false;
            ReverseControlsTimer = 0;
        }
        /// <summary>
        /// Starts or restarts the effect at full length; a second pickup while it is active resets
        /// the countdown rather than extending it.
        /// </summary>
        public void UpdateMushroom()
        {
            isReverseControls = true;
            ReverseControlsTimer = ResetReverseControlsTime;
        }

        #endregion
        #region Update and Draw


        /// <summary>
        /// Order matters: input sets the velocity before UpdatePosition uses it, and
        /// UpdateRectangle refreshes spriteRect before the doom, wall and item checks read it.
        /// launchRect then follows the paddle's X before the effects advance.
        /// </summary>
        public void Update(float deltaTime, bool isPlayerOne,  bool isBallsOnPaddle)
        {



            // The pad drives the paddle once it is the active controller; otherwise the keyboard does.
            if (InputClass.isActiveControllorSet)
                UpdateXboxVelocity();
            else
                UpdateVelocity();
            UpdateReverseControl(deltaTime);
            // Movement scales with 45 plus the current level, so the same velocity covers more
            // ground later on; at level 3, a call moves velocity.X times deltaTime times 48.
            UpdatePosition(deltaTime * (45 +Game1.stat.level));
            if (InputClass.isActiveControllorSet)
                UpdateLaunches_XBOX(deltaTime,isBallsOnPaddle);
            else
                UpdateLaunches_PC(deltaTime, isBallsOnPaddle);
            // Once the laser is on, idle time stops accumulating until the owner or Reset clears isDoomOn.
            if(!isDoomOn)
            {
                UpdateDoomCheck(deltaTime);
            }
            UpdateRectangle();
            UpdateWallCollisions();
            UdpateItemCollisions(isPlayerOne);
            launchRect.X = spriteRect.X;
            UpdateLaunchAnimation(deltaTime);
            // MUST place this at the end. Currently this just calls Update();
            base.Update(deltaTime);
        }


        /// <summary>
        /// Keyboard steering. Holding one direction alone builds speed: from a near-stop the
        /// velocity first jumps to zeroSpeed, then grows by accelaration. While the paddle still
        /// moves the other way faster than zeroSpeed, the decelaration step applies instead. With
        /// both keys held or neither, no branch runs and the paddle coasts down through
        /// decelFactor.
        /// </summary>
        private void UpdateVelocity()
        {

            bool hasInput = false;
            if (Game1.CheckKey(GameKeys.Right, Condition.Pressed) &&
                Game1.CheckKey(GameKeys.Left, Condition.Released))
            {
                if (Math.Abs(velocity.X) < zeroSpeed) velocity.X = zeroSpeed;

                if (velocity.X < -zeroSpeed)
                {
                    velocity.X += decelaration;
                }
                else
                {
                    velocity.X += accelaration;
                }
                hasInput = true;
            }

            if (Game1.CheckKey(GameKeys.Left, Condition.Pressed) &&
                Game1.CheckKey(GameKeys.Right, Condition.Released))
            {
                if (Math.Abs(velocity.X) < zeroSpeed) velocity.X = -zeroSpeed;

                if (velocity.X > zeroSpeed)
                {
                    velocity.X -= decelaration;
                }
                else
                {
                    velocity.X -= accelaration;
                }
                hasInput = true;
            }
            // If there is no input then the PADDLE should decelerate.
            if (!hasInput)
            {
                velocity.X *= decelFactor;
            }

            // less than zeroSpeed then to zero
            if (Math.Abs(velocity.X) < zeroSpeed) velocity.X = 0;

            // Too fast...
            if (Math.Abs(velocity.X) > MaxVel)
            {
                velocity.X = (velocity.X > 0) ? MaxVel : -MaxVel;
            }
        }

        /// <summary>
        /// Accumulates time while the paddle is nearly still or hangs partly outside the play area.
        /// Moving again only pauses the count: the timer clears only when it reaches
        /// doomLazerSettleTime or on Reset, so short idle spells add up. With a settle time of 6,
        /// three separate two-second pauses set activateDoom.
        /// </summary>
        private void UpdateDoomCheck(float deltaTime)
        {
            if (!activateDoom)
            {
                if (Math.Abs(velocity.X) < zeroSpeed ||
                spriteRect.X < playArea.X ||
                spriteRect.X + spriteRect.Width > playArea.X + playArea.Width)
                {

                    doomLazerTimer += deltaTime;

                    // activateDoom latches true until the owner clears it or Reset runs. The owner is
                    // expected to consume it and set isDoomOn.
                    if (doomLazerTimer >= doomLazerSettleTime)
                    {
                        activateDoom = true;
                        doomLazerTimer = 0;
                    }

                }
            }
        }




        /// <summary>
        /// Same steering rules as UpdateVelocity, but direction comes from the X of both
        /// thumbsticks combined by Physics.AddVectors, with 0.25 as a dead zone. X cannot pass both
        /// thresholds, so at most one branch runs per call.
        /// </summary>
        private void UpdateXboxVelocity()
        {
            bool hasInput = false;
 
            Vector2 ThumbsticLeft = InputClass.GetThumbsticLeft();
            Vector2 ThumbsticRight = InputClass.GetThumbsticRight();
            Vector2 moveLr = Physics.AddVectors(ThumbsticLeft, ThumbsticRight);

            // neautral still. 
            if (moveLr.X > 0.25f)
            {
                if (Math.Abs(velocity.X) < zeroSpeed) velocity.X = zeroSpeed;

                if (velocity.X < -zeroSpeed)
                {
                    velocity.X += decelaration;
                }
                else
                {
                    velocity.X += accelaration;
                }
                hasInput = true;
            }

            if (moveLr.X < -0.25f)
            {
                if (Math.Abs(velocity.X) < zeroSpeed) velocity.X = -zeroSpeed;

                if (velocity.X > zeroSpeed)
                {
                    velocity.X -= decelaration;
                }
                else
                {
                    velocity.X -= accelaration;
                }
                hasInput = true;
            }
            // If there is no input then the PADDLE should decelerate.
            if (!hasInput)
            {
                velocity.X *= decelFactor;
            }

            // less than zeroSpeed then to zero
            if (Math.Abs(velocity.X) < zeroSpeed) velocity.X = 0;

            // Too fast...
            if (Math.Abs(velocity.X) > MaxVel)
            {
                velocity.X = (velocity.X > 0) ? MaxVel : -MaxVel;
            }

        }


        /// <summary>
        /// deltaTime already carries the level factor from Update. Reverse controls flip only the
        /// applied movement; velocity keeps the direction the player pressed, so the acceleration
        /// rules behave as usual.
        /// </summary>
        private void UpdatePosition(float deltaTime)
        {
            if (!isReverseControls)
            {
                spritePos.X += velocity.X * deltaTime;
            }
            else
            {
                spritePos.X -= velocity.X * deltaTime;
            }
        }

        /// <summary>
        /// Wraps instead of blocking. Once the paddle's right edge passes the left boundary, it
        /// reappears at the right boundary; once its left edge passes the right boundary, it sits
        /// one paddle width left of the play area and slides back in. A paddle only partly outside
        /// is left alone, and UpdateDoomCheck counts that as idle.
        /// </summary>
        private void UpdateWallCollisions()
        {
            if (spritePos.X + spriteRect.Width < playArea.X)
            {
                spritePos.X = playArea.X + playArea.Width;
            }
            else if (spritePos.X > playArea.X + playArea.Width)
            {
                spritePos.X = playArea.X - spriteRect.Width;
            }
        }

        /// <summary>
        /// Game1.items checks collisions against the paddle's current rectangle, with the flag
        /// telling it which player this paddle belongs to.
        /// </summary>
        private void UdpateItemCollisions(bool isOnePl)
        {
            Game1.items.CheckColliison(spriteRect, isOnePl);
        }


        private void ResetBombs()
        {
            bombLeft = BombResetAmount;
            isBomb = false;
        }
        /// <summary>
        /// Adds HotSauseBombGain to bombLeft with no upper limit.
        /// </summary>
        public void UpdateHotSause()
        {

            bombLeft += HotSauseBombGain;
        }


        /// <summary>
        /// Maps keys to action flags on the press edge only, so a held key does not repeat. Space
        /// starts the launch countdown unless the variant is bullets only, V requests a bullet
        /// unless it is balls only, and B requests a bomb in any variant, whatever bombLeft holds.
        /// Nothing here clears isBullet or isBomb once set.
        /// </summary>
        private void UpdateLaunches_PC(float deltaTime, bool isBallsOnPaddle)
        {
            if (Game1.gameVariant != Game1.GameVariant.BulletsOnly)
            {
                if (Game1.CheckKey(GameKeys.Space, Condition.Just_Pressed))
                {
                    isLaunchCountDown = true;
                    launchTimer = launchResetTime;
                }
            }
            if (Game1.gameVariant != Game1.GameVariant.BallsOnly)
            {
                if (Game1.CheckKey(GameKeys.V, Condition.Just_Pressed))
                {
                    isBullet = true;
                }
            }
            if (Game1.CheckKey(GameKeys.B, Condition.Just_Pressed))
            {
                isBomb = true;
            }

            UpdateMachineGun(deltaTime);

            // The countdown runs only while a ball sits on the paddle. Otherwise it freezes with
            // isLaunchCountDown still set, resumes when a ball returns, and the tint goes back to
            // white.
            if (isBallsOnPaddle)
            {
                UpdateLaunchCoundown(deltaTime);
            }
            else
            {
                spriteColor = Color.White;
            }
        }
        /// <summary>
        /// Gamepad version of UpdateLaunches_PC, with the same flags and variant rules; each action
        /// accepts four buttons.
        /// </summary>
        private void UpdateLaunches_XBOX(float deltaTime, bool isBallsOnPaddle)
        {
            if (Game1.gameVariant != Game1.GameVariant.BulletsOnly)
            {
                if (InputClass.CheckXbox_A_buttonJustPressed()|| InputClass.CheckXbox_B_buttonJustPressed()
                    || InputClass.CheckXbox_DPadLeft_buttonJustPressed()|| InputClass.CheckXbox_DPadDown_buttonJustPressed())
                {
                    isLaunchCountDown = true;
                    launchTimer = launchResetTime;
                }
            }
            if (Game1.gameVariant != Game1.GameVariant.BallsOnly)
            {
                if (InputClass.CheckXbox_RTrigger_buttonJustPressed()|| InputClass.CheckXbox_LTrigger_buttonJustPressed()||
                    InputClass.CheckXbox_Y_buttonJustPressed()||InputClass.CheckXbox_DPadUp_buttonJustPressed())
                {
                    isBullet = true;
                }
            }
            if (InputClass.CheckXbox_RShoulder_buttonJustPressed()||InputClass.CheckXbox_LShoulder_buttonJustPressed()
                ||InputClass.CheckXbox_X_buttonJustPressed()||InputClass.CheckXbox_DPadRight_buttonJustPressed())
            {
                isBomb = true;
            }

            UpdateMachineGun(deltaTime);

            if (isBallsOnPaddle)
            {
                UpdateLaunchCoundown(deltaTime);
            }
            else
            {
                spriteColor = Color.White;
            }
        }

        /// <summary>
        /// Counts launchTimer down from launchResetTime, tinting the paddle through
        /// LiteLightClass.colorHotByTime. At zero it raises isLiftoff, stops, rearms the timer and
        /// clears the tint. Pressing launch again mid-count restarts from the full time.
        /// </summary>
        private void UpdateLaunchCoundown(float deltaTime)
        {
            if (isLaunchCountDown)
            {

                launchTimer -= deltaTime;
                spriteColor = LiteLightClass.colorHotByTime((float)launchTimer, launchResetTime);
                if (launchTimer <= 0)
                {
                    isLiftoff = true;
                    isLaunchCountDown = false;
                    launchTimer = launchResetTime;
                    spriteColor = Color.White;
                }
            }
        }
        /// <summary>
        /// Auto-fires by raising isBullet once the previous bullet flag has cleared and enough time
        /// has built up. Each shot cuts the interval by 3 percent and subtracts the new, shorter
        /// interval, keeping any overshoot, so from 0.25 the gaps go 0.2425, 0.2352 and so on. With
        /// no shots left, the gun switches off on the next call.
        /// </summary>
        private void UpdateMachineGun(float deltaTime)
        {
            if (isMachineGun)
            {
                if (machineGunBulletsleft <= 0)
                {
                    ResetmachineGun();
                }
                else
                {
                    machineGunTimer += deltaTime;

                    if (!isBullet && machineGunTimer >= machineGunInterval)
                    {
                        machineGunInterval *= 0.97f;
                        machineGunTimer -= machineGunInterval;
                        isBullet = true;

                        machineGunBulletsleft--;
                    }
                }
            }
        }

        /// <summary>
        /// Draws the no-ball texture when isNoBallTex is set or the variant is bullets only, and
        /// the with-ball texture otherwise; both are cut by the current animation frame. Launch
        /// effects follow in reverse list order over the shared launchRect with the same tint.
        /// </summary>
        public void DrawPaddle(SpriteBatch spriteBatch)
        {
            // Update:   isNoBallTex     = isBallOnPaddle;
            // Also Update:   Game1.DrawText
            if ((isNoBallTex&& Game1.gameVariant != Game1.GameVariant.BulletsOnly)||Game1.gameVariant == Game1.GameVariant.BulletsOnly)
            {
                // Note... we loose the .5f here :(

                spriteBatch.Draw(noBallTex,
                                    spriteRect,
                                    spriteAnime.frameRect,
                                    spriteColor);
            }
            else
            {
                spriteBatch.Draw(haveBallTex,
                                    spriteRect,
                                    spriteAnime.frameRect,
                                    spriteColor);
            }

            for (int i = launchAnimeList.Count - 1; i >= 0; i--)
            {
                spriteBatch.Draw(launchTex, launchRect, launchAnimeList[i].frameRect, spriteColor);

            }
            
        }

        /// <summary>
        /// Stretches the whole hit texture over the paddle rectangle, untinted and with no
        /// animation frame.
        /// </summary>
        public void DrawDammage(SpriteBatch spriteBatch)
        {

            spriteBatch.Draw(damageTex,
                                    spriteRect,
                                    Color.White);


        }
        /// <summary>
        /// While reversed, counts the timer down and sets the background alpha through
        /// TransitionClass.FadeOut, with the timer capped at the full effect length; at zero,
        /// reverse switches off. Otherwise the alpha stays zero.
        /// </summary>
        private void UpdateReverseControl(float deltaTime)
        {
            if (isReverseControls)
            {
                ReverseControlsTimer -= deltaTime;
               
                BackgoundReverseColor.A = TransitionClass.FadeOut(ReverseControlsTimer > ResetReverseControlsTime? ResetReverseControlsTime : ReverseControlsTimer ,ResetReverseControlsTime, 100);
                if (ReverseControlsTimer <= 0)
                {
                    ResetReverseControl();
                }
            }
            else
            {
                BackgoundReverseColor.A = 0 ;
            }
        }


        #endregion
        /// <summary>
        /// Averages the incoming angle with one set by where the bouncing rectangle's center lands
        /// on the paddle: 150 at the left edge, 90 in the middle and 30 at the right edge. Centers
        /// beyond the edges fall outside that range. Take paddle X 100, width 200 and center 150:
        /// 50 * 120 / 200 = 30, then 120 - 30 + 30 = 120, so a source angle of 60 returns 90. The
        /// scaling is integer arithmetic, so remainders drop before the float assignment.
        /// </summary>
        public float GetBounceAngle(Rectangle bounceRect, float souceAngle)
        {
            int xSize = 150;
            int Baseline = 30;
            int XreatedOffset = spriteRect.X;
            int height = bounceRect.Center.X - XreatedOffset;

            int size = spriteRect.X + spriteRect.Width - XreatedOffset;
            float percent = ((height) * (xSize - Baseline)) / size;
            percent = (xSize - Baseline) - percent;
            percent += Baseline;
            float ranAngle = (souceAngle + percent )/2;

            return ranAngle;

        }


        /// <summary>
        /// The horizontal speed is the paddle's own; the vertical is initialLaunchSpeed plus
        /// Game1.getRandomValue of launchSpeedRand truncated to int.
        /// </summary>
        public Vector2 LaunchObject()
        {
            return new Vector2(velocity.X,
                                        initialLaunchSpeed + Game1.getRandomValue((int) launchSpeedRand));

        }

    }
}
