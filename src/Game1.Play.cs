using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using HappyPong.PrimaryClasses;
using HappyPong.Sprites;

namespace HappyPong
{
    /// <summary>
    /// The GAME screen: the paddle, balls, bullets, targets, items and smoke of one game, the
    /// player's score and health, the level, the opening tutorial and the end of the game.
    /// </summary>
    public partial class Game1
    {
        #region Play constants
        public const int START_HEALTH = 100;
        /// <summary>Health a target costs when it reaches the paddle or gets past it.</summary>
        public const int TARGET_DAMAGE = 2;
        /// <summary>Seconds of play to each level.</summary>
        public const float LEVEL_TIME = 20f;
        /// <summary>Seconds each tutorial picture takes to fade in, and again to fade out.</summary>
        public const float TUTORIAL_FADE_TIME = 0.8f;
        const int TUTORIAL_OBJECTIVES = 6;
        /// <summary>The gap between two spawns, in % of the play-area height.</summary>
        const float SPAWN_GAP = 30;
        /// <summary>Every third spawn is a group instead of a wave.</summary>
        const int GROUP_EVERY = 3;
        /// <summary>Seconds a paddle bullet takes to cross the play area.</summary>
        const float BULLET_CROSS_TIME = 1f;
        /// <summary>Seconds the doom laser takes to fall through the play area.</summary>
        const float DOOM_CROSS_TIME = 0.75f;
        /// <summary>Seconds the damaged paddle shows after a loss of health.</summary>
        const float DAMAGE_SHOW_TIME = 0.2f;
        /// <summary>The names the word waves of the Credits variant spell, one a wave.</summary>
        static readonly string[] creditNames = { "Jordan Blake", "Taylor Brooks", "Morgan Ellsworth", "Dakota Whitfield",
                                                 "Lee Blake", "Owen Fairley", "Nate Holmes", "Mr. Corwell" };
        #endregion

        #region Play state
        internal static Paddle paddle;
        internal static BallCollection balls;
        internal static SmokeCollection smoke;
        internal static List<Target> targets = new List<Target>();
        internal static PlayerStruct playerOne;
        internal static int health;
        static TargetFace face;
        static TargetTraits.TargetTraitAccessManager traitManager;
        static Texture2D whiteTex;
        /// <summary>The doom laser while it falls.</summary>
        static Bullet doomLazer;
        static float waveTimer;
        static int spawnCount;
        static float levelTimer;
        static float damageTimer;
        static float tutorialTimer;
        static int tutorialObjective;
        static bool isGameOver;
        #endregion

        partial void LoadPlayContent()
        {
            paddle = new Paddle(Content);
            balls = new BallCollection(Content);
            balls.Initialize();
            bullets = new BulletCollection(Content);
            smoke = new SmokeCollection(Content);
            items.LoadContent(Content);
            face = new TargetFace(Content, GraphicsDevice);
            traitManager = new TargetTraits.TargetTraitAccessManager(true);
            whiteTex = Content.Load<Texture2D>(Sprite.SPRITE_FOLDER_NAME + "white");
            HUD.DataMessages.graphTex = whiteTex;
        }

        /// <summary>
        /// Everything back to the start for gameVariant and challengeLevel, with the tutorial first.
        /// </summary>
        partial void StartNewGame()
        {
            stat.Reset();
            playerOne = new PlayerStruct();
            health = START_HEALTH;
            isGameOver = false;
            MessageClass.ResetMessages();

            paddle.Initialize();
            balls.Reset(paddle);
            bullets.Reset(challengeLevel, gameVariant);
            smoke.Reset();
            items.Reset();
            for (int i = targets.Count - 1; i >= 0; i--)
            {
                RemoveTarget(i);
            }

            new TargetTraits.TargetTraitIDStats().ResetTargetStats(gameVariant, challengeLevel, new Point(playAreaRect.Width, playAreaRect.Height));
            traitManager.ResetTraitManagers(challengeLevel, gameVariant);
            face.ResetBodyCollections();

            doomLazer = null;
            waveTimer = 0;
            spawnCount = 0;
            levelTimer = 0;
            damageTimer = 0;
            isTutorialOver = false;
            tutorialTimer = 0;
            tutorialObjective = 0;

            AudioClass.BeginGameSong();
        }

