using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using HappyPong.PrimaryClasses;

namespace HappyPong.Sprites
{
    /// <summary>
    /// The food items of a game. Once the tutorial is over one is thrown in every few seconds;
    /// an item that the paddle, a ball or a paddle bullet catches gives its effect (the ItemEffect
    /// of its ItemType) and leaves.
    /// </summary>
    public class ItemCollection
    {
        public const string ITEM_FOLDER_NAME = "Sprites/Items/";
        public const string ITEM_GLOW_ASSET_NAME = "itemGlow";
        /// <summary>Seconds between two items, at least and at most.</summary>
        const int SPAWN_TIME_MIN = 6;
        const int SPAWN_TIME_MAX = 12;
        const int LIFE_GAIN = 20;
        /// <summary>How much faster SpeedUpTargets makes the targets on screen.</summary>
        const float TARGET_SPEED_UP = 1.5f;

        /// <summary>The items in play and, at the same index, their types.</summary>
        public List<Item> itemList = new List<Item>();
        public List<ItemType> typeList = new List<ItemType>();

        Texture2D[] itemTextures;
        Texture2D glowTex;
        float spawnTimer;
        Random rand = new Random();

        /// <summary>
        /// Loads one texture per ItemType, named after it, and the glow sheet.
        /// </summary>
        public void LoadContent(ContentManager Content)
        {
            itemTextures = new Texture2D[Enum.GetValues(typeof(ItemType)).Length];
            for (int i = (int)ItemType.Burger; i < itemTextures.Length; i++)
            {
                itemTextures[i] = Content.Load<Texture2D>(ITEM_FOLDER_NAME + ((ItemType)i).ToString());
            }
            glowTex = Content.Load<Texture2D>(Sprite.SPRITE_FOLDER_NAME + ITEM_GLOW_ASSET_NAME);
        }

        public void Reset()
        {
            itemList.Clear();
            typeList.Clear();
            spawnTimer = rand.Next(SPAWN_TIME_MIN, SPAWN_TIME_MAX + 1);
        }

        public void AddItem(ItemType type)
        {
            itemList.Add(new Item(itemTextures[(int)type], glowTex));
            typeList.Add(type);
        }

        /// <summary>
        /// Every item that rect touches is caught.
        /// </summary>
        public void CheckColliison(Rectangle rect, bool isPlayerOne)
        {
            foreach (Item item in itemList)
            {
                item.UpdateBallOrPaddleorBulletCollisions(rect, isPlayerOne);
            }
        }

        public void Update(float deltaTime)
        {
            if (Game1.isTutorialOver)
            {
                spawnTimer -= deltaTime;
                if (spawnTimer <= 0)
                {
                    AddItem((ItemType)rand.Next((int)ItemType.Burger, itemTextures.Length));
                    spawnTimer = rand.Next(SPAWN_TIME_MIN, SPAWN_TIME_MAX + 1);
                }
            }

            for (int i = itemList.Count - 1; i >= 0; i--)
            {
                itemList[i].Update(deltaTime);
                if (itemList[i].isActivated())
                {
                    // An item that ran out of launches dies too, but only a caught one counts.
                    if (itemList[i].killedByPlayerOne)
                    {
                        MessageClass.initializeNewItemMessage(typeList[i].ToString(), 1f, 30, Color.Yellow,
                            new Vector2(0, -1), 1, FontClass.getSize(20, Game1.textAreaRect.Width));
                        ApplyEffect(GetItemEffect(typeList[i]));
                    }
                    itemList.RemoveAt(i);
                    typeList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// The two enums line up once ItemEffect's extra BiggerBall is skipped: Burger gives
        /// OneKBonus, and so on to HotDog and ScaredTargets.
        /// </summary>
        public static ItemEffect GetItemEffect(ItemType type)
        {
            return (ItemEffect)((int)type + 1);
        }

        public void ApplyEffect(ItemEffect effect)
        {
            switch (effect)
            {
                case ItemEffect.BiggerBall:
                    foreach (Ball ball in Game1.balls.ballList)
                    {
                        ball.spriteRect.Inflate(ball.spriteRect.Width / 6, ball.spriteRect.Height / 6);
                    }
                    break;
                case ItemEffect.OneKBonus:
                    Game1.playerOne.UpdateScore(1000);
                    break;
                case ItemEffect.FiveKBonus:
                    Game1.playerOne.UpdateScore(5000);
                    break;
                case ItemEffect.TenKBonus:
                    Game1.playerOne.UpdateScore(10000);
                    break;
                case ItemEffect.AddBalls:
                    Game1.balls.UpdateChickenLeg(Game1.paddle);
                    break;
                case ItemEffect.InflateBalls:
                    Game1.balls.UpdateSausage();
                    break;
                case ItemEffect.AddLife:
                    Game1.health += LIFE_GAIN;
                    break;
                case ItemEffect.ActivateMachineGun:
                    Game1.paddle.UpdateSixPack();
                    break;
                case ItemEffect.UpgradeBullets:
                    Game1.bullets.UpdateBBQsause();
                    break;
                case ItemEffect.AddBomb:
                    Game1.paddle.UpdateHotSause();
                    break;
                case ItemEffect.GrowPaddle:
                    Game1.paddle.UpdateRibs();
                    break;
                case ItemEffect.SpeedUpTargets:
                    foreach (Target target in Game1.targets)
                    {
                        target.velocity *= TARGET_SPEED_UP;
                    }
                    break;
                case ItemEffect.CreepDeath:
                    // Every target creeps one row closer to the bottom.
                    foreach (Target target in Game1.targets)
                    {
                        target.spritePos.Y += Game1.targetDimentions.Y;
                    }
                    break;
                case ItemEffect.ShrinkPaddle:
                    Game1.paddle.UpdateBean();
                    break;
                case ItemEffect.BoneStop:
                    // Every ball in flight stops and goes back onto the paddle.
                    foreach (Ball ball in Game1.balls.ballList)
                    {
                        ball.isWithPaddle = true;
                        ball.velocity = Vector2.Zero;
                        ball.life = Ball.LIFE_ON_PADDLE;
                    }
                    break;
                case ItemEffect.ReverseControls:
                    Game1.paddle.UpdateMushroom();
                    break;
                case ItemEffect.FireLazers:
                    Game1.bullets.UpdateLazer();
                    break;
                case ItemEffect.HomingTargets:
                    // Every target turns sideways toward the paddle, as fast as it falls.
                    foreach (Target target in Game1.targets)
                    {
                        target.velocity.X = Math.Sign(Game1.paddle.spriteRect.Center.X - target.spriteRect.Center.X) * target.velocity.Y;
                    }
                    break;
                case ItemEffect.ScaredTargets:
                    // Every target turns sideways away from the paddle, as fast as it falls.
                    foreach (Target target in Game1.targets)
                    {
                        target.velocity.X = Math.Sign(target.spriteRect.Center.X - Game1.paddle.spriteRect.Center.X) * target.velocity.Y;
                    }
                    break;
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            foreach (Item item in itemList)
            {
                item.DrawItem(spriteBatch);
            }
        }
    }
}
