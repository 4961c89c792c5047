/*
 * Records who fired a bullet. PlayerOne is value 0, so an unassigned BulletOwner reads as
 * PlayerOne, not None.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using HappyPong;

namespace HappyPong.Sprites
{
    public enum BulletOwner
    {
        PlayerOne,
        None,
        Target,
    }
}
