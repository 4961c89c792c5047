/*
 * Owns the balls in play for one paddle: loading their textures and sounds, then spawning, moving,
 * launching, resizing and drawing them. Update runs once per frame in a fixed order: a pending
 * ball is spawned on the paddle, each ball is updated and culled, then every pair of free balls is
 * tested for ball-to-ball collisions. The isNewBall flag links these steps, since each removal
 * raises it and AddBall clears it, so a lost ball is replaced on the paddle. Power-up methods
 * change SausageSizeFactor and the ball count, and Reset returns them to one ball at normal size.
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

using HappyPong.ExtraClasses;

namespace HappyPong.Sprites
{
    public class BallCollection
    {
        #region VARIABLES

        public const string BALL_ASSET_NAME = "MrHappy";
        public const string BALL_GLOWASSET_NAME = "ballGlow";
        public const string BALL_KILL_NAME = "ballKill";
        public Texture2D BallTexture;
        public Texture2D BallGlowTexture;

        Ball newBall;
        public SoundEffect bounceFX;
        public SoundEffect bounceWallFX;
        
        public bool isNewBall = false;//the bool values help the numball on the screen be the same during power up/down

        public List<Ball> ballList = new List<Ball>();//will beadded or removed durring power game

        private int MinBalls = 0;
        public int ChickenLegBallPlusAmount = 1;

        /// <summary>
        /// Size multiplier passed to each new ball's Initialize; UpdateSausage raises it by 0.2 and
        /// Reset sets it back to 1.
        /// </summary>
        public float SausageSizeFactor = 1f;

        /// <summary>
        /// Recounted from zero on every UpdateIndividualBall pass, so it holds the number of balls
        /// resting on the paddle after the latest frame.
        /// </summary>
        public int numBallsOnPaddle = 1; //Sauce 1

        #endregion

        #region INITIALIZE METHODS

        public BallCollection(ContentManager Content)
        {
            BallTexture = Content.Load<Texture2D>(@"Sprites/" + BALL_ASSET_NAME);
            BallGlowTexture = Content.Load<Texture2D>(@"Sprites/" + BALL_GLOWASSET_NAME);
            newBall = new Ball(BallTexture, BallGlowTexture, bounceFX, bounceWallFX);

            //for sounds
            bounceFX = Sprite.LoadSound(Content, "SoundFX/",@"BallBounce");
            bounceWallFX = Sprite.LoadSound(Content, "SoundFX/", @"PowerBeatFX1");
        }

        public void SetChallegngLevel(Game1.ChallengeLevel challenge)
        {
            // Every case is empty, so the challenge level leaves the balls unchanged.
            switch (challenge)
            {
                case Game1.ChallengeLevel.Newbie:
                    break;
                case Game1.ChallengeLevel.ComeAtMeBrochacho:
                    break;
                case Game1.ChallengeLevel.CEOofBosstown:
                    break;
                case Game1.ChallengeLevel.GetReadyToDie:
                    break;
            }
        }

        public void Initialize()
        {
            isNewBall = true;
            newBall.Initialize();
            newBall.Reset();
        }

        /// <summary>
        /// Empties ballList and raises isNewBall, so the next Update spawns one fresh ball on the
        /// paddle rather than Reset placing it.
        /// </summary>
        public void Reset(Paddle paddle)
        {
            MinBalls = 1;
            SausageSizeFactor = 1;

            ballList.Clear();

            if (Game1.gameVariant == Game1.GameVariant.BallsOnly)
            {
                ChickenLegBallPlusAmount = 1;
            }
            else
            {
                ChickenLegBallPlusAmount = 1;
            }

            isNewBall = true;
        }

        #endregion


        public void Update(float deltaTime, ref SmokeCollection smoke, Paddle paddle, bool isPlayerOne)
        {

            if (isNewBall)
            {
                AddBall(paddle);
            }
            UpdateIndividualBall(deltaTime, smoke, paddle, isPlayerOne);
            UpdateBallSystem(smoke);
        }

        private void UpdateBallSystem(SmokeCollection smoke)
        {
            List<int[]> doneCollisions = new List<int[]>();

            for (int i = 0; i < ballList.Count(); i++)
            {
                if (ballList[i].isWithPaddle)
                {
                    continue;
                }
                Ball b1 = ballList[i];
                // Every ordered pair is visited, so two touching balls are handled once as (i, j)
                // and again as (j, i) in the same frame.
                for (int j = 0; j < ballList.Count(); j++)
                {
                    if (ballList[j].isWithPaddle)
                    {
                        continue;
                    }
                    Ball b2 = ballList[j];
                    
                    //if the balls are the same
                    if (i == j)
                    {
                        continue;
                    }
                    
                    //perform ball to ball collision
                    if (Sprite.isColliding(b1.spriteRect, b2.spriteRect))
                    {

                        doneCollisions.Add(new int[] { i, j });
                        smoke.CreateBallBallSmoke(new Vector2(b1.spriteRect.Center.X, b1.spriteRect.Center.Y));
                        // Both velocities are passed with a mass of 1.
                        Physics.PerformElasticCollision(ref b1.velocity, 1,
                            ref b2.velocity, 1);

                        b2.spriteRect = Physics.PushRects(b2.spriteRect, b1.spriteRect);
                    }
                    // b1 and b2 are stored back into the list only when both of their centres lie
                    // inside Game1.playAreaRect.
                    if (Game1.playAreaRect.Contains(ballList[i].spriteRect.Center) &&
                        Game1.playAreaRect.Contains(ballList[j].spriteRect.Center))
                    {
                        ballList[i] = b1;
                        ballList[j] = b2;
                    }
                }
            }
        }

        private void UpdateIndividualBall(float deltaTime, SmokeCollection smoke, Paddle paddle, bool isPlayerOne)
        {
            numBallsOnPaddle = 0;

            for (int i = 0; i < ballList.Count(); i++)
            {
                Ball b = ballList[i];
                b.Update(deltaTime, paddle, isPlayerOne);

                if (ballList[i].isWithPaddle)
                {
                    numBallsOnPaddle++;

                    // Balls wait on the paddle indefinitely during the tutorial; afterwards their
                    // life drains by deltaTime and a ball whose life reaches zero is launched
                    // without player input.
                    if (Game1.isTutorialOver)
                    {
                        b.life -= deltaTime;
                    }

                    
                    if (b.life <= 0)
                    {
                        LaunchSpecificBall(paddle, i);
                    }
                }

                // A removed ball is not written back, and i-- revisits the index the list shifted
                // down into, so the next ball is not skipped.
                if (UpdateIndividualCollisions(smoke, i, b))
                {
                    i--;
                    // A removal sets isNewBall, so the replacement is added at once to the end of
                    // the list and is updated later in this same loop.
                    if (isNewBall)
                    {
                        AddBall(paddle);
                    }
                }
                else if (UpdateNonRealAngle(i, b))
                {
                    i--;
                    if (isNewBall)
                    {
                        AddBall(paddle);
                    }
                }
                else
                {
                    ballList[i] = b;
                }
            }
        }

        private bool UpdateIndividualCollisions(SmokeCollection smoke, int i, Ball ball)
        {
            if (ball.isPaddleHit) smoke.CreatePaddleBallSmoke(new Vector2(ball.spriteRect.Center.X, ball.spriteRect.Bottom));
            if (ball.isWallHit) smoke.CreateBallWallSmoke(new Vector2(ball.spriteRect.Center.X, ball.spriteRect.Center.Y));
            if (ball.isKill)
            {
                ballList.Remove(ballList[i]);
                isNewBall = true;
                return true;
            }
            return false;//single player
        }

        private bool UpdateNonRealAngle(int i, Ball ball)
        {
            // A ball whose angle has become NaN or infinite is removed and replaced like a killed
            // ball.
            if (float.IsNaN( ball.angle) || float.IsInfinity( ball.angle))
            {
                ballList.Remove(ballList[i]);
                isNewBall = true;
                return true;  
            }

            return false;
        }

        /// <summary>
        /// Creates a ball at the current SausageSizeFactor and parks it centred on top of the
        /// paddle; e.g. a paddle centre X of 200 and top of 400 with a 20 by 20 ball gives
        /// spritePos (190, 380). The trail is reset to that spot and the rectangle updated before
        /// the ball joins ballList.
        /// </summary>
        public  void AddBall(Paddle paddle)
        {
            Ball ball = new Ball(BallTexture, BallGlowTexture, bounceFX, bounceWallFX);
            ball.Initialize(SausageSizeFactor);
            ball.Reset();
            ball.isKill = false;
            
            ball.spritePos = new Vector2(paddle.spriteRect.Center.X - ball.spriteRect.Width / 2, 
                                        paddle.spriteRect.Top - ball.spriteRect.Height);
            ball.ResetBallTrail(ball.spritePos);
            ball.UpdateRectangle();
            ballList.Add(ball);
            // Clearing the flag here is what stops Update from spawning another ball next frame.
            isNewBall = false;
        }

        //--------XtraBall& JackBallDown methodes-------------

        public void UpdateChickenLeg(Paddle paddle)
        {
            // Each pickup adds ChickenLegBallPlusAmount extra balls on the paddle and raises
            // MinBalls by the same count.
            for (int i = 0; i < ChickenLegBallPlusAmount; i++)
            {
                MinBalls++;
                AddBall(paddle);
            }
        }

        public void UpdateSausage()
        {
            SausageSizeFactor += .2f;
            
            for (int i = 0; i < ballList.Count; i++)
            {
                // Inflate grows each side by the amount given, so integer sixths add a third to
                // each dimension; a 30 by 30 ball becomes 40 by 40.
                ballList[i].spriteRect.Inflate(ballList[i].spriteRect.Width / 6, ballList[i].spriteRect.Height / 6);
            }
        }

        /// <summary>
        /// called when drool has died.
        /// </summary>
        public void KillBalls()
        {
            // Clears without raising isNewBall, so no replacement spawns until Reset or a removal
            // sets it.
            ballList.Clear();
        }

        //------------------Custome Player Control Methodes----------  
        /// <summary>
        /// if bool isWithpaddle is true
        /// will take the paddle and set the ball into motion
        /// the ball will 'shot' out of the paddle
        /// there can be multiple balls on the paddle
        /// </summary>
        public void LaunchNewBalls(Paddle paddle)
        {
            bool hasFlipped = false;//only flip 1 ball
            for (int i = 0; i < ballList.Count(); i++)
            {
                // The check runs at the top of the next pass, after the launched ball was written
                // back, so one paddle ball launches per call; e.g. with balls [free, on paddle, on
                // paddle] only index 1 launches.
                if (hasFlipped)
                {
                    return;
                }

                //temporay ball
                Ball b = ballList[i];
                if (b.isWithPaddle)
                {
                    b.velocity = paddle.LaunchObject();
                    b.velocity.Y *= -1;
                    b.isWithPaddle = false;

                    hasFlipped = true;

                    PlayLaunchSound();
                }
                ballList[i] = b; //put the temp ball back into the list    
            }
        }

        public void LaunchSpecificBall(Paddle paddle, int index)
        {
            Ball ball = ballList[index];

            // A ball already in flight is left as it is; the index must be valid for ballList.
            if (ball.isWithPaddle)
            {
                ball.velocity = paddle.LaunchObject();
                ball.velocity.Y *= -1;
                ball.isWithPaddle = false;

                PlayLaunchSound();
            }
            ballList[index] = ball;

        }

        //--------------------Sound methodes

        public void PlayLaunchSound()
        {
        }

        #region Draw Methods

        public void Draw(SpriteBatch spriteBatch)
        {
            // Glow is drawn before the ball, so it sits beneath it.
            for (int i = 0; i < ballList.Count(); i++)
            {
                ballList[i].DrawGlow(spriteBatch);
                ballList[i].Drawball(spriteBatch);
            }
        }

        #endregion

    }
}
