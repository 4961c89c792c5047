/*
 * Lists item kinds and the effects items can apply. Both lists start with None at 0, so a default
 * value means no item or no effect.
 */
namespace HappyPong.Sprites
{
    public enum ItemType
    {
        None,
        Burger,
        DoubleCheese,
        QuadPounder,
        ChickenLeg,
        Sausage,
        Bacon,
        SixPack,
        BBQSause,
        HotSause,
        Ribs,

        /// <summary>
        /// Values continue from Ribs, so MadCow is 11, and inserting a member above this line
        /// shifts every later value.
        /// </summary>
        MadCow,
        Ecoli,
        Bean,
        Bone,
        Mushroom,
        Lazer,
        SaltPepper,
        HotDog,
    }

    public enum ItemEffect
    {
        None,
        BiggerBall,
        OneKBonus,
        FiveKBonus,
        TenKBonus,
        AddBalls,
        InflateBalls,
        AddLife,
        ActivateMachineGun,
        UpgradeBullets,
        AddBomb,
        GrowPaddle,
        SpeedUpTargets,
        CreepDeath,
        ShrinkPaddle,
        BoneStop,
        ReverseControls,
        FireLazers,
        HomingTargets,
        ScaredTargets,
    }
}
