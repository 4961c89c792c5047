/*
 * Collects keyboard, mouse and gamepad input into static snapshots once per frame and turns them
 * into queries that can tell a new press from a held one. Update reads the keyboard and mouse and
 * advances a per-key state machine for ten registered keys. Once an active controller is chosen,
 * Update also moves the current gamepad and thumbstick values into the previous ones. Comparing
 * previous and current snapshots yields just-pressed buttons and stick threshold crossings, which
 * feed the menu selection helpers. Initialize must run before any key condition is read. A
 * separate rumble section turns per-effect timers into motor strengths each frame.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

using HappyPong.PelteRex;

namespace HappyPong
{
    public static class InputClass
    {
        #region KeyboardRegion
        /// <summary>
        /// Tracks one keyboard key across frames: Update moves the current down state into the
        /// previous one, reads the new state from the shared keyboardState snapshot, and derives
        /// one of four conditions from the pair.
        /// </summary>
        private struct KeyStruct
        {
            public Keys key;

            bool curPressed;
            bool prevPressed;
            /// <summary>
            /// Result of the last Update, read by GetCondition through the key's list index.
            /// </summary>
            public Condition condition;

            public KeyStruct(Keys key)
            {
                this.key = key;
                curPressed = false;
                prevPressed = false;
                condition = Condition.Just_Pressed;
                // A new key starts as Released, so it reads as not held until its first Update.
                condition = Condition.Released;
            }

            public void Update()
            {
                // The old value must be saved before the new read; otherwise previous and current
                // would always match and the Just_ conditions could never occur.
                prevPressed = curPressed;
                curPressed = IsKeyDown();
                UpdateState();
            }

            void UpdateState()
            {
                // Maps (current, previous) to a condition: down/up gives Just_Pressed, down/down
                // Pressed, up/down Just_Released, up/up Released. A key held for three frames
                // reads Just_Pressed, then Pressed, then Pressed.
                if (curPressed)
                {
                    if (prevPressed)
                    {
                        condition = Condition.Pressed;
                    }
                    else
                    {
                        condition = Condition.Just_Pressed;
                    }
                }
                else
                {
                    if (prevPressed)
                    {
                        condition = Condition.Just_Released;
                    }
                    else
                    {
                        condition = Condition.Released;
                    }
                }
            }
            bool IsKeyDown()
            {
                // Reads the snapshot taken by UpdateInputStates, not the live keyboard, so the
                // result only changes when InputClass.Update runs.
                if (keyboardState.IsKeyDown(key))
                    return true;
                return false;
            }
            bool IsKeyUp()
            {
                if (keyboardState.IsKeyUp(key))
                    return true;
                return false;
            }
        }

        
        /// <summary>
        /// Checks whether the key is held in the frame snapshot, with no comparison to the previous
        /// frame, so it stays true every frame the key is down; it works for any key, whether
        /// registered or not.
        /// </summary>
        public static bool IsKeyBoardPressed(Keys key )
        {
            if( keyboardState.IsKeyDown(key) )
                return true;
            return false;
        }
        #endregion

        #region Registry All Input
        /// <summary>
        /// Pairs a key with its position in keyList, which GetCondition uses to fetch that key's
        /// condition.
        /// </summary>
        private struct KeyID
        {
            public Keys key;
            public int index;

            public KeyID(int index, Keys key)
            {
                this.index = index;
                this.key = key;
            }
        }
        
        /// <summary>
        /// Holds one KeyID per registered game key; Initialize fills it and GetKeyCondition reads
        /// it.
        /// </summary>
        struct GameKeyID
        {
            public KeyID Left,
                         Right,
                         Up,
                         Down,
                         Space,
                         Enter,
                         Back,
                         Escape,
                         V_Key,
                         B_Key;

        }
        static GameKeyID gameKeyId = new GameKeyID();
        #region Private stuff
        /// <summary>
        /// Per-key state machines in registration order; entries are only appended, so indices
        /// handed out by AddKeyToKeyList stay valid.
        /// </summary>
        static List<KeyStruct> keyList = new List<KeyStruct>();

        /// <summary>
        /// This is only to add each key base on the format of the HUD system 
        /// Left                             //0                        
        /// Right                            //1                        
        /// Up                               //2                        
        /// Down                             //3                        
        /// Space                            //4                        
        /// Enter                            //5                        
        /// Back                             //6                        
        /// Escape                           //7 
        /// V_Key                            //8 
        /// B_Key                            //9 
        /// </summary>
        public static void Initialize()
        {
            // Registration order gives Left index 0 through B index 9. Calling Initialize again
            // appends ten more entries and points gameKeyId at the new ones.
            gameKeyId.Left = AddGameKey(Keys.Left);
            gameKeyId.Right = AddGameKey(Keys.Right);
            gameKeyId.Up = AddGameKey(Keys.Up);
            gameKeyId.Down = AddGameKey(Keys.Down);
            gameKeyId.Space = AddGameKey(Keys.Space);
            gameKeyId.Enter = AddGameKey(Keys.Enter);
            gameKeyId.Back = AddGameKey(Keys.Back);
            gameKeyId.Escape = AddGameKey(Keys.Escape);
            gameKeyId.V_Key = AddGameKey(Keys.V);
            gameKeyId.B_Key = AddGameKey(Keys.B);
        }

        static KeyID AddGameKey(Keys key)
        {
            return new KeyID(AddKeyToKeyList(key), key);
        }

        static int AddKeyToKeyList(Keys key)
        {
            keyList.Add(new KeyStruct(key));
            // The new entry is last, so its index is Count - 1; on an empty list the first key
            // gets 0.
            return keyList.Count - 1;
        }
        #endregion
        #endregion

        #region Xbox 360 Controller Inputs
        public static ThumbSide playerOneControlSide = ThumbSide.Right;

        /// <summary>
        /// Determine which controller is being used to navigate the game
        /// </summary>
        public static void SetActiveControlerIndex(PlayerIndex index)
        {
            // Sets the controller that Update reads and the rumble methods drive; it does not
            // itself set isActiveControllorSet, and Update skips the gamepad while that flag is
            // false.
            currentlyActiveControllor = index;
        }
        public static PlayerIndex currentlyActiveControllor;
        public static bool isActiveControllorSet = false;
                
        public static bool isGamerSet = false;
        public static bool didBeginDevice = false;
        public static bool isSignIn = false;
        public static bool isPressSignIn = false;
        public static bool isInitialControllerSet = false;
        
        public static void UpdateDetermineActiveControler()
        {
            // The flag is cleared first, so it ends true only when some pad holds A during this
            // call. The checks run from One to Four without stopping, so the highest index holding
            // A wins; Two and Four both holding A leaves Four active.
            isActiveControllorSet = false;
            if (CheckSplashControllerInput(PlayerIndex.One))
            {
                currentlyActiveControllor = PlayerIndex.One;
                isActiveControllorSet = true;
            }
            if (CheckSplashControllerInput(PlayerIndex.Two))
            {
                currentlyActiveControllor = PlayerIndex.Two;
                isActiveControllorSet = true;
            }
            if (CheckSplashControllerInput(PlayerIndex.Three))
            {
                currentlyActiveControllor = PlayerIndex.Three;
                isActiveControllorSet = true;
            }
            if (CheckSplashControllerInput(PlayerIndex.Four))
            {
                currentlyActiveControllor = PlayerIndex.Four;
                isActiveControllorSet = true;
            }
        }

        /// <summary>
        /// Will return true if A is pressed. 
        /// </summary>
        static bool CheckSplashControllerInput(PlayerIndex index)
        {
            // Reads the live pad state rather than the frame snapshot, and tests whether A is
            // held, not whether it was newly pressed.
            if (GamePad.GetState(index).Buttons.A == ButtonState.Pressed)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// -Call once per frame. 
        /// -By Default will keep the last condition in memory 
        /// unless a new thumb is needed applies it.
        /// </summary>
        public static void Update()
        {
            // Keyboard and mouse are read before the key list updates, because KeyStruct.Update
            // reads the keyboardState snapshot. Gamepad and thumbstick values only move forward
            // while isActiveControllorSet is true; otherwise both gamepad snapshots keep their old
            // values.
            UpdateInputStates();
            UpdateKeyList();
            if (isActiveControllorSet)
            {
                // Previous must take the old current before the new read, so just-pressed checks
                // compare consecutive frames; UpdateThumbSticks then reads the new curPlayerState.
                prevPlayerState = curPlayerState;
                curPlayerState = (GamePad.GetState(currentlyActiveControllor));
                UpdateThumbSticks();
            }
        }

        /// <summary> The amount we should ruble in seconds</summary>
        public const float ruble_DamageTime = .2f;
        public const float ruble_BallBounceTime = .1f;
        public const float ruble_ShootTime = .05f;
        public const float ruble_Launch = .1f;
        public const float ruble_DamageHandTime = .2f;
        public const float ruble_BombTime = 2.4f;

        /// <summary>
        /// Motor strengths, from 0 to 1, added to a motor while the matching timer is positive.
        /// </summary>
        public const float DamageFromHandRumble = .6f;
        public const float DamageFromTarget = .5f;
        public const float BombRumble = .8f;
        public const float LaunchRumble = .5f;
        public const float BallBounce = .2f;
        public const float ShootTime = .7f;

        /// <summary>
        /// Remaining rumble time per effect, in seconds; the AddRumble methods raise these timers
        /// and UpdateRumble counts them down.
        /// </summary>
        public static float ruble_damageTimer;
        public static float ruble_bllBounceTimer;
        public static float ruble_shootTimer;
        public static float ruble_LaunchTimer;
        public static float ruble_damageHandTimer;
        public static float ruble_bombTimer;

        public static void AddRumble_Launch()
        {
            // Adds to whatever time remains, so repeated launches stack: two calls in one frame
            // give 0.2 seconds.
            ruble_LaunchTimer += ruble_Launch;
        }
        public static void AddRumble_BallBounce()
        {
            ruble_bllBounceTimer += ruble_BallBounceTime;
        }
        public static void AddRumble_Shoot()
        {
            ruble_shootTimer += ruble_ShootTime;
        }
        public static void AddRumble_DamageHand()
        {
            // Assigns rather than adds, so a repeated hand hit restarts the 0.2 second window
            // instead of lengthening it.
            ruble_damageHandTimer = ruble_DamageHandTime;
        }
        public static void AddRumble_DamageTarget()
        {
            ruble_damageTimer += ruble_DamageTime;
        }

        /// <summary> Adds bomb rumble
        /// </summary>
        public static void AddRuble_Bomb()
        {
            // Assigns, so a second bomb restarts the effect at 2.4 seconds rather than stacking.
            ruble_bombTimer = ruble_BombTime;
        }

        public static float highMotorSetting = 0;
        public static float lowMotorSetting = 0;

        /// <summary>
        /// Call once per frame with the elapsed seconds. Each positive timer is counted down and
        /// adds its strength to one motor; both motors are then capped at 1 and sent to the active
        /// controller.
        /// </summary>
        public static void UpdateRumble(float deltaTime)
        {
            if (HUD.optionsText.isRumbleOn_cur)
            {
                // Strengths are rebuilt from zero each frame, so an effect stops contributing as
                // soon as its timer runs out.
                highMotorSetting = 0;
                lowMotorSetting = 0;
                if (ruble_bllBounceTimer > 0)
                {
                    ruble_bllBounceTimer -= deltaTime;
                    lowMotorSetting += 0.2f;
                }
                else
                {
                    // A timer that dropped below zero is set back to 0 on the next frame, so a
                    // later AddRumble call starts from zero rather than from a negative remainder.
                    ruble_bllBounceTimer = 0;
                }

                if (ruble_damageTimer > 0)
                {
                    ruble_damageTimer -= deltaTime;
                    highMotorSetting += DamageFromTarget;
                }
                else
                {
                    ruble_damageTimer = 0;
                }
                

                if (ruble_LaunchTimer > 0)
                {
                    ruble_LaunchTimer -= deltaTime;
                    lowMotorSetting += LaunchRumble;
                }
                else
                {
                    ruble_LaunchTimer = 0;
                }

                

                if (ruble_shootTimer > 0)
                {
                    ruble_shootTimer -= deltaTime;
                    lowMotorSetting += ShootTime;
                }
                else
                {
                    ruble_shootTimer = 0;
                }

                
                if (ruble_damageHandTimer > 0)
                {
                    ruble_damageHandTimer -= deltaTime;
                    highMotorSetting += DamageFromHandRumble;
                }
                else
                {
                    ruble_damageHandTimer = 0;
                }

                
                if (ruble_bombTimer > 0)
                {
                    ruble_bombTimer -= deltaTime;
                    // The bomb's strength is its remaining time, so the effect fades out. With 2.4
                    // s left, both motors saturate after capping; at 0.5 s left, the high motor
                    // gets 0.5 and the low motor 0.25.
                    highMotorSetting += ruble_bombTimer;
                    lowMotorSetting += ruble_bombTimer * 0.5f;
                }

                // Capping example: shoot (0.7) plus launch (0.5) plus bounce (0.2) give 1.4 on the
                // low motor, which is sent as 1.
                lowMotorSetting = (lowMotorSetting > 1) ? 1 : lowMotorSetting;
                highMotorSetting = (highMotorSetting > 1) ? 1 : highMotorSetting;

                // XNA's SetVibration takes the low-frequency (left) motor before the
                // high-frequency (right) motor.
                GamePad.SetVibration(currentlyActiveControllor, lowMotorSetting, highMotorSetting);
            }
            else
            {
                // With rumble turned off, every timer is cleared so no queued rumble plays when it
                // is turned back on, and the motors are stopped.
                ruble_bombTimer = 0;
                ruble_damageTimer = 0;
                ruble_bllBounceTimer = 0;
                ruble_shootTimer = 0;
                ruble_LaunchTimer = 0;
                ruble_damageHandTimer = 0;

                GamePad.SetVibration(currentlyActiveControllor, 0, 0);
            }
        }

        public static float rumbleOTimer;
        /// <summary>
        /// Menu counterpart of UpdateRumble, called with the elapsed seconds. It clears all
        /// gameplay timers on every call, so gameplay rumble never carries into the menu. It then
        /// builds strengths from the HUD action flags and the toggle pulse.
        /// </summary>
        public static void UpdateMenuRumble(bool isRumbleChange, float deltaTime)
        {
            ruble_bombTimer = 0;
            ruble_damageTimer = 0;
            ruble_bllBounceTimer = 0;
            ruble_shootTimer = 0;
            ruble_LaunchTimer = 0;
            ruble_damageHandTimer = 0;

            if (HUD.optionsText.isRumbleOn_cur)
            {
                highMotorSetting = 0;
                lowMotorSetting = 0;

                if (HUD.isTranformationAction)
                {
                    lowMotorSetting += 0.2f;
                }
                if (HUD.isChangeScreenAction)
                {
                    highMotorSetting += 0.2f;
                }


                if (isRumbleChange)
                {
                    // A rumble change starts a 0.5 second pulse at full strength, which overrides
                    // the HUD action strengths while it runs; a new change restarts the pulse
                    // rather than extending it.
                    rumbleOTimer = .5f;
                }

                if (rumbleOTimer > 0)
                {
                    rumbleOTimer -= deltaTime;
                    lowMotorSetting = 1;
                    highMotorSetting = 1;
                }
                else
                {
                    rumbleOTimer = 0;
                }
                GamePad.SetVibration(currentlyActiveControllor, lowMotorSetting, highMotorSetting);
            }
            else
            {
                GamePad.SetVibration(currentlyActiveControllor, 0, 0);
            }
            
        }

        /// <summary>
        /// Stops the motors without touching the timers, so a later UpdateRumble call with time
        /// left resumes vibration.
        /// </summary>
        public static void ResetRumble()
        {
            GamePad.SetVibration(currentlyActiveControllor, 0, 0);
        }

        /// <summary>
        /// Gamepad snapshots for the active controller, moved forward by Update. Every just-pressed
        /// check compares these two, so they only change while isActiveControllorSet is true.
        /// </summary>
        static GamePadState prevPlayerState = new GamePadState();
        static GamePadState curPlayerState = new GamePadState();

      #region Xbox Buttons
        public static bool CheckXbox_X_buttonJustPressed()
        {
            // True only on the first frame of a press: the button must be down now and up in the
            // previous snapshot.
            if (curPlayerState.Buttons.X == ButtonState.Pressed &&
                prevPlayerState.Buttons.X == ButtonState.Released)
            {
                return true;
            }

            return false;
        }

        public static bool CheckXbox_A_buttonJustPressed()
        {
            if (curPlayerState.Buttons.A == ButtonState.Pressed &&
                prevPlayerState.Buttons.A == ButtonState.Released)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Returns true when press A on the given controller.
        /// </summary>
        public static bool CheckXbox_A_buttonJustPressed(PlayerIndex index)
        {
            // Unlike the overload without arguments, this reads the given pad live and returns
            // true every frame A is held, with no previous-frame comparison.
            if (GamePad.GetState(index).Buttons.A == ButtonState.Pressed)
            {
                return true;
            }
            return false;
        }

        public static bool CheckXbox_B_buttonJustPressed()
        {
            if (curPlayerState.Buttons.B == ButtonState.Pressed &&
                prevPlayerState.Buttons.B == ButtonState.Released)
            {
                return true;
            }

            return false;
        }

        public static bool CheckXbox_Y_buttonJustPressed()
        {
            if (curPlayerState.Buttons.Y == ButtonState.Pressed &&
                prevPlayerState.Buttons.Y == ButtonState.Released)
            {
                return true;
            }

            return false;
        }

        public static bool CheckXbox_RTrigger_buttonJustPressed()
        {
            // Triggers are tested as buttons through IsButtonDown, which uses XNA's own trigger
            // cutoff rather than HUD_THUMB_THRESHOLD.
            return CheckJustPressed(Buttons.RightTrigger);
        }

        public static bool CheckXbox_LTrigger_buttonJustPressed()
        {
            return CheckJustPressed(Buttons.LeftTrigger);
        }

        public static bool CheckXbox_DPadUp_buttonJustPressed()
        {
            return CheckJustPressed(Buttons.DPadUp);
        }

        public static bool CheckXbox_DPadDown_buttonJustPressed()
        {
            return CheckJustPressed(Buttons.DPadDown);
        }

        public static bool CheckXbox_DPadLeft_buttonJustPressed()
        {
            return CheckJustPressed(Buttons.DPadLeft);
        }

        public static bool CheckXbox_DPadRight_buttonJustPressed()
        {
            return CheckJustPressed(Buttons.DPadRight);
        }

        public static bool CheckXbox_RShoulder_buttonJustPressed()
        {
            return CheckJustPressed(Buttons.RightShoulder);
        }

        public static bool CheckXbox_LShoulder_buttonJustPressed()
        {
            return CheckJustPressed(Buttons.LeftShoulder);
        }

        public static bool CheckXbox_Start_buttonJustPressed()
        {
            return CheckJustPressed(Buttons.Start);
        }

        public static bool CheckXbox_Back_buttonJustPressed()
        {
            return CheckJustPressed(Buttons.Back);
        }
        #endregion

        #region Thumb Sticks
        /// <summary>
        /// Indicates the change the player made with the thumb sticks
        /// </summary>
        public enum ThumbCondition
        {
            Just_OverThreshold,
            OverThreshold,
            Just_UnderThreshold,
            UnderThreshold
        }

        public enum ThumbThreshold
        {
            X_Positive, X_Negative,
            Y_Positive, Y_Negative
        }

        public enum ThumbSide
        {
            Left,
            Right
        }


        #region Private Variables
        /// <summary>
        /// Stick values for this frame and the previous one, with Y inversion already applied.
        /// UpdateThumbSticks is their only writer and reads curPlayerState, so it must run after
        /// that is refreshed.
        /// </summary>
        static Vector2 curValue_Thumbstick_Right     = Vector2.Zero;
        static Vector2 prevValue_Thumbstick_Right    = Vector2.Zero;
        static Vector2 curValue_Thumbstick_Left      = Vector2.Zero;
        static Vector2 prevValue_Thumbstick_Left     = Vector2.Zero;
        
        public static void UpdateThumbSticks()
        {
            prevValue_Thumbstick_Left = curValue_Thumbstick_Left;
            prevValue_Thumbstick_Right = curValue_Thumbstick_Right;
            curValue_Thumbstick_Left = GetThumbsticLeft();
            curValue_Thumbstick_Right = GetThumbsticRight();
        }
        #endregion

        /// <summary>
        /// Fraction of full deflection a stick must strictly exceed for HUD navigation; a value of
        /// exactly 0.25 does not count.
        /// </summary>
        const float HUD_THUMB_THRESHOLD = 0.25f;
        /// <summary>
        /// ThumbThreshold.XPositive   -> Right
        /// ThumbThreshold.XNegative   -> Left
        /// ThumbThreshold.YPositive   -> Up
        /// ThumbThreshold.YNegative   -> Down
        /// </summary>
        static bool CheckThumbCondition(ThumbSide side, ThumbCondition condition, ThumbThreshold dimention, float threshold)
        {
            Vector2 curThumbPos = getCurThumbStickValue(side);
            Vector2 prevThumbPos = getPrevThumbStickValue(side); 
            float curValue = 0, prevValue = 0;
            
            // Negative directions reuse the same axis and flip the threshold's sign, so
            // CheckIfOverThumbThreshold tests value < -0.25 instead of value > 0.25. Example:
            // Y_Negative with Y going from -0.1 to -0.3 yields Just_OverThreshold.
            switch (dimention)
            {
                case ThumbThreshold.X_Positive:
                    curValue = curThumbPos.X;
                    prevValue = prevThumbPos.X;
                    break;
                case ThumbThreshold.X_Negative:
                    curValue = curThumbPos.X;
                    prevValue = prevThumbPos.X;
                    threshold *= -1;
                    break;
                case ThumbThreshold.Y_Positive:
                    curValue = curThumbPos.Y;
                    prevValue = prevThumbPos.Y;
                    break;
                case ThumbThreshold.Y_Negative:
                    curValue = curThumbPos.Y;
                    prevValue = prevThumbPos.Y;
                    threshold *= -1;
                    break;
                default:
                    return false;
            }

            // The current and previous values are sorted into one of four conditions and compared
            // with the requested one. Asking for OverThreshold is therefore false on the crossing
            // frame, which reports Just_OverThreshold.
            ThumbCondition thumbCondition = getThumbCondition(threshold, curValue, prevValue);

            if (thumbCondition == condition)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Will check if the current Inputs are in a certain Thumb streak for the player that is using the HUD system
        /// </summary>
        public static bool CheckThumbCondition_PlayerOne_HUD(ThumbCondition condition, ThumbThreshold dimention)
        {
            // Either stick can drive the HUD: the result is true if the left or the right stick is
            // in the requested condition.
            if (CheckThumbCondition(ThumbSide.Left, condition, dimention, HUD_THUMB_THRESHOLD) ||
                CheckThumbCondition(ThumbSide.Right, condition, dimention, HUD_THUMB_THRESHOLD))
                return true;

            return false;
        }

        /// <summary>
        /// Will return a vector2 both X and Y between [-1,1]
        /// </summary>
        public static Vector2 GetThumbsticRight()
        {            
            // When the inverted-Y option is on, Y is negated, so every threshold check downstream
            // sees the inverted value; it reads curPlayerState, so it reflects the last Update.
            return curPlayerState.ThumbSticks.Right * new Vector2(1, HUD.optionsText.isYaxisInverted_cur ? -1 : 1);
        }

        /// <summary>
        /// Will return a vector2 both X and Y between [-1,1]
        /// </summary>
        public static Vector2 GetThumbsticLeft()
        {
            return curPlayerState.ThumbSticks.Left * new Vector2(1, HUD.optionsText.isYaxisInverted_cur ? -1 : 1);
        }

        static Vector2 getCurThumbStickValue(ThumbSide side)
        {
            return(side == ThumbSide.Left ? curValue_Thumbstick_Left : curValue_Thumbstick_Right);
        }
        static Vector2 getPrevThumbStickValue(ThumbSide side)
        {
            return(side == ThumbSide.Left ? prevValue_Thumbstick_Left : prevValue_Thumbstick_Right);
        }


        /// <summary>
        /// Uses the same truth table as KeyStruct.UpdateState, with over and under in place of down
        /// and up; for example, prev 0.1 and cur 0.4 at threshold 0.25 give Just_OverThreshold.
        /// </summary>
        static ThumbCondition getThumbCondition(float threshold, float curValue, float prevValue)
        {
            bool conditionA = CheckIfOverThumbThreshold(curValue, threshold);
            bool conditionB = CheckIfOverThumbThreshold(prevValue, threshold);

            if (conditionA && !conditionB)
            {
                return ThumbCondition.Just_OverThreshold;
            }
            else if (conditionA && conditionB)
            {
                return ThumbCondition.OverThreshold;
            }
            else if (!conditionA && conditionB)
            {
                return ThumbCondition.Just_UnderThreshold;
            }
            else
            {
                return ThumbCondition.UnderThreshold;
            }
        }
        /// <summary>
        /// The sign of the threshold selects the direction tested. Comparisons are strict, and a
        /// zero threshold always returns false.
        /// </summary>
        public static bool CheckIfOverThumbThreshold(float value, float threshold)
        {
            //Positive threshold check            
            if (threshold > 0)
            {
                //check if the value is more 
                if (value > threshold)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            //Negative threshold check
            else if (threshold < 0)
            {
                if (value < threshold)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

        }
        #endregion

        /// <summary>
        /// Will determine if the button was just pressed
        /// </summary>
        static private bool CheckJustPressed(Buttons button)
        {
            // IsButtonDown and IsButtonUp let one helper serve any Buttons flag, including
            // triggers and D-pad directions.
            if (curPlayerState.IsButtonDown(button) &&
                prevPlayerState.IsButtonUp(button))
            {
                return true;
            }

            return false;
        }
        #region MouseState and KeyBoardState
        /// <summary>
        /// Frame snapshots written only by UpdateInputStates; all keyboard and mouse queries read
        /// these, so they reflect the last Update call and hold default states before the first
        /// one.
        /// </summary>
        static MouseState mouseState;
        static KeyboardState keyboardState;

        static void UpdateInputStates()
        {
            mouseState = Mouse.GetState();
            keyboardState = Keyboard.GetState();
        }

        static void UpdateKeyList()
        {
            for (int i = 0; i < keyList.Count(); i++)
            {
                // KeyStruct is a value type and the list indexer returns a copy, so each entry is
                // copied out, updated and written back; calling Update on keyList[i] directly
                // would change only a temporary copy.
                KeyStruct curKey = keyList[i];

                curKey.Update();

                keyList[i] = curKey;
            }
        }
        #endregion
        #endregion

        #region Delegate Logic
        public static bool IsXbox_Selection_Up()
        {

            // The stick counts only on the frame it crosses the threshold, and the D-pad only on
            // new presses, so holding either moves the selection once rather than every frame.
            if (CheckThumbCondition_PlayerOne_HUD(ThumbCondition.Just_OverThreshold, ThumbThreshold.Y_Positive) ||
                CheckXbox_DPadUp_buttonJustPressed())
            {
                return true;
            }
            
            return false;

        }

        public static bool IsXbox_Selection_Down()
        {
            if (CheckThumbCondition_PlayerOne_HUD(ThumbCondition.Just_OverThreshold, ThumbThreshold.Y_Negative) ||
                CheckXbox_DPadDown_buttonJustPressed())
            {
                return true;
            }

            return false;

        }

        public static bool IsXbox_Selection_Left()
        {
            // Left selection also accepts the left shoulder button, just as right selection
            // accepts the right shoulder button.
            if (CheckThumbCondition_PlayerOne_HUD(ThumbCondition.Just_OverThreshold, ThumbThreshold.X_Negative) ||
                CheckXbox_DPadLeft_buttonJustPressed() ||
                CheckXbox_LShoulder_buttonJustPressed() )
            {
                return true;
            }

            return false;

        }

        public static bool IsXbox_Selection_Right()
        {            
            if (CheckThumbCondition_PlayerOne_HUD(ThumbCondition.Just_OverThreshold, ThumbThreshold.X_Positive) ||
                CheckXbox_DPadRight_buttonJustPressed() ||
                CheckXbox_RShoulder_buttonJustPressed())
            {
                return true;
            }

            return false;

        }
        #endregion

        #region KeyboardWrapper
        /// <summary>
        /// Compares against the state machine's result for this frame; for example, Just_Pressed
        /// matches only on the first frame the key is down.
        /// </summary>
        public static bool IsKeyInCondition(GameKeys key, Condition condition)
        {
            if (GetKeyCondition(key) == condition)
                return true;
            return false;
        }

        public static Condition GetKeyCondition(GameKeys gameKey)
        {
            //Default condition should never returned.
            Condition condition = Condition.Just_Pressed;
            // A GameKeys value not listed below falls through and returns Released. Initialize
            // must have run first; otherwise the lookup indexes an empty keyList and throws.
            condition = Condition.Released;
            switch (gameKey)
            {
                case GameKeys.Left:
                    condition = GetCondition(gameKeyId.Left);
                    break;
                case GameKeys.Right:
                    condition = GetCondition(gameKeyId.Right);
                    break;
                case GameKeys.Up:
                    condition = GetCondition(gameKeyId.Up);
                    break;
                case GameKeys.Down:
                    condition = GetCondition(gameKeyId.Down);
                    break;
                case GameKeys.Space:
                    condition = GetCondition(gameKeyId.Space);
                    break;
                case GameKeys.Enter:
                    condition = GetCondition(gameKeyId.Enter);
                    break;
                // Backspace maps onto the entry registered with Keys.Back.
                case GameKeys.Backspace:
                    condition = GetCondition(gameKeyId.Back);
                    break;
                case GameKeys.Escape:
                    condition = GetCondition(gameKeyId.Escape);
                    break;
                case GameKeys.V:
                    condition = GetCondition(gameKeyId.V_Key);
                    break;
                case GameKeys.B:
                    condition = GetCondition(gameKeyId.B_Key);
                    break;
            }
            
            return condition;
        }
        private static Condition GetCondition(KeyID keyID)
        {
            return keyList[keyID.index].condition;            
        }
        
        /// <summary>
        /// The pos of the mouse in Point.
        /// </summary>
       public static Point GetMousePos()
       {
           // Coordinates come from the mouse snapshot taken in Update, not from a live read.
           return new Point(mouseState.X, mouseState.Y);
       }

       /// <summary>
       /// Checks if Mouse Left is pressed.
       /// </summary>
       public static bool IsLeftMousePressed()
       {
           // Checks the button's state in the frame snapshot rather than detecting a new press:
           // true every frame the button is held.
           return (mouseState.LeftButton == ButtonState.Pressed) ? true : false;
       }

       /// <summary>
       /// Checks if Mouse Left is released.
       /// </summary>
       public static bool IsLeftMouseReleased()
       {
           return (mouseState.LeftButton == ButtonState.Released) ? true : false;
       }
       
       /// <summary>
       /// Checks if Mouse Right is pressed.
       /// </summary>
       public static bool IsRightMousePressed()
       {
           return (mouseState.RightButton == ButtonState.Pressed) ? true : false;
       }

       /// <summary>
       /// Checks if Mouse Right is released.
       /// </summary>
       public static bool IsRightMouseReleased()
       {
           return (mouseState.RightButton == ButtonState.Released) ? true : false;
       }
       
       /// <summary>
       /// Returns true if the mouse is ON the given rect
       /// </summary>
       public static bool IsMouseONRect(Rectangle rect)
       {
           // Rectangle.Contains includes the left and top edges but not the right and bottom ones;
           // for rect (0,0,10,10), the point (9,9) is on it and (10,10) is off.
           if (rect.Contains(InputClass.GetMousePos()))
           {
               return true;
           }
           return false;
       }

       /// <summary>
       /// Returns true if the mouse is OFF the given rect
       /// </summary>
       public static bool IsMouseOFFRect(Rectangle rect)
       {
           // Exact complement of IsMouseONRect for the same snapshot.
           if (!rect.Contains(InputClass.GetMousePos()))
           {
               return true;
           }
           return false;
       }

       #endregion
    }
}