        partial void UpdatePlay(GameTime gameTime)
        {
            if (isGameOver)
                return;
            float deltaTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            UpdateTutorial(deltaTime);
            UpdatePaddle(deltaTime);
            // BulletsOnly plays without a ball.
            if (gameVariant != GameVariant.BulletsOnly)
            {
                balls.Update(deltaTime, ref smoke, paddle, true);
            }
            UpdateBallTargetCollisions();
            playerOne = bullets.Update(deltaTime, playerOne, paddle.spriteRect);
            bullets.UpdatePaddleCollisions(paddle, true);
            UpdateTargets(deltaTime);
            playerOne = bullets.SetPointsToPlayers(playerOne);
            items.Update(deltaTime);
            smoke.ballCollision.Update(deltaTime);
            smoke.targetCollision.Update(deltaTime);
            InputClass.UpdateRumble(deltaTime);

            if (isTutorialOver)
            {
                UpdateWaves(deltaTime);
                UpdateLevel(deltaTime);
            }

            if (bullets.P1_healthLossToBullet > 0)
            {
                DamagePlayer(bullets.P1_healthLossToBullet);
                bullets.P1_healthLossToBullet = 0;
            }
            damageTimer -= deltaTime;

            if (health <= 0)
            {
                EndGame();
            }
            else
            {
                stat.Update(deltaTime, playerOne.score, targets.Count, health, bullets.P1_Bulletsfired, bullets.P1_BulletAcc);
            }
        }

        partial void DrawPlay(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();
            spriteBatch.Draw(BackgroundManager.GetBackgoundTexture_Variant(), playAreaRect, Color.White);
            spriteBatch.Draw(whiteTex, playAreaRect, Color.FromNonPremultiplied(paddle.BackgoundReverseColor.ToVector4()));

            foreach (Target target in targets)
            {
                target.DrawTarget(spriteBatch);
            }
            items.Draw(spriteBatch);
            if (gameVariant != GameVariant.BulletsOnly)
            {
                balls.Draw(spriteBatch);
            }
            paddle.DrawPaddle(spriteBatch);
            if (damageTimer > 0)
            {
                paddle.DrawDammage(spriteBatch);
            }
            bullets.Draw(spriteBatch);
            smoke.ballCollision.Draw(spriteBatch);
            smoke.targetCollision.Draw(spriteBatch);

            DrawText(spriteBatch);
            if (!isTutorialOver)
            {
                DrawTutorial(spriteBatch);
            }
            spriteBatch.End();
        }

        #region Paddle
        /// <summary>
        /// Moves the paddle and acts on what it asks for: a launch, a shot, a bomb, the doom laser.
        /// </summary>
        void UpdatePaddle(float deltaTime)
        {
            paddle.Update(deltaTime, true, balls.numBallsOnPaddle > 0);
            paddle.isNoBallTex = balls.numBallsOnPaddle == 0;

            if (paddle.isLiftoff)
            {
                paddle.isLiftoff = false;
                balls.LaunchNewBalls(paddle);
                paddle.AddLaunchAnimation();
                InputClass.AddRumble_Launch();
            }

            if (paddle.isBullet)
            {
                paddle.isBullet = false;
                bullets.AddPaddleBullets(new Vector2(0, -playAreaRect.Height / BULLET_CROSS_TIME), paddle.spriteRect,
                    paddle.isMachineGun, true, false);
                InputClass.AddRumble_Shoot();
            }

            if (paddle.isBomb)
            {
                paddle.isBomb = false;
                if (paddle.bombLeft > 0)
                {
                    paddle.bombLeft--;
                    DropBomb();
                }
            }

            UpdateDoom();
        }

