/*
 * Names the keys the game checks and the four states a check can test: a key that has just gone
 * down or up, or one that is held down or left up.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace HappyPong
{
    public enum GameKeys
    {
        Left,
        Right,
        Up,
        Down,
        Space,
        Enter,
        Backspace,
        Escape,
        B,
        V,
    }

    public enum Condition
    {
        Just_Pressed,
        Just_Released,
        Pressed,
        Released,
    };
}
