/*
 * Options for thumbstick tests: which stick is read, which axis direction the threshold applies
 * to, and whether the value has just crossed the threshold or stays over or under it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace HappyPong
{
    public enum ThumbSide
    {
        Left,
        Right,
    }

    public enum ThumbThreshold 
    { 
        X_Positive,
        X_Negative,
        Y_Positive,
        Y_Negative,
    }
    public enum ThumbCondition
    {
        Just_OverThreshold,
        Just_UnderThreshold,
        OverThreshold,
        UnderThreshold,
    }
}
