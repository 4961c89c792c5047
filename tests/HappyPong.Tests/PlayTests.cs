/*
 * Exercises running play through Game1's private frame methods, reached by reflection: the
 * tutorial, ball and paddle bounces, target waves, hits, regeneration, shots, explosions, bombs,
 * the doom laser, levels, items and bullet accuracy. Most tests start a Newbie game, may add
 * motionless targets straight into Game1.targets, then step frames and assert on Game1's static
 * state. A few drive the bullet collection, the trait managers or the target stats on their own.
 * Tests that change Game1.stat.level put it back in finally, since that state carries over to
 * later tests in the shared collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using HappyPong.PrimaryClasses;
using HappyPong.Sprites;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace HappyPong.Tests
{
    /// <summary>
    /// Play driven through Game1's own StartNewGame and UpdatePlay, a fixed 1/60 s a frame.
    /// While the opening tutorial runs no wave, item or level comes, so the rule tests keep it on.
    /// </summary>
    [Collection("Game")]
    public class PlayTests
    {
        /// <summary>
        /// One frame's length; Play advances by this step, and every UpdatePlay call receives it as
        /// elapsed time.
        /// </summary>
        const float FRAME = 1 / 60f;
        readonly GameFixture fixture;

        public PlayTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Invokes a non-public Game1 instance method by name on the fixture's game; GetMethod
        /// returns null for a wrong name, so a renamed method fails with a NullReferenceException,
        /// and exceptions thrown inside arrive wrapped in a TargetInvocationException.
        /// </summary>
        void Call(string method, params object[] args)
        {
            typeof(Game1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fixture.Game, args);
        }

        /// <summary>
        /// Both statics are set before StartNewGame, so every test begins from a Newbie game of the
        /// chosen variant.
        /// </summary>
        void NewGame(Game1.GameVariant variant = Game1.GameVariant.Classic)
        {
            Game1.gameVariant = variant;
            Game1.challengeLevel = Game1.ChallengeLevel.Newbie;
            Call("StartNewGame");
        }

        /// <summary>
        /// Runs about seconds × 60 frames; time is summed in floats, so rounding can add one frame,
        /// while Play(FRAME) runs exactly one (0 &lt; FRAME passes, then FRAME &lt; FRAME fails).
        /// Each GameTime has zero total time and FRAME elapsed.
        /// </summary>
        void Play(float seconds)
        {
            for (float time = 0; time < seconds; time += FRAME)
                Call("UpdatePlay", new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(FRAME)));
        }

        /// <summary>
        /// Builds a small target with zero sideways and downward speed, so it stays where placed,
        /// with the given strength and optional regeneration, explosion and bullet fire, and adds
        /// it straight to Game1.targets without the wave generator. The regeneration interval of 1
        /// and shot interval of 0.5 are what the target test times against.
        /// </summary>
        Target AddTarget(Vector2 position, int strength, bool canExplode = false, bool canRegenerate = false, bool canShoot = false)
        {
            TargetTraits.TargetTraitIDs id = new TargetTraits.TargetTraitIDs(Movement.Down, Size.Small, SpeedSideways.None, RowCount.Single,
                Speed.Slow, Strength.None, Regeneration.None, Explosiveness.None, Weapons.Bullets, Shot.Down, ShotSpeed.Slow, Point.Zero);
            TargetTraits.TargetInitializationData data = new TargetTraits.TargetInitializationData(id, 1, Point.Zero, 1,
                pixelsPerSecondSideWays: 0, pixelsPerSecondDown: 0, initialStrength: strength, can_Regenerate: canRegenerate,
                regenerationInterval: 1, can_Explode: canExplode, explodsionDimentionFactor: 3, can_ShootWeapon: canShoot,
                is_WeaponBullets: true, shotspeedInterval: 0.5f);
            Target target = new Target(data, new Texture2D(fixture.Game.GraphicsDevice, 1, 1), position);
            Game1.targets.Add(target);
            return target;
        }

        [Fact]
        public void NewGameRunsTheTutorialThenBallsBounceAndWavesFallToBeShotForPoints()
        {
            NewGame();
            // The test takes the tutorial to last TUTORIAL_FADE_TIME × 2 × 6 seconds; half a
            // second before that, the ball is still held on the paddle and no wave has come.
            Play(Game1.TUTORIAL_FADE_TIME * 2 * 6 - 0.5f);
            Ball ball = Game1.balls.ballList.Single();
            Assert.False(Game1.isTutorialOver);
            Assert.True(ball.isWithPaddle);
            Assert.Empty(Game1.targets);

            // 0.6 s more crosses that end by 0.1 s, by which time the first wave is on screen; its
            // top edge is kept to show later that waves move down.
            Play(0.6f);
            Assert.True(Game1.isTutorialOver);
            Assert.NotEmpty(Game1.targets);
            float waveTop = Game1.targets.Min(t => t.spriteRect.Top);

            // Once the tutorial is over a ball waits its life on the paddle, then launches itself.
            Play(Ball.LIFE_ON_PADDLE + 0.1f);
            Assert.False(ball.isWithPaddle);
            Assert.True(ball.velocity.Y < 0);
            // Steps one frame at a time, for at most 3 s, until the ball turns downward after the
            // top, so the check sees the bounce itself rather than a fixed time.
            for (float time = 0; time < 3 && ball.velocity.Y < 0; time += FRAME)
                Play(FRAME);
            Assert.True(ball.velocity.Y > 0);
            Assert.True(Game1.targets.Min(t => t.spriteRect.Top) > waveTop);

            int killed = Game1.stat.targetsKilled;
            // With bullets on, 1.5 s of play must fire exactly two shots and kill at least one
            // target, earning at least POINTS_PER_HIT.
            Game1.paddle.isBullet = true;
            Play(1.5f);
            Assert.Equal(2, Game1.bullets.P1_Bulletsfired);
            Assert.True(Game1.stat.targetsKilled > killed);
            Assert.True(Game1.playerOne.score >= Target.POINTS_PER_HIT);
        }

        [Fact]
        public void RunningOutOfHealthRecordsTheGameAndGoesToTheDataScreen()
        {
            NewGame();
            Play(1);
            Game1.playerOne.UpdateScore(700);
            // Health 5 and a target bullet 20 pixels above the paddle's centre, falling at 600
            // px/s, reach the paddle in about two frames, and that one hit must leave health at
            // exactly 0.
            Game1.health = 5;
            Rectangle paddle = Game1.paddle.spriteRect;
            Game1.bullets.AddTargetBullet(new Vector2(0, 600), new Rectangle(paddle.Center.X, paddle.Top - 20, 0, 0), false);
            Play(0.2f);

            Assert.Equal(0, Game1.health);
            Assert.True(TransitionClass.isChangingScreens);
            Assert.Equal(Game1.CurrentUpdateScreen.Data, TransitionClass.nextUpdateScreen);
            // The ended game's last statistics samples hold the score, zero health and 100%
            // accuracy, as no paddle shot was fired.
            Assert.Equal(700, Game1.stat.scoreList.Last());
            Assert.Equal(0, Game1.stat.lifeList.Last());
            Assert.Equal(100, Game1.stat.bulletAccuracyList.Last());

            // The ended game stands still while the screen fades.
            int samples = Game1.stat.scoreList.Count;
            Play(2);
            Assert.Equal(samples, Game1.stat.scoreList.Count);
            // Clears the pending screen change so later tests do not start mid-transition.
            TransitionClass.InitializeTransitions();
        }

        [Fact]
        public void BallLeavesThePaddleTowardTheEndItHitsAndALostBallIsReplaced()
        {
            NewGame();
            Play(FRAME);
            Rectangle paddle = Game1.paddle.spriteRect;
            // Drops the ball onto the paddle's left end and then its right end, 4 pixels into the
            // paddle top and moving straight down at 10; the bounce must send it up and out toward
            // that end while keeping its speed of 10.
            foreach (int side in new[] { -1, 1 })
            {
                Ball ball = Game1.balls.ballList.Single();
                ball.isWithPaddle = false;
                ball.velocity = new Vector2(0, 10);
                ball.angle = -90;
                float x = (side < 0) ? paddle.Left : paddle.Right - ball.spriteRect.Width;
                ball.spritePos = new Vector2(x, paddle.Top - ball.spriteRect.Height + 4);
                Play(FRAME);
                Assert.True(ball.velocity.Y < 0);
                Assert.Equal(side, Math.Sign(ball.velocity.X));
                Assert.Equal(10, ball.velocity.Length(), 3);
                // Puts the ball back on the paddle, so the same single ball serves the next side
                // and the lost-ball check.
                ball.isWithPaddle = true;
            }

            Ball lost = Game1.balls.ballList.Single();
            lost.isWithPaddle = false;
            lost.velocity = new Vector2(0, 10);
            // A ball below the paddle's bottom is lost: one frame removes it, and a different ball
            // appears, held on the paddle.
            lost.spritePos = new Vector2(paddle.X, paddle.Bottom + 1);
            Play(FRAME);
            Assert.DoesNotContain(lost, Game1.balls.ballList);
            Assert.True(Game1.balls.ballList.Single().isWithPaddle);
        }

        [Fact]
        public void TargetsTakeHitsRegenerateFireAndExplodeIntoTheirNeighbours()
        {
            NewGame();
            Rectangle area = Game1.playAreaRect;
            float size = Game1.targetDimentions.X;
            // Strength 3 hit for 2 leaves 1; the test expects no regain after 0.5 s and one point
            // back by 1.1 s.
            Target regenerating = AddTarget(new Vector2(area.X, area.Y + 100), 3, canRegenerate: true);
            regenerating.Hit(2);
            Play(0.5f);
            Assert.Equal(1, regenerating.data.currentStrength);
            Play(0.6f);
            Assert.Equal(2, regenerating.data.currentStrength);

            // Four target widths to the right and out of the way, this one must have fired exactly
            // one bullet after 0.55 s.
            AddTarget(new Vector2(area.X + 4 * size, area.Y + 100), 1, canShoot: true);
            Play(0.55f);
            Assert.Single(Game1.bullets.bulletTargetList);

            // The exploding target sits at 8 widths, one neighbour touching it at 9 and another at
            // 12; killing it must take one point from the touching neighbour only, leaving 1 of 2,
            // while the one four widths away stays at 2.
            Target exploding = AddTarget(new Vector2(area.X + 8 * size, area.Y + 100), 1, canExplode: true);
            Target next = AddTarget(new Vector2(area.X + 9 * size, area.Y + 100), 2);
            Target far = AddTarget(new Vector2(area.X + 12 * size, area.Y + 100), 2);
            int score = Game1.playerOne.score;
            exploding.Hit(1);
            Play(FRAME);
            Assert.DoesNotContain(exploding, Game1.targets);
            Assert.Equal(1, Game1.stat.targetsKilled);
            Assert.Equal(1, next.data.currentStrength);
            Assert.Equal(2, far.data.currentStrength);
            // Only the neighbour's hit is expected to score, by the amount AddBulletPoints reports
            // for it.
            Assert.Equal(score + next.AddBulletPoints(), Game1.playerOne.score);
        }

        [Fact]
        public void TargetsThatReachThePaddleOrThePlayAreasBottomCostHealthAndAreGone()
        {
            NewGame();
            Rectangle paddle = Game1.paddle.spriteRect;
            // One target overlapping the paddle and one a pixel below the play area; each must
            // vanish within a frame and cost TARGET_DAMAGE, without counting as a kill.
            AddTarget(new Vector2(paddle.X, paddle.Y), 3);
            AddTarget(new Vector2(Game1.playAreaRect.X, Game1.playAreaRect.Bottom + 1), 3);
            Play(FRAME);
            Assert.Empty(Game1.targets);
            Assert.Equal(Game1.START_HEALTH - 2 * Game1.TARGET_DAMAGE, Game1.health);
            Assert.Equal(0, Game1.stat.targetsKilled);
        }

        [Fact]
        public void BombsFinishTheTargetsOnScreenWhileTheyLastAndIdlingCallsTheDoomLaser()
        {
            NewGame();
            Rectangle area = Game1.playAreaRect;
            // Two targets inside the play area and one 200 pixels above its top, which the bomb
            // must leave alone.
            AddTarget(new Vector2(area.X, area.Y + 100), 3);
            AddTarget(new Vector2(area.X + 200, area.Y + 300), 2);
            Target above = AddTarget(new Vector2(area.X, area.Y - 200), 3);
            Game1.paddle.isBomb = true;
            Play(FRAME);
            Assert.Equal(new[] { above }, Game1.targets);
            Assert.Equal(Paddle.BombResetAmount - 1, Game1.paddle.bombLeft);
            Assert.Equal(2, Game1.stat.targetsKilled);

            // With no bombs left, setting isBomb does nothing, even though the upper target is now
            // on screen.
            Game1.paddle.bombLeft = 0;
            above.spritePos.Y = area.Y + 100;
            Game1.paddle.isBomb = true;
            Play(FRAME);
            Assert.Contains(above, Game1.targets);

            // activateDoom turns the laser on within one frame; over the next second the test
            // expects it to take 10 health and then switch itself and the request off.
            Game1.paddle.activateDoom = true;
            Play(FRAME);
            Assert.True(Game1.paddle.isDoomOn);
            Play(1);
            Assert.Equal(Game1.START_HEALTH - 10, Game1.health);
            Assert.False(Game1.paddle.isDoomOn);
            Assert.False(Game1.paddle.activateDoom);
        }

        [Fact]
        public void LevelRisesEveryLevelTimeOfPlayAndEverySecondIsSampled()
        {
            NewGame();
            Game1.isTutorialOver = true;
            // Ends the tutorial so levels can advance, and makes health too large for the game to
            // end during about LEVEL_TIME + 1.5 s of play.
            Game1.health = 10000;
            Play(Game1.LEVEL_TIME - 0.5f);
            Assert.Equal(1, Game1.stat.level);
            Play(2);
            Assert.Equal(2, Game1.stat.level);
            // The test expects one level sample per second of play, (int)LEVEL_TIME + 1 in all,
            // with both level 1 and level 2 present and no other.
            Assert.Equal((int)Game1.LEVEL_TIME + 1, Game1.stat.levelList.Count);
            Assert.Equal(new float[] { 1, 2 }, Game1.stat.levelList.Distinct());
        }

        [Fact]
        public void CaughtItemsGiveTheEffectOfTheirTypeAndMissedOnesNothing()
        {
            // Checks the type-to-effect table directly, before any game runs.
            Assert.Equal(ItemEffect.OneKBonus, ItemCollection.GetItemEffect(ItemType.Burger));
            Assert.Equal(ItemEffect.FireLazers, ItemCollection.GetItemEffect(ItemType.Lazer));
            Assert.Equal(ItemEffect.ScaredTargets, ItemCollection.GetItemEffect(ItemType.HotDog));

            NewGame();
            Play(FRAME);
            // The new item is moved onto the paddle so it is caught on the next frame, and bacon
            // is expected to add 20 health.
            Game1.items.AddItem(ItemType.Bacon);
            Game1.items.itemList[0].spriteRect.Location = Game1.paddle.spriteRect.Location;
            Play(FRAME);
            Assert.Empty(Game1.items.itemList);
            Assert.Equal(Game1.START_HEALTH + 20, Game1.health);
            // Its name bursts into ten poofs ahead of it, each living 0.5 to 1.9 s and drifting 0
            // to 1.9 pixels a frame, in tenths.
            Assert.Equal(11, MessageClass.Text.Count);
            // Besides the range check, at least one life and one drift length must be more than
            // 0.05 off a whole number, so they cannot all be whole values.
            TextStruct[] poofs = MessageClass.Text.Take(10).ToArray();
            Assert.All(poofs, p => Assert.InRange(p.mLife, 0.5f, 1.9f));
            Assert.Contains(poofs, p => Math.Abs(p.mLife - MathF.Round(p.mLife)) > 0.05f);
            Assert.Contains(poofs, p => Math.Abs(p.mPosChange.Length() - MathF.Round(p.mPosChange.Length())) > 0.05f);

            int width = Game1.paddle.spriteRect.Width;
            Game1.items.AddItem(ItemType.Ribs);
            // Ribs marked dead count as missed: the item is removed and the paddle keeps its
            // width.
            Game1.items.itemList[0].isDead = true;
            Play(FRAME);
            Assert.Empty(Game1.items.itemList);
            Assert.Equal(width, Game1.paddle.spriteRect.Width);
        }

        /// <summary>Issue 14.3 and 14.11.</summary>
        [Fact]
        public void TargetShotsStartAtTheTargetsBottomBounceOffTheWallsAndDieAtTheBottom()
        {
            Rectangle area = Game1.playAreaRect;
            // Reset first, so the list holds only the shot added here; every Update below gets an
            // empty paddle rectangle and a default player.
            Game1.bullets.Reset(Game1.ChallengeLevel.Newbie, Game1.GameVariant.Classic);
            // Spawned past the left wall, the shot must come back in and stay turned.
            Game1.bullets.AddTargetBullet(new Vector2(-600, 400), new Rectangle(area.Left - 50, area.Top + 50, 20, 20), false);
            Bullet shot = Game1.bullets.bulletTargetList.Single();
            // The shot starts at the firing rectangle's bottom: area.Top + 50 plus a height of 20
            // gives area.Top + 70.
            Assert.Equal(area.Top + 70, shot.spriteRect.Y);

            bool hasBounced = false;
            // Up to 3 s of updates, stopping once the shot leaves the list; after its horizontal
            // velocity first turns positive at the left-wall bounce, it must stay positive.
            for (float time = 0; time < 3 && Game1.bullets.bulletTargetList.Contains(shot); time += FRAME)
            {
                Game1.bullets.Update(FRAME, new Game1.PlayerStruct(), Rectangle.Empty);
                hasBounced |= shot.velocity.X > 0;
                if (hasBounced)
                    Assert.True(shot.velocity.X > 0);
            }
            Assert.True(hasBounced);
            Assert.DoesNotContain(shot, Game1.bullets.bulletTargetList);
            // It is removed only after passing the play area's bottom.
            Assert.True(shot.spriteRect.Bottom > area.Bottom);
        }

        /// <summary>Issue 14.13 and 26.13: shots leaving at the top or past a side wall are misses.</summary>
        [Fact]
        public void BulletAccuracyStartsAtAHundredPercentAndFallsWithMisses()
        {
            Game1.bullets.Reset(Game1.ChallengeLevel.Newbie, Game1.GameVariant.Classic);
            Assert.Equal(100f, Game1.bullets.P1_BulletAcc);

            // A 300×50 paddle in the play area's lower middle; the first Update passes it in
            // before any shot is fired.
            Rectangle paddle = new Rectangle(Game1.playAreaRect.Center.X, Game1.playAreaRect.Bottom - 50, 300, 50);
            Game1.bullets.Update(FRAME, new Game1.PlayerStruct(), paddle);
            // Fired straight up at 1000 px/s; 90 frames is 1.5 s, long enough to leave through the
            // top, and that single miss takes accuracy from 100 to 0.
            Game1.bullets.AddPaddleBullets(new Vector2(0, -1000), paddle, false, true, false);
            Bullet shot = Game1.bullets.bulletPaddleList[0];
            for (int frame = 0; frame < 90; frame++)
                Game1.bullets.Update(FRAME, new Game1.PlayerStruct(), paddle);
            Assert.Equal(0f, Game1.bullets.P1_BulletAcc);
            // The test expects lowerAcc to be false on the shot once its miss has been counted.
            Assert.False(shot.lowerAcc);

            Game1.bullets.Reset(Game1.ChallengeLevel.Newbie, Game1.GameVariant.Classic);
            // With the paddle past the right wall, a shot fired from it must be gone after the
            // next update and still count as a miss.
            paddle.X = Game1.playAreaRect.Right + 100;
            Game1.bullets.Update(FRAME, new Game1.PlayerStruct(), paddle);
            Game1.bullets.AddPaddleBullets(new Vector2(0, -1000), paddle, false, true, false);
            Game1.bullets.Update(FRAME, new Game1.PlayerStruct(), paddle);
            Assert.Empty(Game1.bullets.bulletPaddleList);
            Assert.Equal(0f, Game1.bullets.P1_BulletAcc);
        }

        /// <summary>Issue 26.14, 26.20 and 26.25.</summary>
        [Fact]
        public void ItemsCrossThePlayAreaInAnArc()
        {
            NewGame();
            Play(FRAME);
            Game1.items.AddItem(ItemType.Burger);
            Item item = Game1.items.itemList.Single();
            Assert.True(item.velocity.X < 0);
            Play(FRAME);

            // In its first second an item neither reaches the far side nor falls to the floor, so
            // its path is one arc: it goes left steadily and falls the same bit faster each frame.
            float startX = item.spritePos.X;
            float lastY = item.spritePos.Y, lastStep = 0, speedUp = 0;
            // Frame 0 only records the first step; frame 1's change in step becomes speedUp, and
            // each later change must be within 10% of it. For example, steps of 1, 1.5 and 2
            // pixels give changes of 0.5 each.
            for (int frame = 0; frame < 60; frame++)
            {
                Play(FRAME);
                Assert.Contains(item, Game1.items.itemList);
                float step = item.spritePos.Y - lastY;
                if (frame == 1)
                    speedUp = step - lastStep;
                if (frame > 0)
                    Assert.InRange(step - lastStep, speedUp * 0.9f, speedUp * 1.1f);
                lastStep = step;
                lastY = item.spritePos.Y;
            }
            Assert.True(speedUp > 0);
            // Over that second the item must also cover more than 29% of the play area's width to
            // the left.
            Assert.True(startX - item.spritePos.X > Game1.playAreaRect.Width * 0.29f);
        }

        /// <summary>Issue 14.5.</summary>
        [Fact]
        public void SpeedTraitsUnlockWhileEverySizeIsAuthorized()
        {
            Game1.gameVariant = Game1.GameVariant.Classic;
            // The trait managers are built on their own here; with every size marked authorized,
            // 60 authorization updates must leave no speed trait locked.
            TargetTraits.TargetTraitAccessManager manager = new TargetTraits.TargetTraitAccessManager(true);
            manager.ResetTraitManagers(Game1.ChallengeLevel.Newbie, Game1.GameVariant.Classic);
            manager.sizeManager.isAllTraitsAuthorized = true;
            for (int i = 0; i < 60; i++)
                manager.UpdateTraitAuthorization();
            Assert.Empty(manager.speedManager.GetUnauthorizedTraits());
        }

        /// <summary>Issue 25.11.</summary>
        [Fact]
        public void TargetsFallInTheirLevelScaledTimeNotWholeSeconds()
        {
            Point dimentions = new Point(Game1.playAreaRect.Width, Game1.playAreaRect.Height);
            Point targetSize = new Point((int)Game1.targetDimentions.X, (int)Game1.targetDimentions.Y);
            // Resets the target stats for a Classic Newbie game at the play area's size before the
            // static helpers below are read.
            new TargetTraits.TargetTraitIDStats().ResetTargetStats(Game1.GameVariant.Classic, Game1.ChallengeLevel.Newbie, dimentions);
            TargetTraits.TargetTraitIDs id = new TargetTraits.TargetTraitIDs(Movement.Down, Size.Small, SpeedSideways.None, RowCount.Single,
                Speed.Uber, Strength.None, Regeneration.None, Explosiveness.None, Weapons.Bullets, Shot.Down, ShotSpeed.Slow, Point.Zero);
            try
            {
                Game1.stat.level = 3;
                // At level 3 the cross time for Uber must have a fraction, and the down speed must
                // be the height over that exact time; for instance, 600 pixels over 2.5 s gives
                // 240 px/s, where 2 s would give 300.
                float time = TargetTraits.TargetTraitIDStats.GetTimeToCrossScreen(Speed.Uber);
                Assert.NotEqual((int)time, time);
                Assert.Equal(dimentions.Y / time, TargetTraits.TargetTraitIDStats.GetTargetData(id, dimentions, targetSize).pixelsPerSecondDown, 3);
            }
            finally
            {
                // The level is shared static state, so it is put back to 1 for later tests.
                Game1.stat.level = 1;
            }
        }

        /// <summary>Issue 14.6.</summary>
        [Fact]
        public void EmptyCellsInWavesAndGroupsGrowWithTheLevelBelowTheirCap()
        {
            Game1.gameVariant = Game1.GameVariant.Classic;
            Point dimentions = new Point(Game1.playAreaRect.Width, Game1.playAreaRect.Height);
            Point targetSize = new Point((int)Game1.targetDimentions.X, (int)Game1.targetDimentions.Y);
            new TargetTraits.TargetTraitIDStats().ResetTargetStats(Game1.GameVariant.Classic, Game1.ChallengeLevel.Newbie, dimentions);
            TargetTraits.TargetTraitAccessManager manager = new TargetTraits.TargetTraitAccessManager(true);
            manager.ResetTraitManagers(Game1.ChallengeLevel.Newbie, Game1.GameVariant.Classic);
            try
            {
                // Level 29 of 30 leaves about three waves' cells in four empty (the cap), not none.
                Game1.stat.level = 29;
                int waveTargets = 0;
                for (int i = 0; i < 20; i++)
                    waveTargets += manager.GenerateTargetWaveTraits(dimentions, targetSize).Count;
                // Twenty waves at level 29 must hold at least one target and at most half of all
                // their cells.
                Assert.InRange(waveTargets, 1, 20 * Game1.NUNBER_OF_TARGETS_PER_ROW / 2);

                // Level 25 of 50 leaves three group cells in ten empty (the cap), not none.
                Game1.stat.level = 25;
                int groupTargets = 0;
                for (int i = 0; i < 20; i++)
                    groupTargets += manager.GenerateTargetGroupTraits(dimentions, targetSize, GroupShape.Square, 4, 4).Count;
                // Twenty 4×4 square groups have 320 cells; at level 25 at least one target must
                // appear, and at most 288, nine in ten, may be filled.
                Assert.InRange(groupTargets, 1, 20 * 16 * 9 / 10);
            }
            finally
            {
                Game1.stat.level = 1;
            }
        }
    }
}