        /// <summary>
        /// A bomb hits every target in the play area with all its strength.
        /// </summary>
        void DropBomb()
        {
            foreach (Target target in targets)
            {
                if (playAreaRect.Intersects(target.spriteRect))
                {
                    playerOne.UpdateScore(target.AddBulletPoints());
                    target.Hit(target.data.currentStrength);
                    smoke.targetCollision.AddParticles(new Vector2(target.spriteRect.Center.X, target.spriteRect.Center.Y), 2);
                }
            }
            InputClass.AddRuble_Bomb();
        }

        /// <summary>
        /// When the paddle has idled too long, a laser falls from the top at it. Once the laser is
        /// gone the paddle can idle into the next one.
        /// </summary>
        void UpdateDoom()
        {
            if (paddle.activateDoom && !paddle.isDoomOn)
            {
                paddle.isDoomOn = true;
                bullets.AddTargetBullet(new Vector2(0, playAreaRect.Height / DOOM_CROSS_TIME),
                    new Rectangle(paddle.spriteRect.Center.X, playAreaRect.Top, 0, 0), true);
                doomLazer = bullets.bulletTargetList[bullets.bulletTargetList.Count - 1];
            }
            else if (paddle.isDoomOn && !bullets.bulletTargetList.Contains(doomLazer))
            {
                paddle.isDoomOn = false;
                paddle.activateDoom = false;
            }
        }

        void DamagePlayer(int amount)
        {
            health -= amount;
            damageTimer = DAMAGE_SHOW_TIME;
            InputClass.AddRumble_DamageHand();
        }
        #endregion

