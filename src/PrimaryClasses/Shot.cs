/*
 * Shot patterns and shot speeds. Each set starts with NULL at 0, so a default value reads as
 * unset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using HappyPong.Sprites;
using HappyPong.PrimaryClasses;

namespace HappyPong.PrimaryClasses
{
    public enum Shot
    {
        NULL,
        Down,
        Corners,
        Down_Corners,
    }

    public enum ShotSpeed
    {
        NULL,
        Slow,
        Moderate,
        Fast,
    }
}
