/*
 * Option sets describing a group of targets: its shape, rows, speeds, weapons, movement,
 * regeneration, size, explosiveness and strength. Every set except GroupShape starts with NULL at
 * 0, so a default field reads as unset. Size values also serve as the cell markers that
 * TargetArray writes: Small 1, Big 2, Huge 3.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


using HappyPong.PrimaryClasses;

namespace HappyPong.PrimaryClasses
{
    public enum GroupShape
    {
        Square,
        Rectangle_Wide,
        Rectangle_High,
        Triangle_Right,
        Triangle_Left,
        Triangle_Up,
        Triangle_Down,
    }

    public enum RowCount
    {
        /// <summary>
        /// NULL takes 0, so a cast gives the row count directly: Single is 1 and Quadruple is 4.
        /// </summary>
        NULL,
        Single,
        Double,
        Triple,
        Quadruple,
    }

    public enum SpeedSideways
    {
        NULL,
        None,
        Slow,
        Normal,
        Fast,
        Uber,
    }

    public enum Speed
    {
        NULL,
        Slow,
        Normal,
        Fast,
        Uber,

    }

    public enum Weapons
    {
        NULL,
        None,
        Bullets,
        Lazers,
    }

    public enum Movement
    {
        NULL,
        Down,
        Down_Left,
        Down_Right,

    }

    public enum Regeneration
    {
        NULL,
        None,
        Slow,
        Moderate,
        Fast,
    }

    public enum Size
    {
        NULL,
        Small,
        Big,
        Huge,
    }

    public enum Explosiveness
    {
        NULL,
        None,
        Small,
        Big,

    }

    public enum Strength
    {
        NULL,
        None,
        Light,
        Heavy,
    }
}
