using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HappyPong
{
    /// <summary>
    /// Lighting helper for the pong game. Its methods share the private Red, Green, Blue and Alpha
    /// scratch fields and the one Random field. Many calls overwrite these, so a method's result
    /// can depend on which call ran just before it, and the oscillation checks rely on those fields
    /// being read right after the matching increment or decrement.
    /// </summary>
    public class LightClass
    {
        /// <summary>
        /// Game time instance of this class
        /// </summary>
        public GameTime gameTime = new GameTime();

        /// <summary>
        /// The random class of this class
        /// </summary>
        public Random random = new Random();


        /// <summary>
        /// Max color value or alpha value, 255
        /// </summary>
        public const byte MaxValue = 255;

        /// <summary>
        /// Min color value or alpha value, 0
        /// </summary>
        public const byte MinValue = 0;

        /// <summary>
        /// Double percentage value, 200
        /// </summary>
        public const int DoublePercentage = 200;

        /// <summary>
        /// A full percentage, 100
        /// </summary>
        public const int FullPercentage = 100;

        /// <summary>
        /// A half percentage, 50
        /// </summary>
        public const int HalfPercentage = 50;



        /// <summary>
        /// A min percetage, 0
        /// </summary>
        public const int MinPercentage = 0;

        /// <summary>
        /// Color values as private bytes
        /// </summary>
        byte Red = 0, Green = 0, Blue = 0, Alpha = 0;


        /// <summary>
        /// The change state of the colors
        /// </summary>
        public ValueChange valueChange_color = ValueChange.countingDown;

        /// <summary>
        /// Initializing the value change status for the red color value
        /// </summary>
        public ValueChange valueChange_red;

        /// <summary>
        /// Initializing the value change status for the green color value
        /// </summary>
        public ValueChange valueChange_green;

        /// <summary>
        /// Initializing the value change status for the blue color value
        /// </summary>
        public ValueChange valueChange_blue;

        /// <summary>
        /// Initializing the value change status for the alpha color value
        /// </summary>
        public ValueChange valueChange_alpha;






        /// <summary>
        /// Depending on indication, use cases for growing and shrinking in size
        /// </summary>
        public ValueChange sizeChange = ValueChange.notChanging;


        #region LightFlickerValues
        /// <summary>
        /// Struct to hold flicker for values
        /// </summary>
        public struct FlickerStruct
        {
            /// <summary>
            /// What stage is the flicker stage
            /// </summary>
            public int flickerStage;

            /// <summary>
            /// An amount of count added to flicker
            /// </summary>
            public int flickerCount;

            /// <summary>
            /// Is the flicker level reached?
            /// </summary>
            public bool flickerReached;

            /// <summary>
            /// Is the inner flicker value reached
            /// </summary>
            public bool innerReached;

            /// <summary>
            /// Is the outher flicker value reached
            /// </summary>
            public bool outerReached;
        }

        /// <summary>
        /// Direction in which a value is changing
        /// </summary>
        public enum ValueChange
        {
            /// <summary>
            /// Direction of a changing value. notChanging makes every oscillation method return its
            /// input unchanged.
            /// </summary>
            notChanging = 0,
            countingUp = 1,
            countingDown = 2,
        }

        /// <summary>
        /// Flicker for the color value
        /// </summary>
        public FlickerStruct FlickV;

        /// <summary>
        /// Flicker for the color percentage
        /// </summary>
        public FlickerStruct FlickP;
        #endregion

        #region LightInitialization
        /// <summary>
        /// Initialize values for value change
        /// </summary>
        /// <param name="change"></param>
        public void InitialzeValues(ValueChange change)
        {
            FlickV = new FlickerStruct();
            FlickP = new FlickerStruct();

            InitializeFlickerValues(ref FlickV);
            InitializeFlickerValues(ref FlickP);

            valueChange_red = change;
            valueChange_green = change;
            valueChange_blue = change;
            valueChange_alpha = change;
        }

        /// <summary>
        /// Initialize the values of colors
        /// </summary>
        /// <param name="Flick"></param>
        void InitializeFlickerValues(ref FlickerStruct Flick)
        {
            Flick.flickerStage = 1;
            Flick.flickerCount = 0;
            Flick.flickerReached = false;
            Flick.innerReached = false;
            Flick.outerReached = false;
        }
        #endregion

        #region Clamping

        #region Value
        public bool isMaxValue(int value)
        {
            if (value == MaxValue) return true;
            else return false;
        }
        public bool isMaxValue(int value, byte maxValue)
        {
            if (value == maxValue) return true;
            else return false;
        }

        public bool isMinValue(int value)
        {
            if (value == MinValue) return true;
            else return false;
        }
        public bool isMinValue(int value, byte minValue)
        {
            if (value == minValue) return true;
            else return false;
        }
        public bool isMaxValue(float value)
        {
            if (value == MaxValue) return true;
            else return false;
        }
        public bool isMaxValue(float value, float maxValue)
        {
            if (value == maxValue) return true;
            else return false;
        }

        public bool isMinValue(float value)
        {
            if (value == MinValue) return true;
            else return false;
        }
        public bool isMinValue(float value, float minValue)
        {
            if (value == minValue) return true;
            else return false;
        }

        public bool isOverMaxValue(int value)
        {
            if (value > MaxValue) return true;
            else return false;
        }
        public bool isOverMaxValue(int value, byte maxValue)
        {
            if (value > maxValue) return true;
            else return false;
        }
        public bool isOverMaxValue(float value)
        {
            if (value > MaxValue) return true;
            else return false;
        }
        public bool isOverMaxValue(float value, float maxValue)
        {
            if (value > maxValue) return true;
            else return false;
        }

        public bool isUnderMinValue(int value)
        {
            if (value < MinValue) return true;
            else return false;
        }
        public bool isUnderMinValue(int value, byte minValue)
        {
            if (value < minValue) return true;
            else return false;
        }
        public bool isUnderMinValue(float value)
        {
            if (value < MinValue) return true;
            else return false;
        }
        public bool isUnderMinValue(float value, float minValue)
        {
            if (value < minValue) return true;
            else return false;
        }

        private bool isMinMaxEqual(int minValue, int maxValue)
        {
            if (minValue == maxValue) return true;
            else return false;
        }
        private bool isMinMaxEqual(float minValue, float maxValue)
        {
            if (minValue == maxValue) return true;
            else return false;
        }

        private bool isMinMaxSwitched(int minValue, int maxValue)
        {
            if (minValue > maxValue) return true;
            else return false;
        }
        private bool isMinMaxSwitched(float minValue, float maxValue)
        {
            if (minValue > maxValue) return true;
            else return false;
        }

        /// <summary>
        /// Returns true only for a strictly increasing range. An equal or reversed range throws
        /// through the exception helpers, so the false branches end in an exception rather than a
        /// quiet false. For example, (10, 10) and (20, 10) both throw.
        /// </summary>
        public bool isMinMaxValueOK(int minValue, int maxValue)
        {
            if (isMinMaxEqual(minValue, maxValue)) { MinMaxEqualException(); return false; }
            else if (isMinMaxSwitched(minValue, maxValue)) { MinMaxSwitchedException(); return false; }
            else return true;

        }

        public bool isMinMaxValueOK(float minValue, float maxValue)
        {
            if (isMinMaxEqual(minValue, maxValue)) { MinMaxEqualException(); return false; }
            else if (isMinMaxSwitched(minValue, maxValue)) { MinMaxSwitchedException(); return false; }
            else return true;

        }



        public int ClampValue(int value)
        {
            // The lower bound is checked first. For values between 0 and 255 at most one branch
            // applies.
            if (isUnderMinValue(value)) { value = MinValue; }
            if (isOverMaxValue(value)) { value = MaxValue; }
            return value;
        }
        /// <summary>
        /// The range is checked first, so a bad range throws before any clamping happens.
        /// </summary>
        public int ClampValue(int value, byte minValue, byte maxValue)
        {
            if (isMinMaxValueOK(minValue, maxValue))
            {
                if (isUnderMinValue(value, minValue)) { value = minValue; }
                if (isOverMaxValue(value, maxValue)) { value = maxValue; }
            }
            return value;
        }

        public float ClampVector(float value)
        {
            if (isUnderMinValue(value)) { value = MinValue; }
            if (isOverMaxValue(value)) { value = MaxValue; }
            return value;
        }
        /// <summary>
        /// The bounds are bytes while the value is a float, so fractional values inside 0..255 pass
        /// through unchanged.
        /// </summary>
        public float ClampVector(float value, byte minValue, byte maxValue)
        {

            if (isMinMaxValueOK(minValue, maxValue))
            {
                if (isUnderMinValue(value, minValue)) { value = minValue; }
                if (isOverMaxValue(value, maxValue)) { value = maxValue; }
            }
            return value;
        }
        #endregion

        #region Percentage
        public bool isMinPercentage(int percentage)
        {
            if (percentage == MinPercentage) return true;
            else return false;
        }
        public bool isMinPercentage(int percentage, int minPercentage)
        {
            if (percentage == minPercentage) return true;
            else return false;
        }

        public bool isMaxPercentage(int percentage)
        {
            if (percentage == FullPercentage) return true;
            else return false;
        }
        public bool isMaxPercentage(int percentage, int maxPercentage)
        {
            if (percentage == maxPercentage) return true;
            else return false;
        }

        public bool isUnderMinPercentage(int percentage)
        {
            if (percentage < MinPercentage) return true;
            else return false;
        }
        public bool isUnderMinPercentage(int percentage, int minPercentage)
        {
            if (percentage < minPercentage) return true;
            else return false;
        }

        public bool isOverMaxPercentage(int percentage)
        {
            if (percentage > FullPercentage) return true;
            else return false;
        }
        public bool isOverMaxPercentage(int percentage, int maxPercentage)
        {
            if (percentage > maxPercentage) return true;
            else return false;
        }


        /// <summary>
        /// The default percentage range is 0..100. For example, 130 becomes 100 and -5 becomes 0.
        /// </summary>
        public int ClampPercentage(int percentage)
        {
            if (isUnderMinPercentage(percentage)) percentage = MinPercentage;
            if (isOverMaxPercentage(percentage)) percentage = FullPercentage;
            return percentage;
        }
        /// <summary>
        /// This range is not validated, unlike ClampValue. With min above max, the max check runs
        /// second and wins.
        /// </summary>
        public int ClampPercentage(int percentage, int minPercentage, int maxPercentage)
        {
            if (isUnderMinPercentage(percentage, minPercentage)) percentage = minPercentage;
            if (isOverMaxPercentage(percentage, maxPercentage)) percentage = maxPercentage;
            return percentage;
        }
        #endregion

        #region Color
        public void ClampColorValues(ref int red, ref int green, ref int blue)
        {
            red = ClampValue(red);
            green = ClampValue(green);
            blue = ClampValue(blue);
        }
        public void ClampColorValues(ref int red, ref int green, ref int blue, byte minValue, byte maxValue)
        {
            red = ClampValue(red, minValue, maxValue);
            green = ClampValue(green, minValue, maxValue);
            blue = ClampValue(blue, minValue, maxValue);
        }
        public void ClampColorValues(ref int red, ref int green, ref int blue, ref int alpha)
        {
            red = ClampValue(red);
            green = ClampValue(green);
            blue = ClampValue(blue);
            alpha = ClampValue(alpha);
        }
        public void ClampColorValues(ref int red, ref int green, ref int blue, ref int alpha, byte minValue, byte maxValue)
        {
            red = ClampValue(red, minValue, maxValue);
            green = ClampValue(green, minValue, maxValue);
            blue = ClampValue(blue, minValue, maxValue);
            alpha = ClampValue(alpha, minValue, maxValue);
        }

        /// <summary>
        /// Clamps to the 0..255 channel range, not to 0..1.
        /// </summary>
        public Vector3 ClampColorVector(Vector3 vector)
        {
            vector.X = ClampVector(vector.X);
            vector.Y = ClampVector(vector.Y);
            vector.Z = ClampVector(vector.Z);

            return vector;
        }
        public Vector3 ClampColorVector(Vector3 vector, byte minValue, byte maxValue)
        {
            vector.X = ClampVector(vector.X, minValue, maxValue);
            vector.Y = ClampVector(vector.Y, minValue, maxValue);
            vector.Z = ClampVector(vector.Z, minValue, maxValue);

            return vector;
        }

        public Vector4 ClampColorVector(Vector4 vector)
        {
            vector.X = ClampVector(vector.X);
            vector.Y = ClampVector(vector.Y);
            vector.Z = ClampVector(vector.Z);
            vector.W = ClampVector(vector.W);

            return vector;
        }
        public Vector4 ClampColorVector(Vector4 vector, byte minValue, byte maxValue)
        {
            vector.X = ClampVector(vector.X, minValue, maxValue);
            vector.Y = ClampVector(vector.Y, minValue, maxValue);
            vector.Z = ClampVector(vector.Z, minValue, maxValue);
            vector.W = ClampVector(vector.W, minValue, maxValue);

            return vector;
        }
        #endregion
        #endregion

        #region IncDecValue
        public int IncrementValue(int value, int amount)
        {
            if (isOverMaxValue(value + amount)) value = MaxValue;
            else value += (byte)amount;
            return value;
        }
        public int IncrementValue(int value, int amount, byte maxValue)
        {

            if (isOverMaxValue(value + amount, maxValue)) value = maxValue;
            else value += (byte)amount;
            return value;
        }
        private byte IncrementValue(byte value, int amount)
        {

            if (isOverMaxValue(value + amount)) value = MaxValue;
            else value += (byte)amount;
            return value;
        }
        private byte IncrementValue(byte value, int amount, byte maxValue)
        {

            if (isOverMaxValue(value + amount, maxValue)) value = maxValue;
            else value += (byte)amount;
            return value;
        }
        private float IncrementValue(float value, float amount)
        {

            if (isOverMaxValue(value + amount)) value = MaxValue;
            else value += amount;
            return value;
        }
        private float IncrementValue(float value, float amount, float maxValue)
        {

            if (isOverMaxValue(value + amount, maxValue)) value = maxValue;
            else value += amount;
            return value;
        }



        public int DecrementValue(int value, int amount)
        {
            if (isUnderMinValue(value - amount)) value = MinValue;
            else value -= (byte)amount;
            return value;
        }
        public int DecrementValue(int value, int amount, byte minValue)
        {

            if (isUnderMinValue(value - amount, minValue)) value = minValue;
            else value -= (byte)amount;
            return value;
        }

        private byte DecrementValue(byte value, int amount)
        {

            if (isUnderMinValue(value - amount)) value = MinValue;
            else value -= (byte)amount;
            return value;
        }
        private byte DecrementValue(byte value, int amount, byte minValue)
        {

            if (isUnderMinValue(value - amount, minValue)) value = minValue;
            else value -= (byte)amount;
            return value;
        }

        private float DecrementValue(float value, float amount)
        {

            if (isUnderMinValue(value - amount)) value = MinValue;
            else value -= amount;
            return value;
        }
        private float DecrementValue(float value, float amount, float minValue)
        {

            if (isUnderMinValue(value - amount, minValue)) value = minValue;
            else value -= amount;
            return value;
        }
        #endregion

        #region IncDecColor
        /// <summary>
        /// The result is built from the shared fields. When alpha is not changed, it keeps the
        /// input color's alpha read by GetColorValues. Each channel stops at 255, so (250, 100, 0)
        /// raised by 10 gives (255, 110, 10).
        /// </summary>
        public Color IncrementColorIntensity(Color color, int amount, bool changeAlpha)
        {
            color = GetColorValues(color);

            Red = IncrementValue(Red, amount);
            Green = IncrementValue(Green, amount);
            Blue = IncrementValue(Blue, amount);
            if (changeAlpha)
                Alpha = IncrementValue(Alpha, amount);

            return new Color((int)Red, (int)Green, (int)Blue, (int)Alpha);
        }
        public Color IncrementColorIntensity(Color color, int amount, bool changeAlpha, byte maxValue)
        {
            color = GetColorValues(color);

            Red = IncrementValue(Red, amount, maxValue);
            Green = IncrementValue(Green, amount, maxValue);
            Blue = IncrementValue(Blue, amount, maxValue);
            if (changeAlpha)
                Alpha = IncrementValue(Alpha, amount, maxValue);

            return new Color((int)Red, (int)Green, (int)Blue, (int)Alpha);
        }




        /// <summary>
        /// Each channel stops at 0. When changeAlpha is false, alpha keeps the input's value.
        /// </summary>
        public Color DecrementColorIntensity(Color color, int amount, bool changeAlpha)
        {
            color = GetColorValues(color);

            Red = DecrementValue(Red, amount);
            Green = DecrementValue(Green, amount);
            Blue = DecrementValue(Blue, amount);
            if (changeAlpha)
                Alpha = DecrementValue(Alpha, amount);

            return new Color((int)Red, (int)Green, (int)Blue, (int)Alpha);
        }
        /// <summary>
        /// The mixValue parameter is used as the lower bound for every channel.
        /// </summary>
        public Color DecrementColorIntensity(Color color, int amount, bool changeAlpha, byte mixValue)
        {
            color = GetColorValues(color);

            Red = DecrementValue(Red, amount, mixValue);
            Green = DecrementValue(Green, amount, mixValue);
            Blue = DecrementValue(Blue, amount, mixValue);
            if (changeAlpha)
                Alpha = DecrementValue(Alpha, amount, mixValue);

            return new Color((int)Red, (int)Green, (int)Blue, (int)Alpha);
        }
        #endregion

        #region Ocilation

        #region UnLimitedRange

        /// <summary>
        /// Oscilate a value between full range
        /// </summary>
        /// <param name="value">The value in question</param>
        /// <param name="amount">Amount by how much you want it to oscilate</param>
        /// <param name="change">Varialbe to control ValueChange</param>
        /// <returns></returns>
        public int OcilateValue(int value, int amount, ref ValueChange change)
        {
            // The direction flips only when the value lands exactly on the bound. Saturating
            // increments and decrements guarantee it lands there rather than skipping past. With
            // notChanging the value is returned untouched.
            switch (change)
            {
                case ValueChange.countingUp:
                    value = IncrementValue(value, amount);
                    if (isMaxValue(value)) change = ValueChange.countingDown;
                    break;
                case ValueChange.countingDown:
                    value = DecrementValue(value, amount);
                    if (isMinValue(value)) change = ValueChange.countingUp;
                    break;
                case ValueChange.notChanging: break;
            }

            return value;
        }

        /// <summary>
        /// Oscilate value between full range, no memory allocation
        /// </summary>
        /// <param name="value">The value you want to oscilate</param>
        /// <param name="amount">The amount you want it to</param>
        /// <param name="change">Change variable you wish to keep track of</param>
        /// <returns></returns>
        public byte OcilateValue(byte value, int amount, ref ValueChange change)
        {
            switch (change)
            {
                case ValueChange.countingUp:
                    value = IncrementValue(value, amount);
                    if (isMaxValue(value)) change = ValueChange.countingDown;
                    break;
                case ValueChange.countingDown:
                    value = DecrementValue(value, amount);
                    if (isMinValue(value)) change = ValueChange.countingUp;
                    break;
                case ValueChange.notChanging: break;
            }

            return value;
        }
        #endregion

        #region LimitedRange
        /// <summary>
        /// Oscilate a value within a limited range
        /// </summary>
        /// <param name="value">The value in question</param>
        /// <param name="amount">Amount by how much you want it to oscilate</param>
        /// <param name="change">Variable to control ValueChange</param>
        /// <param name="minValue">The minimum range</param>
        /// <param name="maxValue">The maximum range</param>
        /// <returns></returns>
        public int OcilateValue(int value, int amount, ref ValueChange change, byte minValue, byte maxValue)
        {
            // Only the exception matters here; the bool result is discarded. A bad range throws
            // before any value is changed.
            isMinMaxValueOK(minValue, maxValue);

            switch (change)
            {
                case ValueChange.countingUp:
                    value = IncrementValue(value, amount, maxValue);
                    if (isMaxValue(value, maxValue)) change = ValueChange.countingDown;
                    break;
                case ValueChange.countingDown:
                    value = DecrementValue(value, amount, minValue);
                    if (isMinValue(value, minValue)) change = ValueChange.countingUp;
                    break;
                case ValueChange.notChanging: break;
            }

            return value;
        }


        /// <summary>
        /// Oscilate a value within a limited range, no memory allocation
        /// </summary>
        /// <param name="value">The value you want to oscilate</param>
        /// <param name="amount">The amount you want it to</param>
        /// <param name="change">Change variable you wish to keep track of</param>
        /// <param name="minValue">The minimum value you wish to oscilate</param>
        /// <param name="maxValue">The maximum value you wish to osilate</param>
        /// <returns></returns>
        public byte OcilateValue(byte value, int amount, ref ValueChange change, byte minValue, byte maxValue)
        {
            isMinMaxValueOK(minValue, maxValue);

            switch (change)
            {
                case ValueChange.countingUp:
                    value = IncrementValue(value, amount, maxValue);
                    if (isMaxValue(value, maxValue)) change = ValueChange.countingDown;
                    break;
                case ValueChange.countingDown:
                    value = DecrementValue(value, amount, minValue);
                    if (isMinValue(value, minValue)) change = ValueChange.countingUp;
                    break;
                case ValueChange.notChanging: break;
            }

            return value;
        }


        /// <summary>
        /// Oscilate a value within a limited range
        /// </summary>
        /// <param name="value">The value in question</param>
        /// <param name="amount">Amount by how much you want it to oscilate</param>
        /// <param name="change">Variable to control ValueChange</param>
        /// <param name="minValue">The minimum range</param>
        /// <param name="maxValue">The maximum range</param>
        /// <returns></returns>
        public float OcilateValue(float value, float amount, ref ValueChange change, float minValue, float maxValue)
        {
            isMinMaxValueOK(minValue, maxValue);

            switch (change)
            {
                case ValueChange.countingUp:
                    value = IncrementValue(value, amount, maxValue);
                    if (isMaxValue(value, maxValue)) change = ValueChange.countingDown;
                    break;
                case ValueChange.countingDown:
                    value = DecrementValue(value, amount, minValue);
                    if (isMinValue(value, minValue)) change = ValueChange.countingUp;
                    break;
                case ValueChange.notChanging: break;
            }

            return value;
        }


        #endregion

        #region OcilateColorIntensity
        /// <summary>
        /// Oscilate a colors intensity with unlimited range
        /// </summary>
        /// <param name="color">The color you wish to oscilate</param>
        /// <param name="amount">The amount you wish to oscilate by</param>
        /// <param name="change">Switch variable to control your color change</param>
        public Color OcilateColorIntensity(Color color, int amount, bool changeAlpha, ref ValueChange change)
        {
            // The direction flips as soon as any one channel reaches the bound, not when all of
            // them do. The check reads the shared fields that IncrementColorIntensity or
            // DecrementColorIntensity has just filled. For example, (250, 10, 10) counting up by
            // 10 saturates red at 255, so the whole color turns to counting down while green and
            // blue are still at 20.
            switch (change)
            {
                case ValueChange.countingUp:
                    color = IncrementColorIntensity(color, amount, changeAlpha);
                    // Alpha counts toward the turn only when it is being changed. Otherwise its
                    // unchanged value could sit at 255 or 0 and flip the direction every call.
                    if (isMaxValue(Red) || isMaxValue(Green) || isMaxValue(Blue) || (changeAlpha && isMaxValue(Alpha)))
                        change = ValueChange.countingDown;
                    break;
                case ValueChange.countingDown:
                    color = DecrementColorIntensity(color, amount, changeAlpha);
                    if (isMinValue(Red) || isMinValue(Green) || isMinValue(Blue) || (changeAlpha && isMinValue(Alpha)))
                        change = ValueChange.countingUp;
                    break;
                case ValueChange.notChanging: break;
            }


            return color;
        }


        /// <summary>
        /// Oscilate a colors intensity with limited range
        /// </summary>
        /// <param name="color">The color you wish to oscilate</param>
        /// <param name="amount">The amount you are oscilating</param>
        /// <param name="change">The enum you are for the oscilation</param>
        /// <param name="minValue">Minimum value for the oscilation</param>
        /// <param name="maxValue">Maximum value for the oscilation</param>
        public Color OcilateColorIntensity(Color color, int amount, bool changeAlpha, ref ValueChange change, byte minValue, byte maxValue)
        {
            isMinMaxValueOK(minValue, maxValue);

            switch (change)
            {
                case ValueChange.countingUp:
                    color = IncrementColorIntensity(color, amount, changeAlpha, maxValue);
                    if (isMaxValue(Red, maxValue) || isMaxValue(Green, maxValue) || isMaxValue(Blue, maxValue) || (changeAlpha && isMaxValue(Alpha, maxValue)))
                        change = ValueChange.countingDown;
                    break;
                case ValueChange.countingDown:
                    color = DecrementColorIntensity(color, amount, changeAlpha, minValue);
                    if (isMinValue(Red, minValue) || isMinValue(Green, minValue) || isMinValue(Blue, minValue) || (changeAlpha && isMinValue(Alpha, minValue)))
                        change = ValueChange.countingUp;
                    break;
                case ValueChange.notChanging: break;
            }
            return color;
        }
        #endregion

        #region OcilatePercentage
        /// <summary>
        /// Stops at 100 instead of passing it, so the isMaxPercentage check in OcilatePercentage
        /// can turn the direction. For example, 95 raised by 10 becomes 100.
        /// </summary>
        public int IncrementPercentage(int percentage, int amount)
        {
            if (isOverMaxPercentage(percentage + amount)) percentage = FullPercentage;
            else percentage += amount;
            return percentage;
        }
        public int IncrementPercentage(int percentage, int amount, int maxPercentage)
        {
            if (isOverMaxPercentage(percentage + amount, maxPercentage)) percentage = maxPercentage;
            else percentage += amount;
            return percentage;
        }


        /// <summary>
        /// Stops at 0. For example, 5 lowered by 10 becomes 0.
        /// </summary>
        public int DecrementPercentage(int percentage, int amount)
        {
            if (isUnderMinPercentage(percentage - amount)) percentage = MinPercentage;
            else percentage -= amount;
            return percentage;
        }
        public int DecrementPercentage(int percentage, int amount, int minPercentage)
        {
            if (isUnderMinPercentage(percentage - amount, minPercentage)) percentage = minPercentage;
            else percentage -= amount;
            return percentage;
        }



        /// <summary>
        /// Oscilate the percentage value (this is not color or vector values)
        /// </summary>
        /// <param name="percentage">Your percentage value</param>
        /// <param name="amount">The amount you wish to oscilate by</param>
        /// <param name="change">Enum to control the values</param>
        /// <returns></returns>
        public int OcilatePercentage(int percentage, int amount, ref ValueChange change)
        {
            // Same turning rule as OcilateValue, using 0 and 100 as the bounds.
            switch (change)
            {
                case ValueChange.countingUp: percentage = IncrementPercentage(percentage, amount);
                    if (isMaxPercentage(percentage)) change = ValueChange.countingDown;
                    break;
                case ValueChange.countingDown: percentage = DecrementPercentage(percentage, amount);
                    if (isMinPercentage(percentage)) change = ValueChange.countingUp;
                    break;
                case ValueChange.notChanging: break;
            }
            return percentage;
        }


        /// <summary>
        /// Oscilate the percentage value (this is not color or vector values)
        /// </summary>
        /// <param name="percentage">Your percentage value</param>
        /// <param name="amount">The amount you wish to oscilate by</param>
        /// <param name="change">Variable to control the values</param>
        /// <param name="minPercentage">Mininmum percentage</param>
        /// <param name="maxPercentage">Maximum percentage</param>
        /// <returns></returns>
        public int OcilatePercentage(int percentage, int amount, ref ValueChange change, int minPercentage, int maxPercentage)
        {
            // A range that is equal or reversed throws here before any change.
            isMinMaxValueOK(minPercentage, maxPercentage);

            switch (change)
            {
                case ValueChange.countingUp:
                    percentage = IncrementPercentage(percentage, amount, maxPercentage);
                    if (isMaxPercentage(percentage, maxPercentage)) change = ValueChange.countingDown;
                    break;
                case ValueChange.countingDown:
                    percentage = DecrementPercentage(percentage, amount, minPercentage);
                    if (isMinPercentage(percentage, minPercentage)) change = ValueChange.countingUp;
                    break;
                case ValueChange.notChanging: break;
            }
            return percentage;
        }
        #endregion
        #endregion

        #region NoiseValue

        #region Percentage
        /// <summary>
        /// Adds noise to the value of a percentage
        /// </summary>
        /// <param name="percentage">The percentage value</param>
        /// <param name="seed">The seed, depending on what you input it, if you put 0, it can be the same time every time or can be the current time</param>
        /// <param name="randomRange">The random range, the percentage will be this number plus or minus it</param>
        /// <param name="isRangeMinMax">If you wish it to be the value of the percentage plus/minus the random range</param>
        public int AddNoiseToPercentage(int percentage, int seed, int randomRange, bool isRangeMinMax)
        {
            // The generator is rebuilt from the seed on every call, so the same seed always gives
            // the same noise. Random.Next(-r, r) excludes its upper bound, so the offset runs from
            // -randomRange to randomRange - 1.
            random = new Random(seed);
            percentage += random.Next(-randomRange, randomRange);
            // The min and max here are computed from the percentage after the noise has been
            // added.
            if (isRangeMinMax)
            { percentage = ClampPercentage(percentage, GetMinNoise(percentage, randomRange), GetMaxNoise(percentage, randomRange)); }
            else { percentage = ClampPercentage(percentage); }
            return percentage;
        }

        /// <summary>
        /// Adds noise to the value of a percentage
        /// </summary>
        /// <param name="percentage">The percentage value</param>
        /// <param name="seed">The seed, depending on what you input it, if you put 0, it can be the same time every time or can be the current time</param>
        /// <param name="randomRange">The random range, the percentage will be this number plus or minus it</param>
        /// <param name="minPercentage">The minimum percentage to clamp to</param>
        /// <param name="maxPercentage">The maximum percentage to clamp to</param>
        public int AddNoiseToPercentage(int percentage, int seed, int randomRange, int minPercentage, int maxPercentage)
        {
            random = new Random(seed);
            percentage += random.Next(-randomRange, randomRange);
            percentage = ClampPercentage(percentage, minPercentage, maxPercentage);

            return percentage;
        }


        /// <summary>
        /// Upper bound of the noise range: the percentage plus the threshold
        /// </summary>
        /// <param name="percent">Will be equal to the value of the object used to generate random percentage</param>
        /// <param name="Threshold">The random range for your randomly generated percentage that will be added to or subtracted from your percentage object value</param>
        /// <returns></returns>
        public int GetMaxNoise(int percent, int Threshold)
        {
            return percent + Threshold;

        }



        /// <summary>
        /// Lower bound of the noise range: the percentage minus the threshold
        /// </summary>
        /// <param name="percent">Will be equal to the value of the object used to generate random percentage</param>
        /// <param name="Threshold">The random range for your randomly generated percentage that will be added to or subtracted from your percentage object value</param>
        /// <returns></returns>
        public int GetMinNoise(int percent, int Threshold)
        {
            return percent - Threshold;
        }
        #endregion

        #endregion

        #region FlickerTrue
        /// <summary>
        /// These report the FlickV and FlickP flags. Nothing shown sets innerReached or
        /// outerReached after InitializeFlickerValues clears them.
        /// </summary>
        public bool isInnerValueReached()
        {
            return FlickV.innerReached;
        }
        public bool isOuterValueReached()
        {
            return FlickV.outerReached;
        }

        public bool isInnerPercentageReached()
        {
            return FlickP.innerReached;
        }
        public bool isOuterPercentageReached()
        {
            return FlickP.outerReached;
        }
        #endregion

        #region Flicker
        //Flickering!
        //FLicker Lower Value
        public int FlickerLowerValue(int value, int amount1, int amount2, ref ValueChange change, byte maxValue1, byte maxValue2, byte minValue, int numberOfShorterFlickers)
        {
            switch (FlickV.flickerStage)
            {
                case 1: value = OcilateValue(value, amount1, ref change, minValue, maxValue1);
                    // flickerReached marks that the peak of this stage has been touched. The stage
                    // may change only after the value has also come back down to the floor, so
                    // each stage finishes on a full swing.
                    if (change == ValueChange.countingDown && value == maxValue1) FlickV.flickerReached = true;
                    if (change == ValueChange.countingUp && value == minValue && FlickV.flickerReached)
                    {
                        FlickV.flickerStage = 2;
                        FlickV.flickerReached = false;
                    }
                    break;
                case 2: value = OcilateValue(value, amount2, ref change, minValue, maxValue2);
                    if (change == ValueChange.countingDown && value == maxValue2)
                    {
                        // The count goes up once per peak of the short swing. For example, with
                        // numberOfShorterFlickers of 3, the third peak sets flickerReached and
                        // clears the count, and the next return to minValue sends the flicker back
                        // to stage 1.
                        FlickV.flickerCount++;
                        if (FlickV.flickerCount >= numberOfShorterFlickers) { FlickV.flickerReached = true; FlickV.flickerCount = 0; }
                    }
                    if (change == ValueChange.countingUp && value == minValue && FlickV.flickerReached)
                    {
                        FlickV.flickerStage = 1;
                        FlickV.flickerReached = false;
                    }
                    break;
            }
            return value;
        }


        //Flicker Higher Value
        public int FlickerHigherValue(int value, int amount1, int amount2, ref ValueChange change, byte minValue1, byte minValue2, byte maxValue, int numberOfShorterFlickers)
        {
            switch (FlickV.flickerStage)
            {
                case 1: value = OcilateValue(value, amount1, ref change, minValue1, maxValue);
                    if (change == ValueChange.countingUp && value == minValue1) FlickV.flickerReached = true;
                    if (change == ValueChange.countingDown && value == maxValue && FlickV.flickerReached)
                    {
                        FlickV.flickerStage = 2;
                        FlickV.flickerReached = false;
                    }
                    break;

                case 2: value = OcilateValue(value, amount2, ref change, minValue2, maxValue);
                    if (change == ValueChange.countingUp && value == minValue2)
                    {
                        FlickV.flickerCount++;
                        if (FlickV.flickerCount >= numberOfShorterFlickers) { FlickV.flickerReached = true; FlickV.flickerCount = 0; }
                    }
                    if (change == ValueChange.countingDown && value == maxValue && FlickV.flickerReached)
                    {
                        FlickV.flickerStage = 1;
                        FlickV.flickerReached = false;
                    }
                    break;
            }
            return value;
        }

        //Flicker Lower Percentage
        public int FlickerLowerPercentage(int percentage, int amount1, int amount2, ref ValueChange change, byte maxPercent1, byte maxPercent2, byte minPercent, int numberOfShorterFlickers)
        {
            switch (FlickP.flickerStage)
            {
                case 1: percentage = OcilatePercentage(percentage, amount1, ref change, minPercent, maxPercent1);
                    if (change == ValueChange.countingDown && percentage == maxPercent1) FlickP.flickerReached = true;
                    if (change == ValueChange.countingUp && percentage == minPercent && FlickP.flickerReached)
                    {
                        FlickP.flickerStage = 2;
                        FlickP.flickerReached = false;
                    }
                    break;


                case 2: percentage = OcilatePercentage(percentage, amount2, ref change, minPercent, maxPercent2);
                    if (change == ValueChange.countingDown && percentage == maxPercent2)
                    {
                        FlickP.flickerCount++;
                        if (FlickP.flickerCount >= numberOfShorterFlickers) { FlickP.flickerReached = true; FlickP.flickerCount = 0; }
                    }
                    if (change == ValueChange.countingUp && percentage == minPercent && FlickP.flickerReached)
                    {
                        FlickP.flickerStage = 1;
                        FlickP.flickerReached = false;
                    }
                    break;
            }
            return percentage;
        }



        /// <summary>
        /// Mirror of FlickerLowerPercentage with a fixed ceiling at maxPercent. It shares FlickP
        /// with that method.
        /// </summary>
        public int FlickerHigherPercentage(int percentage, int amount1, int amount2, ref ValueChange change, byte minPercent1, byte minPercent2, int maxPercent, int numberOfShorterFlickers)
        {
            switch (FlickP.flickerStage)
            {
                case 1: percentage = OcilatePercentage(percentage, amount1, ref change, minPercent1, maxPercent);
                    if (change == ValueChange.countingUp && percentage == minPercent1) FlickP.flickerReached = true;
                    if (change == ValueChange.countingDown && percentage == maxPercent && FlickP.flickerReached)
                    {
                        FlickP.flickerStage = 2;
                        FlickP.flickerReached = false;
                    }
                    break;

                case 2: percentage = OcilatePercentage(percentage, amount2, ref change, minPercent2, maxPercent);
                    if (change == ValueChange.countingUp && percentage == minPercent2)
                    {
                        FlickP.flickerCount++;
                        if (FlickP.flickerCount >= numberOfShorterFlickers) { FlickP.flickerReached = true; FlickP.flickerCount = 0; }
                    }
                    if (change == ValueChange.countingDown && percentage == maxPercent && FlickP.flickerReached)
                    {
                        FlickP.flickerStage = 1;
                        FlickP.flickerReached = false;
                    }
                    break;
            }
            return percentage;
        }
        #endregion

        #region SetColorValues

        /// <summary>
        /// Set the color of the byte values of the color
        /// </summary>
        /// <param name="color">The color you wish to match the values to</param>
        /// <param name="red">Set the red byte and color R values to the same</param>
        /// <param name="green">Set the green byte and color G values to the same</param>
        /// <param name="blue">Set the blue byte and color B values to the same</param>
        public void setValuesToColor(Color color, ref byte red, ref byte green, ref byte blue)
        {
            // The channel copy is made through the shared fields, so they change as a side effect.
            GetColorValues(color);
            red = Red;
            green = Green;
            blue = Blue;
        }
        /// <summary>
        /// Set the color of the byte values of the color
        /// </summary>
        /// <param name="color">The color you wish to match the values to</param>
        /// <param name="red">Set the red byte and color R values to the same</param>
        /// <param name="green">Set the green byte and color G values to the same</param>
        /// <param name="blue">Set the blue byte and color B values to the same</param>
        /// <param name="alpha">Set the alpha byte and color A values to the same</param>
        public void setValuesToColor(Color color, ref byte red, ref byte green, ref byte blue, ref byte alpha)
        {
            GetColorValues(color);
            red = Red;
            green = Green;
            blue = Blue;
            alpha = Alpha;
        }
        /// <summary>
        /// Set the color of the int values of the color
        /// </summary>
        /// <param name="color">The color you wish to match the values to</param>
        /// <param name="red">Set the red int and color R values the same</param>
        /// <param name="green">Set the green int and color G values the same</param>
        /// <param name="blue">Set the blue int and color B values the same</param>
        public void setValuesToColor(Color color, ref int red, ref int green, ref int blue)
        {
            GetColorValues(color);
            red = Red;
            green = Green;
            blue = Blue;
        }
        /// <summary>
        /// Set the color of the int values of the color
        /// </summary>
        /// <param name="color">The color you wish to match the values to</param>
        /// <param name="red">Set the red int and color R values the same</param>
        /// <param name="green">Set the green int and color G values the same</param>
        /// <param name="blue">Set the blue int and color B values the same</param>
        /// <param name="alpha">Set the alpha int and color A values the same</param>
        public void setValuesToColor(Color color, ref int red, ref int green, ref int blue, ref int alpha)
        {
            GetColorValues(color);
            red = Red;
            green = Green;
            blue = Blue;
            alpha = Alpha;
        }


        /// <summary>
        /// Set the values of a color to match the color values individually
        /// </summary>
        /// <param name="color">The color you wish to set the values to</param>
        /// <param name="red">The red color value</param>
        /// <param name="green">The green color value</param>
        /// <param name="blue">The blue color value</param>
        public Color setColorToValues(Color color, byte red, byte green, byte blue)
        {
            // The incoming color is ignored and a new opaque color is returned.
            color = new Color((int)red, (int)green, (int)blue);
            return color;
        }
        /// <summary>
        /// Set the values of a color to match the color values individually
        /// </summary>
        /// <param name="color">The color you wish to set the values to</param>
        /// <param name="red">The red color value</param>
        /// <param name="green">The green color value</param>
        /// <param name="blue">The blue color value</param>
        /// <param name="alpha">the alpha color value</param>
        public Color setColorToValues(Color color, byte red, byte green, byte blue, byte alpha)
        {
            color = new Color((int)red, (int)green, (int)blue, (int)alpha);
            return color;
        }
        /// <summary>
        /// Set the values of a color to match the color values individually
        /// </summary>
        /// <param name="color">The color you wish to set the values to</param>
        /// <param name="red">The red color value</param>
        /// <param name="green">The green color value</param>
        /// <param name="blue">The blue color value</param>
        public Color setColorToValues(Color color, int red, int green, int blue)
        {
            color = new Color(red, green, blue);
            return color;
        }
        /// <summary>
        /// Set the values of a color to match the color values individually
        /// </summary>
        /// <param name="color">The color you wish to set the values to</param>
        /// <param name="red">The red color value</param>
        /// <param name="green">The green color value</param>
        /// <param name="blue">The blue color value</param>
        /// <param name="alpha">the alpha color value</param>
        public Color setColorToValues(Color color, int red, int green, int blue, int alpha)
        {
            color = new Color(red, green, blue, alpha);
            return color;
        }


        /// <summary>
        /// Set the values of a vector to match a color
        /// </summary>
        /// <param name="color">The color you wish the vector to match</param>
        /// <param name="setVector">Set the values of this vector to match the values of the color passed in.</param>
        public Vector3 setVectorToColor(Color color, Vector3 setVector)
        {
            GetColorValues(color);
            // Channels come out as 0..255 floats, not the 0..1 range XNA uses for float colors.
            // Divide by 255 before passing the result to setColorToVector.
            setVector = new Vector3((float)Red, (float)Green, (float)Blue);
            return setVector;
        }
        /// <summary>
        /// Set the values of a vector to match a color
        /// </summary>
        /// <param name="color">The color you wish the vector to match</param>
        /// <param name="setVector">Set the values of this vector to match the values of the color passed in.</param>
        public Vector4 setVectorToColor(Color color, Vector4 setVector)
        {
            GetColorValues(color);
            setVector = new Vector4((float)Red, (float)Green, (float)Blue, (float)Alpha);
            return setVector;
        }


        /// <summary>
        /// Set the colors to match the vector values
        /// </summary>
        /// <param name="vector">The vector values you wish to match</param>
        /// <param name="setColor">Set this color to match the vector values</param>
        public Color setColorToVector(Vector3 vector, Color setColor)
        {
            // XNA's float Color constructor reads components in the 0..1 range, so vectors on the
            // 0..255 scale must be divided by 255 first.
            setColor = new Color(vector.X, vector.Y, vector.Z);
            return setColor;
        }
        /// <summary>
        /// Set the colors to match the vector values
        /// </summary>
        /// <param name="vector">The vector values you wish to match</param>
        /// <param name="setColor">Set this color to match the vector values</param>
        public Color setColorToVector(Vector4 vector, Color setColor)
        {
            setColor = new Color(vector.X, vector.Y, vector.Z, vector.W);
            return setColor;
        }
        #endregion

        #region NegativeColors
        //Negative Colors
        public int setValueToNegative(int value)
        {
            // Inverts one channel. For example, 55 becomes 200.
            return 255 - value;
        }

        public Color setColorToNegative(Color color)
        {
            GetColorValues(color);

            // Built with the three-channel constructor, so the negative is always opaque.
            return new Color(setValueToNegative(Red), setValueToNegative(Green), setValueToNegative(Blue));
        }
        #endregion

        #region ColorPreSets
        // Color Presets
        public Color ChangePresetAlpha(Color color, byte alpha)
        {
            // Only alpha changes. XNA colors are stored premultiplied elsewhere, but this sets the
            // byte directly without scaling the channels.
            color = new Color(color.R, color.G, color.B, alpha);
            return color;
        }

        /// <summary>
        /// Scales each color channel by the percentage and keeps the original alpha. For example, R
        /// 200 at 50% gives 100. Percentages over 100 can exceed 255 before the byte cast.
        /// </summary>
        public Color ChangePresetIntensity(Color color, int percentage)
        {
            Red = (byte)getPercentage(percentage, (int)color.R);
            Green = (byte)getPercentage(percentage, (int)color.G);
            Blue = (byte)getPercentage(percentage, (int)color.B);

            return new Color((int)Red, (int)Green, (int)Blue, (int)color.A);
        }
        /// <summary>
        /// Scales the distance to white rather than the channel itself: invert, scale, then invert
        /// back. For example, R 55 at 50% becomes a negative of 200, then 100, then 155. Lower
        /// percentages push the color closer to white.
        /// </summary>
        public Color ChangePresetIntensityToWhite(Color color, int percentage)
        {
            color = setColorToNegative(color);

            Red = (byte)(255 - getPercentage(percentage, (int)color.R));
            Green = (byte)(255 - getPercentage(percentage, (int)color.G));
            Blue = (byte)(255 - getPercentage(percentage, (int)color.B));

            // color is the negative here, whose alpha is always 255, so the result is opaque.
            return new Color((int)Red, (int)Green, (int)Blue, (int)color.A);
        }
        #endregion

        #region SwitchOperations
        /// <summary>
        /// The int, byte and float overloads below swap two values in place through a temporary.
        /// </summary>
        public void switchValues(ref int value1, ref int value2)
        {
            int temp = (int)value1;
            value1 = value2;
            value2 = temp;
        }
        public void switchValues(ref byte value1, ref byte value2)
        {
            byte temp = value1;
            value1 = value2;
            value2 = temp;
        }
        public void switchValues(ref float value1, ref float value2)
        {
            float temp = value1;
            value1 = value2;
            value2 = temp;
        }

        public void switchColors(ref Color color1, ref Color color2)
        {
            Color temp = color1;
            color1 = color2;
            color2 = temp;
        }
        public void switchVecors(ref Vector3 vector1, ref Vector3 vector2)
        {
            Vector3 temp = vector1;
            vector1 = vector2;
            vector2 = temp;
        }
        public void switchVecors(ref Vector4 vector1, ref Vector4 vector2)
        {
            Vector4 temp = vector1;
            vector1 = vector2;
            vector2 = temp;
        }
        #endregion

        #region GeneralUse
        /// <summary>
        /// Picks a direction from where the value sits. At 255 it counts down, at 0 it counts up,
        /// and anywhere between it keeps the given direction.
        /// </summary>
        public ValueChange getVaueChange(ValueChange change, int value)
        {
            if (isMaxValue(value)) change = ValueChange.countingDown;
            else if (isMinValue(value)) change = ValueChange.countingUp;

            return change;
        }

        /// <summary>
        /// Copies the four channels of the color into the shared Red, Green, Blue and Alpha fields
        /// and returns the color unchanged. Many methods call this first and then read those
        /// fields, so the fields always hold the channels of the most recent color read or written
        /// here. Any call made between the read and the use replaces them.
        /// </summary>
        Color GetColorValues(Color color)
        {
            Red = color.R;
            Green = color.G;
            Blue = color.B;
            Alpha = color.A;
            return color;
        }

        #endregion

        #region ExceptionHandling


        /// <summary>
        /// Despite the Exception return type, this always throws and never returns. Callers that
        /// wrap it in an if block therefore never reach their following return statement.
        /// </summary>
        public Exception MinMaxEqualException()
        {
            throw new Exception("Error: The minimum and maximum values are equal to each other");
        }

        public Exception MinMaxSwitchedException()
        {
            throw new Exception("Error: The minimum and maximum values are switched");
        }


        public Exception ValueChangeNullException()
        {
            throw new Exception("Error: Value Change is equal to null");
        }


        public Exception ColorValueNotinRangeException()
        {
            throw new Exception("Error: A color value is not in the range");
        }

        #endregion

        #region ColorComparison

        /// <summary>
        /// Converts a 0..255 channel to a 0..100 percentage with integer division. For example, 128
        /// gives 12800 / 255, which is 50.
        /// </summary>
        public int assignPercentageToValue(int value)
        {
            return (value * 100) / 255;
        }
        public float assignPercentageToValue(float value)
        {
            return (value * 100f) / 255f;
        }

        public Vector3 AssignPercentageToColorValues(int red, int green, int blue)
        {
            Vector3 scale = Vector3.Zero;
            scale.X = assignPercentageToValue(red);
            scale.Y = assignPercentageToValue(green);
            scale.Z = assignPercentageToValue(blue);
            return scale;
        }
        public Vector4 AssignPercentageToColorValues(int red, int green, int blue, int alpha)
        {
            Vector4 scale = Vector4.Zero;
            scale.X = assignPercentageToValue(red);
            scale.Y = assignPercentageToValue(green);
            scale.Z = assignPercentageToValue(blue);
            scale.W = assignPercentageToValue(alpha);
            return scale;
        }


        /// <summary>
        /// Converts a percentage to a channel value. For example, 50 gives 12750 / 100, which is
        /// 127.
        /// </summary>
        public int assignValueToPercentage(int percentage)
        {
            return (255 * percentage) / 100;
        }

        public int assignValueToPercentage(int value, int percentage)
        {
            // The incoming value is only range-checked. When it passes, it is replaced by the
            // value of the percentage.
            if (value > 255 || value < 0) ColorValueNotinRangeException();
            else value = (255 * percentage) / 100;
            return value;
        }

        public byte assignValueToPercentage(byte value, int percentage)
        {
            if (value > 255 || value < 0) ColorValueNotinRangeException();
            else value = (byte)((255 * percentage) / 100);
            return value;
        }

        /// <summary>
        /// The sourceValue argument is ignored; the result depends only on the ratio. For example,
        /// a value of 150 over a total of 200 gives 255 × 150 / 200 = 191. A total of 0 throws a
        /// divide-by-zero exception.
        /// </summary>
        public int assignValueToComparason_A(int sourceValue, int comparativeTotal, int comparativeValue)
        {
            sourceValue = 255 * comparativeValue / comparativeTotal;
            return sourceValue;
        }
        public int assignValueToComparason_B(int sourceValue, int sourceTotal, int comparativeValue)
        {
            sourceValue = sourceTotal * comparativeValue / 255;
            return sourceValue;
        }
        public int assignValueToComparason_C(int Want_sourceValue, int sourceTotal, int find_comparativeValue_Percentage)
        {
            Want_sourceValue = sourceTotal * assignValueToPercentage(find_comparativeValue_Percentage) / 255;
            return Want_sourceValue;
        }


        /// <summary>
        /// The sourceValue argument is ignored. The result is comparativePercentage percent of
        /// sourceTotal, for example 200 at 50 gives 100.
        /// </summary>
        public int assignValueToColorPercent(int sourceValue, int sourceTotal, int comparativePercentage)
        {
            sourceValue = sourceTotal * comparativePercentage / 100;
            return sourceValue;
        }
        public void AssignColorValuesToColorPercent(ref int sourceRed, ref int sourceGreen, ref int sourceBlue, Color scaleColor, Vector3 comparePercent)
        {
            // Fills the shared fields with the scale color's channels. These become the totals
            // that each percentage below is applied to.
            GetColorValues(scaleColor);
            sourceRed = assignValueToColorPercent(sourceRed, Red, (int)comparePercent.X);
            sourceGreen = assignValueToColorPercent(sourceGreen, Green, (int)comparePercent.Y);
            sourceBlue = assignValueToColorPercent(sourceBlue, Blue, (int)comparePercent.Z);
        }
        public void AssignColorValuesToColorPercent(ref int sourceRed, ref int sourceGreen, ref int sourceBlue, ref int sourceAlpha, Color scaleColor, Vector4 comparePercent)
        {
            GetColorValues(scaleColor);
            sourceRed = assignValueToColorPercent(sourceRed, Red, (int)comparePercent.X);
            sourceGreen = assignValueToColorPercent(sourceGreen, Green, (int)comparePercent.Y);
            sourceBlue = assignValueToColorPercent(sourceBlue, Blue, (int)comparePercent.Z);
            sourceAlpha = assignValueToColorPercent(sourceAlpha, Alpha, (int)comparePercent.W);
        }


        public Color AssignColorToComparason_A(Color sourceColor, int comarativeTotal, int comparativeValue, bool addAlpha)
        {
            // Alpha keeps its original value unless addAlpha is set.
            int red = sourceColor.R, green = sourceColor.G, blue = sourceColor.B, alpha = sourceColor.A;
            red = assignValueToComparason_A(red, comarativeTotal, comparativeValue);
            green = assignValueToComparason_A(green, comarativeTotal, comparativeValue);
            blue = assignValueToComparason_A(blue, comarativeTotal, comparativeValue);
            if (addAlpha) alpha = assignValueToComparason_A(alpha, comarativeTotal, comparativeValue);
            sourceColor = setColorToValues(sourceColor, red, green, blue, alpha);

            return sourceColor;
        }


        public void AssignColorValuesToComparason_A(ref int red, ref int green, ref int blue, int comarativeTotal, int comparativeValue)
        {
            red = assignValueToComparason_A(red, comarativeTotal, comparativeValue);
            green = assignValueToComparason_A(green, comarativeTotal, comparativeValue);
            blue = assignValueToComparason_A(blue, comarativeTotal, comparativeValue);
        }
        public void AssignColorValuesToComparason_A(ref int red, ref int green, ref int blue, ref int alpha, int comarativeTotal, int comparativeValue)
        {
            red = assignValueToComparason_A(red, comarativeTotal, comparativeValue);
            green = assignValueToComparason_A(green, comarativeTotal, comparativeValue);
            blue = assignValueToComparason_A(blue, comarativeTotal, comparativeValue);
            alpha = assignValueToComparason_A(alpha, comarativeTotal, comparativeValue);
        }

        #endregion

        #region Randomization

        #region RanDomNoise

        #region ColorValues

        #region Ranged
        public int AddNoiseToValue(int value, int seed, int randomRange)
        {

            // Reseeding makes the result repeatable for a seed. The noisy value is then clamped to
            // 0..255, so 250 plus an offset of 9 comes out as 255.
            random = new Random(seed);
            value += random.Next(-randomRange, randomRange);

            value = ClampValue(value);

            return value;
        }
        public byte AddNoiseToValue(byte value, int seed, int randomRange)
        {
            int tempValue = value;
            random = new Random(seed);
            tempValue += random.Next(-randomRange, randomRange);

            tempValue = ClampValue(tempValue);

            return (byte)tempValue;
        }

        public Color AddNoiseToColor(Color color, int seed, int randomRange, bool addAlpha)
        {
            GetColorValues(color);
            // One seeded generator hands out a separate seed per channel. This lets the channels
            // get different offsets while the whole color stays repeatable for the given seed.
            random = new Random(seed);
            Red = AddNoiseToValue(Red, random.Next(), randomRange);
            Green = AddNoiseToValue(Green, random.Next(), randomRange);
            Blue = AddNoiseToValue(Blue, random.Next(), randomRange);
            if (addAlpha)
                Alpha = AddNoiseToValue(Alpha, random.Next(), randomRange);

            // Without alpha, the three-channel constructor is used, so the result's alpha is 255
            // whatever the input alpha was.
            if (!addAlpha)
                color = setColorToValues(color, Red, Green, Blue);
            else
                color = setColorToValues(color, Red, Green, Blue, Alpha);

            return color;
        }

        public Color AddNoiseToColor(Color color, int seed, int RedRange, int GreenRange, int BlueRange)
        {
            GetColorValues(color);
            random = new Random(seed);
            Red = AddNoiseToValue(Red, random.Next(), RedRange);
            Green = AddNoiseToValue(Green, random.Next(), GreenRange);
            Blue = AddNoiseToValue(Blue, random.Next(), BlueRange);
            // The three-channel constructor leaves the result fully opaque.
            color = setColorToValues(color, Red, Green, Blue);

            return color;
        }

        public Color AddNoiseToColor(Color color, int seed, int RedRange, int GreenRange, int BlueRange, int AlphaRange)
        {
            GetColorValues(color);
            random = new Random(seed);
            Red = AddNoiseToValue(Red, random.Next(), RedRange);
            Green = AddNoiseToValue(Green, random.Next(), GreenRange);
            Blue = AddNoiseToValue(Blue, random.Next(), BlueRange);
            Alpha = AddNoiseToValue(Alpha, random.Next(), AlphaRange);

            color = setColorToValues(color, Red, Green, Blue, Alpha);

            return color;
        }
        #endregion

        #region Integer
        /// <summary>
        /// For vectors
        /// </summary>
        /// <param name="value"></param>
        /// <param name="seed"></param>
        /// <param name="randomRange"></param>
        /// <returns></returns>
        public float AddNoiseToVector(float value, int seed, int randomRange)
        {
            // The integer range gives a whole-number offset from -randomRange up to randomRange -
            // 1, added to the float.
            random = new Random(seed);
            value = value + random.Next(-randomRange, randomRange);

            return value;
        }
        #endregion

        #region Float
        public float AddNoiseToVector(float value, int seed, float randomRange)
        {
            random = new Random(seed);
            // Maps NextDouble's range of 0 up to 1 onto -randomRange up to randomRange. For
            // example, a draw of 0.75 with a range of 4 adds 2.
            value = value + (float)((random.NextDouble() - 0.5d) * 2.0d * randomRange);

            return value;
        }
        public Vector2 AddNoiseToVector(Vector2 vector, int seed, Vector2 randomRange)
        {
            random = new Random(seed);
            // Each axis gets its own seed drawn from the generator, so X and Y move independently
            // but repeatably.
            vector.X = AddNoiseToVector(vector.X, random.Next(), randomRange.X);
            vector.Y = AddNoiseToVector(vector.Y, random.Next(), randomRange.Y);

            return vector;
        }
        public Vector2 AddNoiseToVector(Vector2 vector, int seed, int randomRange, bool isProportional)
        {
            random = new Random(seed);

            if (isProportional)
            {
                // In the proportional case one offset is drawn and added to both axes, so the
                // vector moves along the diagonal.
                float temp = random.Next(-randomRange, randomRange);
                vector.X = vector.X + temp;
                vector.Y = vector.Y + temp;
            }
            else
            {
                // Each axis gets its own seed drawn from the generator, so for a given seed they
                // receive independent offsets.
                vector.X = AddNoiseToVector(vector.X, random.Next(), randomRange);
                vector.Y = AddNoiseToVector(vector.Y, random.Next(), randomRange); ;
            }


            return vector;
        }
        public Vector2 AddNoiseToVector(Vector2 vector, int seed, float randomRange, bool isProportional)
        {
            random = new Random(seed);

            if (isProportional)
            {
                // In the proportional case the offset is randomRange plus noise of up to
                // ±randomRange, so it falls between 0 and 2 × randomRange.
                float temp = AddNoiseToVector(randomRange, seed, randomRange);
                vector.X = vector.X + temp;
                vector.Y = vector.Y + temp;
            }
            else
            {
                vector.X = AddNoiseToVector(vector.X, random.Next(), randomRange);
                vector.Y = AddNoiseToVector(vector.Y, random.Next(), randomRange);
            }

            return vector;
        }

        public Rectangle AddNoiseToRectangle(Rectangle rect, int seed, int randomRangeMinRand, int randomRangeMaxRand)
        {
            // The range is drawn from the generator as it stood before this call. The vector call
            // then replaces the random field with one derived from the seed, and the two sign draws
            // below come from that new generator.
            Vector2 tempNoise = AddNoiseToVector(Vector2.Zero, seed, random.Next(randomRangeMinRand, randomRangeMaxRand), false);
            // A random sign per axis, so the rectangle can move either way on each axis.
            int RandomSwitchX = random.NextDouble() < .5 ? 1 : -1;
            int RandomSwitchY = random.NextDouble() < .5 ? 1 : -1;
            rect.X = rect.X + (int)(tempNoise.X * RandomSwitchX);
            rect.Y = rect.Y + (int)(tempNoise.Y * RandomSwitchY);


            return rect;
        }
        #endregion

        #endregion


        #endregion

        #region RandomColors

        #region Colors
        /// <summary>
        /// The incoming value is ignored; only the seed decides the result.
        /// </summary>
        public int generateRandomValue(int value, int seed)
        {
            random = new Random(seed);
            // Random.Next excludes its upper bound, so results run from 0 to 254.
            value = random.Next(0, 255);
            return value;
        }
        #endregion

        #region ColorGeneration
        public Color generateRandomColor(Color color, int seed, bool addAlpha)
        {
            random = new Random(seed);
            // The three-channel constructor sets alpha to 255. Alpha is replaced with a random
            // value only when addAlpha is set, and that value also ranges from 0 to 254.
            color = new Color(random.Next(0, 255), random.Next(0, 255), random.Next(0, 255));
            if (addAlpha) color.A = (byte)random.Next(0, 255);

            return color;
        }
        public Color generateRandomColor(int seed, bool addAlpha)
        {
            random = new Random(seed);
            Color color = new Color(random.Next(0, 255), random.Next(0, 255), random.Next(0, 255));
            if (addAlpha) color.A = (byte)random.Next(0, 255);

            return color;
        }
        #endregion

        #region Disco
        public Color discoLight(Color color, int seed, float interval, ref float discoTime, bool addAlpha)
        {
            // The caller advances discoTime. The color changes only once discoTime reaches the
            // interval, which also restarts the timer, so between changes the same color is
            // returned.
            if (discoTime >= interval)
            {
                discoTime = 0;
                color = generateRandomColor(color, seed, addAlpha);
            }

            return color;
        }

        public void discoLight(ref Color color1, ref Color color2, int seed, float interval, ref float discoTime, bool addAlpha1, bool addAlpha2)
        {
            if (discoTime >= interval)
            {
                discoTime = 0;
                color1 = generateRandomColor(color1, seed, addAlpha1);

                // Both colors use the same seed, so each one's channels are drawn from an
                // identical sequence. The colors can differ only in whether alpha is replaced.
                color2 = generateRandomColor(color2, seed, addAlpha2);
            }
        }


        public void discoBlend(ref BlendState blendDisco, ref int node, ref List<BlendState> blendList, float interval, ref float discoTime)
        {
            if (discoTime >= interval)
            {
                discoTime = 0;
                // Steps through blendList in order and wraps from the last entry back to the
                // first. With an empty list the index is out of range, so the list must hold at
                // least one state.
                if (node == blendList.Count - 1) node = 0;
                else node = node + 1;
                blendDisco = blendList[node];

            }
        }

        public Color discoValues(Color color, float interval, ref float discoTime)
        {
            // Unseeded, so unlike the other random helpers this one is not repeatable.
            random = new Random();
            GetColorValues(color);
            if (discoTime >= interval)
            {
                discoTime = 0;
                // Next(1, 8) picks 1 through 7. Case 1 keeps the channels as they are, and the
                // other cases shuffle the four channel bytes among the color's red, green, blue
                // and alpha. Alpha can therefore swap into a color channel and the reverse.
                switch (random.Next(1, 8))
                {
                    case 1:
                        color = setColorToValues(color, Red, Green, Blue, Alpha);
                        break;

                    case 2:
                        color = setColorToValues(color, Green, Blue, Alpha, Red);
                        break;

                    case 3:
                        color = setColorToValues(color, Blue, Alpha, Red, Green);
                        break;

                    case 4:
                        color = setColorToValues(color, Alpha, Red, Green, Blue);
                        break;

                    case 5:
                        color = setColorToValues(color, Red, Blue, Green, Alpha);
                        break;

                    case 6:
                        color = setColorToValues(color, Blue, Green, Red, Alpha);
                        break;

                    case 7:
                        color = setColorToValues(color, Green, Blue, Red, Alpha);
                        break;
                }
            }
            return color;
        }


        #endregion

        #endregion
        #endregion

        #region mathScaleRotation
        /// <summary>
        /// Scale the light based on the percentage of the max percentage, and then rotate it around the scale value.
        /// </summary>
        /// <param name="sourceColor">Color you wish to base your scale rotation upon</param>
        /// <param name="maxPercentage">Maximum percentage you wish your light to scale to</param>
        /// <param name="sourcePercentage">The percentage value that you want your light to scale to. Percentage
        /// value can be between 200 and 100, depending on maxpercentage</param>
        /// <param name="scaleColor">Color value that will scale the red, green and blue values of the light also</param>
        /// <param name="red">The value to grab the scale direction based off</param>
        /// <param name="green">The value to grab the scale direction based off</param>
        /// <param name="blue">The value to grab the scale direction based off</param>
        public Color scaleLightToPercentOverFullToColor(Color sourceColor, int maxPercentage, int sourcePercentage, Color scaleColor, int red, int green, int blue)
        {
            // Because the comparison ignores the incoming channels, red, green and blue all become
            // the same value, 255 × sourcePercentage / maxPercentage. The red, green and blue
            // arguments therefore affect nothing. For example, 100 out of 200 gives 127 for each.
            AssignColorValuesToComparason_A(ref red, ref green, ref blue, maxPercentage, sourcePercentage);
            // Turns that value back into a percentage, for example 127 gives 49, and uses it for
            // every channel.
            Vector3 colorScale = AssignPercentageToColorValues(red, green, blue);
            // Takes that percentage of each scaleColor channel. For example, 49% of a red of 200
            // gives 98. sourceColor's own channels are not used, and the result is opaque.
            AssignColorValuesToColorPercent(ref red, ref green, ref blue, scaleColor, colorScale);

            sourceColor = setColorToValues(sourceColor, red, green, blue);

            return sourceColor;
        }

        /// <summary>
        /// Used to scale a rectangle depending on percentage
        /// </summary>
        /// <param name="scaleLightRect">The light rectangle</param>
        /// <param name="percentage">The percentage</param>
        public Rectangle scaleLightToPercentage(Rectangle scaleLightRect, int percentage)
        {
            float x, y;
            // The rectangle is resized by the percentage and shifted by half the size change, so
            // it stays centered on the same point. For example, a width of 100 at 50% gives 50,
            // with X moved right by 25. Above 100% the rectangle grows and X moves left.
            float width = getPercentage(percentage, scaleLightRect.Width);
            float height;
            float checkWidth = scaleLightRect.Width - width;
            x = scaleLightRect.X + (checkWidth / 2);

            height = getPercentage(percentage, scaleLightRect.Height);
            float checkHeight = scaleLightRect.Height - height;
            y = scaleLightRect.Y + (checkHeight / 2);

            // Position and size are truncated to int after the float maths, so odd size changes
            // can leave the rectangle off center by one pixel.
            return new Rectangle((int)x, (int)y, (int)width, (int)height);
        }
        /// <summary>
        /// Used to scale a rectangle depending on percentage
        /// </summary>
        /// <param name="scaleLightRect">The light rectangle</param>
        /// <param name="percentage">The percentage</param>
        public Rectangle scaleLightToPercentage(Rectangle scaleLightRect, float percentage)
        {
            float x, y;
            float width = getPercentage(percentage, scaleLightRect.Width);
            float height;
            float checkWidth = scaleLightRect.Width - width;
            x = scaleLightRect.X + (checkWidth / 2);

            height = getPercentage(percentage, scaleLightRect.Height);
            float checkHeight = scaleLightRect.Height - height;
            y = scaleLightRect.Y + (checkHeight / 2);

            return new Rectangle((int)x, (int)y, (int)width, (int)height);
        }

        /// <summary>
        /// Rotate the light around its center
        /// </summary>
        /// <param name="angle">Defined via rotation is Radians</param>
        /// <param name="speedOfRotation">The rotational speed you wish to go around this</param>
        /// <param name="distanceFromCenter">The distance from in between the light and other object</param>
        public Vector2 rotateLightAroundCenter(ref float angle, float speedOfRotation, float distanceFromCenter)
        {
            // Angle accumulates across calls by the speed each frame, in radians. The result is an
            // offset from the center at that distance, not an absolute position. For example, an
            // angle of 0 with a distance of 10 gives (10, 0).
            angle = angle + speedOfRotation;
            return new Vector2((float)Math.Cos(angle) * distanceFromCenter, (float)Math.Sin(angle) * distanceFromCenter);
        }

        /// <summary>
        /// Get percentage based on the given input value
        /// </summary>
        /// <param name="percentage">The percentage you wish to go to</param>
        /// <param name="inputValue">Inputting the max percentage</param>
        public int getPercentage(int percentage, int inputValue)
        {
            // The percentage of inputValue, using integer division. For example, 50 of 200 gives
            // 100. The product is symmetric, so swapping the two arguments gives the same result.
            return (inputValue * percentage) / 100;
        }
        /// <summary>
        /// Get percentage based on the given input value
        /// </summary>
        /// <param name="percentage">The percentage you wish to go to</param>
        /// <param name="inputValue">Inputting the max percentage</param>
        public float getPercentage(float percentage, int inputValue)
        {
            return (inputValue * percentage) / 100;
        }
        #endregion

        #region TransitionalChanges
        public float getTransitionFactor(int minValue, int maxValue, int sourceValue)
        {
            // Gives 1 at minValue and 0 at maxValue. For example, min 0, max 100 and source 25
            // give 0.75. When min and max are equal, the division is by zero and yields an
            // infinite or NaN float instead of throwing.
            return (float)(maxValue - sourceValue) / (maxValue - minValue);
        }

        public float getTransitionValue(int valueA, int valueB)
        {
            // A signed difference, B minus A. For example, A 200 and B 50 give -150.
            return (float)(valueB - valueA);
        }

        public Vector4 getTransitionValues(Color colorA, Color colorB)
        {
            return new Vector4(getTransitionValue(colorA.R, colorB.R),
                getTransitionValue(colorA.G, colorB.G),
                getTransitionValue(colorA.B, colorB.B),
                getTransitionValue(colorA.A, colorB.A));
        }

        public Color TransitionColor(Color colorA, Color colorB, Vector4 transValues, int sourceValue, int min, int max, bool addAlpha)
        {
            // 1 - factor is the share of the way from min toward max. At source 25 of 0..100 that
            // is 0.25, so a difference of 100 adds 25 to colorA.
            float transitionFactor = getTransitionFactor(min, max, sourceValue);
            transValues.X *= (1f - transitionFactor);
            transValues.Y *= (1f - transitionFactor);
            transValues.Z *= (1f - transitionFactor);
            transValues.W *= (1f - transitionFactor);

            // Each channel gets the scaled difference, truncated to a whole signed step, and is
            // returned on colorA, a copy of the argument. Alpha changes only with addAlpha.
            colorA.R = (byte)(colorA.R + (int)transValues.X);
            colorA.G = (byte)(colorA.G + (int)transValues.Y);
            colorA.B = (byte)(colorA.B + (int)transValues.Z);
            if (addAlpha) colorA.A = (byte)(colorA.A + (int)transValues.W);

            return colorA;
        }
        #endregion

        #region ReCalculateRectangle
        public Vector2 CenterTwoRects(Rectangle sourceRect, Rectangle toBeCenteredOnRect)
        {
            // Integer halves: an odd width or height drops its half pixel before the float
            // conversion.
            Vector2 sourceRectCenter = new Vector2(sourceRect.Width / 2, sourceRect.Height / 2);
            Vector2 toBeCenteredRectCenter = new Vector2(toBeCenteredOnRect.Width / 2, toBeCenteredOnRect.Height / 2);
            // Returns the top-left position at which the second rectangle sits centered on the
            // first. For example, a source at X 0 with width 100 and a second width of 20 gives X
            // 40.
            return new Vector2(sourceRect.X + sourceRectCenter.X - toBeCenteredRectCenter.X,
                sourceRect.Y + sourceRectCenter.Y - toBeCenteredRectCenter.Y);
        }

        public Rectangle InflateRectByPercent(Rectangle sourceRect, int xPercent, int yPercent)
        {
            // The argument order differs from the other callers of getPercentage, but the product
            // is the same. For example, a width of 100 at 150 becomes 150.
            int newWidth = getPercentage(sourceRect.Width, xPercent);
            int newHeight = getPercentage(sourceRect.Height, yPercent);
            // Shifted by half the size change so the center stays put. A growth of 50 moves X left
            // by 25.
            return new Rectangle(
                sourceRect.X + ((sourceRect.Width - newWidth) / 2),
                sourceRect.Y + ((sourceRect.Height - newHeight) / 2),
                newWidth, newHeight);
        }
        #endregion
    }
}