        #region Targets
        /// <summary>
        /// A ball that meets a target bounces off it and takes one of its strength, for points.
        /// </summary>
        void UpdateBallTargetCollisions()
        {
            foreach (Ball ball in balls.ballList)
            {
                if (ball.isWithPaddle)
                    continue;
                foreach (Target target in targets)
                {
                    if (!target.isDead && Sprite.isColliding(ball.spriteRect, target.spriteRect))
                    {
                        ball.BounceOff(target.spriteRect);
                        target.Hit(1);
                        playerOne.UpdateScore(target.AddBulletPoints());
                        smoke.CreateBallTargetSmoke(new Vector2(ball.spriteRect.Center.X, ball.spriteRect.Center.Y));
                        InputClass.AddRumble_DamageTarget();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Moves and fires every target and takes the paddle's bullets on them. A target that
        /// reaches the paddle or gets past it costs health and is gone; a finished one is killed.
        /// </summary>
        void UpdateTargets(float deltaTime)
        {
            for (int i = targets.Count - 1; i >= 0; i--)
            {
                Target target = targets[i];
                target.Update(deltaTime);

                bool isMachineGun = false;
                if (bullets.UpdateTargetCollisions(target, ref isMachineGun))
                {
                    target.Hit(1);
                    smoke.CreateBulletTargetSmoke(new Vector2(target.spriteRect.Center.X, target.spriteRect.Bottom));
                    InputClass.AddRumble_DamageTarget();
                }

                if (Sprite.isColliding(target.spriteRect, paddle.spriteRect))
                {
                    smoke.CreatePaddleTargetSmoke(new Vector2(target.spriteRect.Center.X, target.spriteRect.Bottom));
                    DamagePlayer(TARGET_DAMAGE);
                    RemoveTarget(i);
                }
                else if (target.spriteRect.Top > playAreaRect.Bottom)
                {
                    DamagePlayer(TARGET_DAMAGE);
                    RemoveTarget(i);
                }
            }

            // Going down the list, a target an explosion finishes below this one is removed in
            // the same pass, one above it in the next frame.
            for (int i = targets.Count - 1; i >= 0; i--)
            {
                if (targets[i].isDead)
                {
                    Target target = targets[i];
                    RemoveTarget(i);
                    stat.targetsKilled++;
                    if (target.data.can_Explode)
                    {
                        Explode(target);
                    }
                }
            }
        }

        /// <summary>
        /// Every target in the blast takes one hit, for points.
        /// </summary>
        void Explode(Target exploding)
        {
            Rectangle blast = exploding.GetExplosionRect();
            smoke.targetCollision.AddParticles(new Vector2(blast.Center.X, blast.Center.Y), 4);
            foreach (Target target in targets)
            {
                if (!target.isDead && blast.Intersects(target.spriteRect))
                {
                    target.Hit(1);
                    playerOne.UpdateScore(target.AddBulletPoints());
                }
            }
        }

        /// <summary>
        /// Each target owns its face, which goes with it.
        /// </summary>
        static void RemoveTarget(int index)
        {
            targets[index].spriteTex.Dispose();
            targets.RemoveAt(index);
        }

        /// <summary>
        /// The next spawn comes down once the last one has come down its own height and SPAWN_GAP,
        /// or at once when no target is left: in Credits a name, otherwise a wave, every GROUP_EVERY-th a group.
        /// </summary>
        void UpdateWaves(float deltaTime)
        {
            waveTimer -= deltaTime;
            if (waveTimer > 0 && targets.Count > 0)
                return;

            Point playAreaDimentions = new Point(playAreaRect.Width, playAreaRect.Height);
            Point targetSize = new Point((int)targetDimentions.X, (int)targetDimentions.Y);
            List<TargetTraits.TargetInitializationData> dataList;
            Words word = new Words();

            if (gameVariant == GameVariant.Credits)
            {
                word = HUD.AboutMessages.AddWordDev(creditNames[spawnCount % creditNames.Length]);
                dataList = traitManager.GenerateTargetWaveTraits(playAreaDimentions, targetSize, word);
            }
            else if (spawnCount % GROUP_EVERY == GROUP_EVERY - 1)
            {
                int maxSize = Math.Max(1, Math.Min(playAreaRect.Width / traitManager.GroupWidnessDivider, NUNBER_OF_TARGETS_PER_ROW / 2));
                dataList = traitManager.GenerateTargetGroupTraits(playAreaDimentions, targetSize,
                    (GroupShape)random.Next(0, 7), random.Next(1, maxSize + 1), random.Next(1, maxSize + 1));
            }
            else
            {
                dataList = traitManager.GenerateTargetWaveTraits(playAreaDimentions, targetSize);
            }
            spawnCount++;
            AddTargets(dataList, word);
        }

        /// <summary>
        /// Places a spawn's targets (index X a column, Y a row) just above the play area, a group
        /// at a random column and a name in the middle, each with a new face or its letter.
        /// </summary>
        void AddTargets(List<TargetTraits.TargetInitializationData> dataList, Words word)
        {
            int columns = 0;
            int rows = 0;
            foreach (TargetTraits.TargetInitializationData data in dataList)
            {
                columns = Math.Max(columns, data.index.X + data.targetDimentionFactor);
                rows = Math.Max(rows, data.index.Y + data.targetDimentionFactor);
            }

            int firstColumn = random.Next(0, NUNBER_OF_TARGETS_PER_ROW - columns + 1);
            if (gameVariant == GameVariant.Credits)
            {
                firstColumn = (NUNBER_OF_TARGETS_PER_ROW - columns) / 2;
            }
            float top = playAreaRect.Top - rows * targetDimentions.Y;

            foreach (TargetTraits.TargetInitializationData data in dataList)
            {
                Texture2D targetFace;
                if (gameVariant == GameVariant.Credits)
                {
                    if (word.message[data.index.X] == ' ')
                        continue;
                    targetFace = face.GetCreditsLetter(spriteBatch, GraphicsDevice, word, data.index.X);
                }
                else
                {
                    targetFace = face.LetsPutASmileOnThatFace(spriteBatch, GraphicsDevice);
                }
                targets.Add(new Target(data, targetFace, new Vector2(playAreaRect.X + (firstColumn + data.index.X) * targetDimentions.X,
                    top + data.index.Y * targetDimentions.Y)));
            }

            if (dataList.Count > 0)
            {
                waveTimer = (rows * targetDimentions.Y + getPercentage(SPAWN_GAP, playAreaRect.Height)) / dataList[0].pixelsPerSecondDown;
            }
        }
        #endregion

        #region Level, tutorial, end
        /// <summary>
        /// Every LEVEL_TIME the level rises: more traits unlock, their odds move on, and a new face
        /// part is the reward.
        /// </summary>
        void UpdateLevel(float deltaTime)
        {
            levelTimer += deltaTime;
            if (levelTimer >= LEVEL_TIME)
            {
                levelTimer -= LEVEL_TIME;
                stat.level++;
                traitManager.UpdateTraitAuthorization();
                traitManager.UpdateTraitManagerFrequencies();
                face.AddBodyPartToGame();
                MessageClass.initializeNewItemMessage("Level " + stat.level, 1f, 40, Color.LimeGreen,
                    new Vector2(0, -1), 1, FontClass.getSize(20, textAreaRect.Width));
            }
        }

        /// <summary>
        /// The objective pictures fade in and out in turn; after the last one play begins.
        /// </summary>
        void UpdateTutorial(float deltaTime)
        {
            if (!isTutorialOver)
            {
                tutorialTimer += deltaTime;
                if (tutorialTimer >= TUTORIAL_FADE_TIME * 2)
                {
                    tutorialTimer = 0;
                    tutorialObjective++;
                    isTutorialOver = tutorialObjective == TUTORIAL_OBJECTIVES;
                    if (isTutorialOver)
                    {
                        AudioClass.PlayStartOfGameSound();
                        MessageClass.initializeStartMessage("Go!", playAreaRect, 1.5f, Color.White, -1, FontClass.getSize(6, playAreaRect.Width), 12);
                    }
                }
            }
        }

        void DrawTutorial(SpriteBatch spriteBatch)
        {
            bool isFadeIn = tutorialTimer < TUTORIAL_FADE_TIME;
            float timer = isFadeIn ? tutorialTimer : tutorialTimer - TUTORIAL_FADE_TIME;
            switch (tutorialObjective)
            {
                case 0:
                    HUD.howToPlayText.DrawObjective_Balls(spriteBatch, timer, TUTORIAL_FADE_TIME, isFadeIn);
                    break;
                case 1:
                    HUD.howToPlayText.DrawObjective_Hit(spriteBatch, timer, TUTORIAL_FADE_TIME, isFadeIn);
                    break;
                case 2:
                    HUD.howToPlayText.DrawObjective_Shoot(spriteBatch, timer, TUTORIAL_FADE_TIME, isFadeIn);
                    break;
                case 3:
                    HUD.howToPlayText.DrawObjective_Bomb(spriteBatch, timer, TUTORIAL_FADE_TIME, isFadeIn);
                    break;
                case 4:
                    HUD.howToPlayText.DrawObjective_Items(spriteBatch, timer, TUTORIAL_FADE_TIME, isFadeIn);
                    break;
                case 5:
                    HUD.howToPlayText.DrawObjective_Doom(spriteBatch, timer, TUTORIAL_FADE_TIME, isFadeIn);
                    break;
            }
        }

        /// <summary>
        /// Score, health, level and bombs along the top of the play area.
        /// </summary>
        void DrawText(SpriteBatch spriteBatch)
        {
            Rectangle strip = CalculateRectangleLocation(playAreaRect, 0, 0, 100, 5);
            Words text = new Words("Score " + playerOne.score + "   Health " + health + "   Level " + stat.level +
                "   Bombs " + paddle.bombLeft, FontClass.getSize(60, playAreaRect.Width), strip, Color.White);
            text.LeftCenterAllighnWord(strip);
            FontClass.DrawWord(spriteBatch, text);
        }

        /// <summary>
        /// Health has run out: the last sample, the record, and on to the Data screen.
        /// </summary>
        void EndGame()
        {
            isGameOver = true;
            health = 0;
            stat.AddSample(playerOne.score, targets.Count, health, bullets.P1_Bulletsfired, bullets.P1_BulletAcc);
            RecordFinishedGame();
            MessageClass.initializeGOMessage("Game Over", playAreaRect, 1.5f, Color.Red, -1, FontClass.getSize(12, playAreaRect.Width), 12);
            TransitionClass.ChangeScreens(CurrentUpdateScreen.Data);
        }
        #endregion
    }
}
