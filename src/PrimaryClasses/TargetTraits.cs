/*
 * Turns randomly drawn trait choices into concrete stats for falling targets.
 * TargetTraitAccessManager owns one weighted picker per trait. Each UpdateTraitAuthorization call
 * unlocks one new trait value, and each UpdateTraitManagerFrequencies call moves some weight off
 * each picker's base value. The generators lay targets out on an int grid and record each placed
 * target's choices as a TargetTraitIDs. TargetTraitIDStats.GetTargetData then maps those choices
 * through static tables into a TargetInitializationData holding speeds, hit counts, intervals and
 * flags. The static tables are shared by all callers and must be filled by ResetTargetStats before
 * targets or bullet lists are used, and ResetTraitManagers returns every picker to its base value
 * before a new game.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using Microsoft.Xna.Framework;

namespace HappyPong.PrimaryClasses
{
  /// <summary>
  /// Outer container for the nested structs below. Its private static helpers are reachable from
  /// every nested type, which is how each picker calls TargetTraits.ChechTraitRange,
  /// UpdateAccessSuccess, GetClampFreq and AddBlankSpace.
  /// </summary>
  public class TargetTraits
  {
    //============================================================================
    // S H A R E D   H E L P E R S

    private static bool ChechTraitRange(float lowRange, float number, float frequency)
    {
      // Half-open band test over [lowRange, lowRange + frequency). A roll equal to the upper edge
      // belongs to the next band, and a frequency of 0 gives an empty band that never matches.
      // Example: lowRange 70 with frequency 15 accepts rolls from 70 up to, but not including, 85.
      if (number >= lowRange && number < lowRange + frequency)
      {
        return true;
      }
      else { return false; }
    }

    private static bool UpdateAccessSuccess(bool traitPossibility)
    {
      // Reports success only when the value was not possible before, so unlocking an already
      // unlocked value returns false and the caller moves on to the next candidate.
      return (traitPossibility ? false : true);
    }

    private static float GetClampFreq(float frequency, float totalFreq)
    {
      // Rescales one weight so that a picker's weights sum to 100 again, given their current
      // total. Example: 60, 30 and 30 (total 120) become 50, 25 and 25. Callers pass a total that
      // includes the base weight, so it is not zero in the shown flows.
      return frequency * 100f / totalFreq;
    }

    private static void AddBlankSpace(StreamWriter objWriter)
    {
      // Writes a single-space entry between trait blocks so the frequency dump keeps each picker's
      // section apart.
      FileClass.WriteData(objWriter, " ");
    }

		//============================================================================
		// T A R G E T   S T A T S

		public struct TargetInitializationData 
		{
			/// <summary>
			/// Per-target numeric stats built by TargetTraitIDStats.GetTargetData. ID keeps the
			/// enum choices the numbers were derived from, so both stay together in one value.
			/// </summary>
			public TargetTraitIDs ID;
			/// <summary>
			/// Row count from the table entry for the target's RowCount, after the challenge and
			/// variant buffers. Group targets carry RowCount.NULL, so they get the Quadruple entry.
			/// </summary>
			public int numberOfRows;

			/// <summary>
			/// Grid cell the target was placed in: X holds the row (height) index and Y the column
			/// (width) index, in the order the generators pass them.
			/// </summary>
			public Point index;
			/// <summary>
			/// Size multiplier from the Size table: 1, 2 or 3 with the fixed values below.
			/// </summary>
			public int targetDimentionFactor;
			/// <summary>
			/// Signed horizontal speed in pixels per second: 0 for straight-down movement, negative
			/// for Down_Left, and positive for every other movement.
			/// </summary>
			public float pixelsPerSecondSideWays;
			/// <summary>
			/// Vertical speed: the play-area height divided by the level-scaled time to cross the
			/// screen.
			/// </summary>
			public float pixelsPerSecondDown;

			/// <summary>
			/// Hits needed, taken from the Strength table after buffering, which keeps it within
			/// 1..9.
			/// </summary>
			public int initialStrength;
			/// <summary>
			/// Starts equal to initialStrength; nothing in this struct lowers it.
			/// </summary>
			public int currentStrength;

			/// <summary>
			/// Both timers start at 0. They pair with regenerationInterval and shotspeedInterval,
			/// which hold the periods in seconds.
			/// </summary>
			public float regenerationTimer;
			/// <summary>
			/// Seconds between regenerations: the crossing time divided by the regeneration count,
			/// or the whole crossing time when the count is 0.
			/// </summary>
			public float regenerationInterval;
			/// <summary>
			/// False only for Regeneration.None.
			/// </summary>
			public bool can_Regenerate;

			/// <summary>
			/// True for any explosiveness other than None. The factor is then 3 or 5 with the shown
			/// table, and 0 for None.
			/// </summary>
			public bool can_Explode;
			public int explodsionDimentionFactor;

			/// <summary>
			/// True for any weapon but None. is_WeaponBullets is true only for Bullets, so a Lazers
			/// target has can_ShootWeapon true and is_WeaponBullets false.
			/// </summary>
			public bool can_ShootWeapon;
			public bool is_WeaponBullets;
			/// <summary>
			/// Seconds between shots: the reciprocal of the shots-per-second tier for the current
			/// level. It does not depend on the target's ShotSpeed trait.
			/// </summary>
			public float shotspeedInterval;
			public float shotspeedTimer;

			/// <summary>
			/// Assigns every field. currentStrength is copied from initialStrength and both timers
			/// are zeroed, so callers supply only the configured values.
			/// </summary>
			public  TargetInitializationData(
				TargetTraitIDs ID,
				int numberOfRows,

				Point index,
				int targetDimentionFactor,
				float pixelsPerSecondSideWays,
				float pixelsPerSecondDown,

				int initialStrength,
				bool can_Regenerate,
				float regenerationInterval,

				bool can_Explode,
				int explodsionDimentionFactor,

				bool can_ShootWeapon,
				bool is_WeaponBullets,
				float shotspeedInterval
				)
			{
				this.ID = ID;
				this.numberOfRows = numberOfRows;

				this.index = index;
				this.targetDimentionFactor = targetDimentionFactor;
				this.pixelsPerSecondSideWays = pixelsPerSecondSideWays;
				this.pixelsPerSecondDown = pixelsPerSecondDown;

				this.initialStrength = initialStrength;
				// A new target starts at full strength.
				this.currentStrength = initialStrength;

				this.regenerationTimer = 0;
				this.regenerationInterval = regenerationInterval;
				this.can_Regenerate = can_Regenerate;

				this.can_Explode = can_Explode;
				this.explodsionDimentionFactor = explodsionDimentionFactor;

				this.can_ShootWeapon = can_ShootWeapon;
				this.is_WeaponBullets = is_WeaponBullets;
				this.shotspeedInterval = shotspeedInterval;
				this.shotspeedTimer = 0;
			}
		}

		//============================================================================
		// T A R G E T   T R A I T S   S T A T S

		public struct TargetTraitIDStats
		{
      //PROPERTIES

      static float SpeedSideways_Slow_NumberOfscreenCrossing = 1;
      /// <summary>
      /// Side-speed entries count how many times a target crosses the screen width during one
      /// top-to-bottom fall; GetPixelsPerSecondSideWays divides the fall time by them. All tables
      /// in this struct are static, so every instance and caller shares one set.
      /// SetUpDifficultyChallenge overwrites every table except Size and Explosiveness.
      /// </summary>
      static float SpeedSideways_Normal_NumberOfscreenCrossing = 3;
      static float SpeedSideways_Fast_NumberOfscreenCrossing = 5;
      static float SpeedSideways_Uber_NumberOfscreenCrossing = 7;

      /// <summary>
      /// Size multipliers; no challenge or variant changes them.
      /// </summary>
      static int Size_Small_DimentionsFactor = 1;
      static int Size_Big_DimentionsFactor = 2;
      static int Size_Huge_DimentionsFactor = 3;

      /// <summary>
      /// Rows per RowCount value. After the variant buffer, SetUpDifficultyChallenge keeps each
      /// entry at 1 or more.
      /// </summary>
      static int RowCount_Single_NumberOfRows = 1;
      static int RowCount_Double_NumberOfRows = 2;
      static int RowCount_Triple_NumberOfRows = 3;
      static int RowCount_Quadruple_NumberOfRows = 4;

      /// <summary>
      /// Seconds to fall across the play area at level 1. GetTimeToCrossScreen divides these by a
      /// factor that grows with level, so a larger number means a slower target.
      /// </summary>
      static float Speed_Slow_TimeToCrossScreen = 12;
      static float Speed_Normal_TimeToCrossScreen = 10;
      static float Speed_Fast_TimeToCrossScreen = 7;
      static float Speed_Uber_TimeToCrossScreen = 5;

      /// <summary>
      /// Growth of that divisor per level. With 0.2, level 6 divides by 5 × 0.2 + 1 = 2.0.
      /// </summary>
      static float speedBufferFactor = 0.2f;

      /// <summary>
      /// Hits needed to destroy a target, for each Strength value.
      /// </summary>
      static int Strength_None_HitCount = 1;
      static int Strength_Light_HitCount = 2;
      static int Strength_Heavy_HitCount = 3;

      /// <summary>
      /// Regenerations per screen crossing, before the amount from Game1.VisibilityByLevel is
      /// added. None stays 0.
      /// </summary>
      static int Regeneration_None = 0;
      static int Regeneration_Slow = 2;
      static int Regeneration_Moderate = 4;
      static int Regeneration_Fast = 6;

      /// <summary>
      /// Explosion size multipliers. None gives 0, which pairs with can_Explode being false.
      /// </summary>
      static int Explosiveness_None = 0;
      static int Explosiveness_Small = 3; 
      static int Explosiveness_Big = 5;

      /// <summary>
      /// Multipliers applied to the base bullet velocities to build the Moderate and Fast lists;
      /// the Slow lists use the base velocities unscaled.
      /// </summary>
      static float ShotSpeedModerateFactor = 2;
      static float ShotSpeedFastFactor = 3;

      /// <summary>
      /// Seconds a target bullet takes to cross the width and the height; SetTargetBulletMagnitude
      /// turns them into pixel speeds. In every shown setting the vertical time is 3/8 of the
      /// horizontal time.
      /// </summary>
      static float TargetBulletCrossXScreenTime = 8; 
      static float TargetBulletCrossYScreenTime = 3; 
      /// <summary>
      /// Derived by SetTargetBulletMagnitude; as static floats they hold 0 until
      /// SetUpBulletShotSpeed runs.
      /// </summary>
      static float TargetBulletPixPerSecMagX;
      static float TargetBulletPixPerSecMagY;
      static float TargetBulletPixelsPerSecondMagnitude;

      /// <summary>
      /// Shot directions in degrees. Straight down is 90, and the corner angles follow the
      /// play-area diagonal (±width, height).
      /// </summary>
      static float shotAngle_Down;
      static float shotAngle_CornerLeft;
      static float shotAngle_CornerRight;

      /// <summary>
      /// Base bullet velocities, one per direction, all built from the same magnitude.
      /// </summary>
      static Vector2 shotSpeed_Down_PixPerSec;
      static Vector2 shotSpeed_CornerLeft_PixPerSec;
      static Vector2 shotSpeed_CornerRight_PixPerSec;

      /// <summary>
      /// Unscaled direction sets. Down holds one velocity, Corner holds right then left, and
      /// CornerDown holds down, right and left.
      /// </summary>
      static List<Vector2> Shot_CornerList;
      static List<Vector2> Shot_DownList;
      static List<Vector2> Shot_CornerDownList;

      /// <summary>
      /// Speed-scaled copies handed out by GetBulletVelocitys. They are null until
      /// SetUpBulletShotSpeed first runs, and each later run replaces them with new lists.
      /// </summary>
      public static List<Vector2> Shot_CornerList_Slow;
      public static List<Vector2> Shot_DownList_Slow;
      public static List<Vector2> Shot_CornerDownList_Slow;

      public static List<Vector2> Shot_CornerList_Moderate;
      public static List<Vector2> Shot_DownList_Moderate;
      public static List<Vector2> Shot_CornerDownList_Moderate;

      public static List<Vector2> Shot_CornerList_Fast;
      public static List<Vector2> Shot_DownList_Fast;
      public static List<Vector2> Shot_CornerDownList_Fast;

      /// <summary>
      /// Shots per second for four level tiers: below 8, 8 to 14, 15 to 19, and 20 up, as chosen in
      /// FindShotsPerSecond.
      /// </summary>
      static float ShotSpeed_T1_ShotsPerSecond = 1;
      static float ShotSpeed_T2_ShotsPerSecond = 1.25f;
      static float ShotSpeed_T3_ShotsPerSecond = 1.5f;
      static float ShotSpeed_T4_ShotsPerSecond = 2;

      //METHODS

      //INITIALIZATION
      public static TargetInitializationData GetTargetData(
				TargetTraitIDs traitIDs,
				Point playAreaDimentions,
				Point targetDimentions
				)
			{
        //TARGET SPEED RESTRAINT OVERRIDE

        float timeToCrossScreen = GetTimeToCrossScreen(traitIDs.speed);

        // Floor on the crossing time so very high levels cannot push it below 0.3 s. Example:
        // GetReadyToDie Uber is 4 s; at level 40 with factor 0.35 it becomes 4 / 14.65 ≈ 0.27 and
        // is raised to 0.3.
        if (timeToCrossScreen <= 0.3f)
        {
          timeToCrossScreen = 0.3f;
        }

				// Builds the stats from the chosen enums. The same clamped crossing time drives
				// the side speed, the down speed and the regeneration interval, so faster targets
				// also regenerate more often. Example: a 5 s crossing with 4 regenerations gives a
				// 1.25 s interval. The shot interval depends only on the level.
				return new TargetInitializationData
				(
					ID: traitIDs,
					numberOfRows: GetNumberOfRows(traitIDs.rowCount),

					index: traitIDs.stackPosition,
					targetDimentionFactor: GetTargetDimentionFactor(traitIDs.size),
          pixelsPerSecondSideWays: TargetTraits.TargetTraitIDStats.GetPixelsPerSecondSideWays(
            movement: traitIDs.movement,
						NumberOfSideCrossings: GetSidewaysCrossings(traitIDs.sideSpeed),
            TimeToCrossScreenDown: timeToCrossScreen,
            playAreaWidth: playAreaDimentions.X),
				  pixelsPerSecondDown: GetPixelsPerSecondDown(
            TimeToCrossScreen: timeToCrossScreen,
            playAreaHeight: playAreaDimentions.Y),

					initialStrength: GetStrength(traitIDs.strength),
					can_Regenerate: FindIfCanRegenerate(traitIDs.regeneration),
					regenerationInterval: GetRegenerationInterval(regenerationCount: GetRegenerationCount(traitIDs.regeneration), timeToCrossScreen: timeToCrossScreen),

					can_Explode: FindIfCanExplode(traitIDs.explosiveness),
					explodsionDimentionFactor: GetExplosionDimentionFactor(traitIDs.explosiveness),

					can_ShootWeapon: FindIfCanShootWeapon(traitIDs.weapon),
					is_WeaponBullets: FindIfShootsBullets(traitIDs.weapon),
					shotspeedInterval: FindShotInterval(shotsPerSecond: FindShotsPerSecond())
				);
			}

      //GAME VARIATIONS

      public void SetUpDifficultyChallenge(Game1.GameVariant variant, Game1.ChallengeLevel challenge)
      {
        // Overwrites all tables except Size and Explosiveness with the chosen challenge's values.
        // Although it is an instance method, it writes only static fields, so every caller sees
        // the change. For the four listed challenges each call starts from these absolute values,
        // so the variant buffers below do not pile up over repeated calls.
        switch (challenge)
        {
          case Game1.ChallengeLevel.Newbie:

            // Newbie merges tiers: Double gives 1 row, Triple and Quadruple give 2, and Light
            // needs the same single hit as None. Its shot rates are all below ComeAtMeBrochacho's.
            Speed_Slow_TimeToCrossScreen = 18;
            Speed_Normal_TimeToCrossScreen = 16;
            Speed_Fast_TimeToCrossScreen = 14;
            Speed_Uber_TimeToCrossScreen = 12;

            speedBufferFactor = 0.12f;

            SpeedSideways_Slow_NumberOfscreenCrossing = 0.25f;
            SpeedSideways_Normal_NumberOfscreenCrossing = 0.5f;
            SpeedSideways_Fast_NumberOfscreenCrossing = 0.75f;
            SpeedSideways_Uber_NumberOfscreenCrossing = 1;

            RowCount_Single_NumberOfRows = 1;

            RowCount_Double_NumberOfRows = 1;
            RowCount_Triple_NumberOfRows = 2;
            RowCount_Quadruple_NumberOfRows = 2;

            Strength_None_HitCount = 1;

            Strength_Light_HitCount = 1;
            Strength_Heavy_HitCount = 2;

            ShotSpeedModerateFactor = 1.5f;
            ShotSpeedFastFactor = 2;

            TargetBulletCrossXScreenTime = 10;
            // Keeps the 3:8 ratio between vertical and horizontal bullet times: 10 gives 3.75 s.
            TargetBulletCrossYScreenTime = TargetBulletCrossXScreenTime * 3f / 8f;

            Regeneration_None = 0;
            Regeneration_Slow = 1;
            Regeneration_Moderate = 2;
            Regeneration_Fast = 3;

            ShotSpeed_T1_ShotsPerSecond = 0.5f;
            ShotSpeed_T2_ShotsPerSecond = 0.75f;
            ShotSpeed_T3_ShotsPerSecond = 1f;
            ShotSpeed_T4_ShotsPerSecond = 1.5f;
            break;
          case Game1.ChallengeLevel.ComeAtMeBrochacho:

            // ComeAtMeBrochacho keeps the class defaults for rows, strength, shot factors and
            // bullet times, but uses longer fall times, fewer side crossings and lower
            // regeneration counts than those defaults.
            Speed_Slow_TimeToCrossScreen = 16;
            Speed_Normal_TimeToCrossScreen = 14.5f;
            Speed_Fast_TimeToCrossScreen = 12.5f;
            Speed_Uber_TimeToCrossScreen = 10;

            speedBufferFactor = 0.18f;

            SpeedSideways_Slow_NumberOfscreenCrossing = 0.5f;
            SpeedSideways_Normal_NumberOfscreenCrossing = 1;
            SpeedSideways_Fast_NumberOfscreenCrossing = 1.5f;
            SpeedSideways_Uber_NumberOfscreenCrossing = 2.5f;

            RowCount_Single_NumberOfRows = 1;

            RowCount_Double_NumberOfRows = 2;
            RowCount_Triple_NumberOfRows = 3;
            RowCount_Quadruple_NumberOfRows = 4;

            Strength_None_HitCount = 1;

            Strength_Light_HitCount = 2;
            Strength_Heavy_HitCount = 3;

            ShotSpeedModerateFactor = 2;
            ShotSpeedFastFactor = 3;

            TargetBulletCrossXScreenTime = 8;
            TargetBulletCrossYScreenTime = 3;

            Regeneration_None = 0;
            Regeneration_Slow = 1;
            Regeneration_Moderate = 2;
            Regeneration_Fast = 3;

            ShotSpeed_T1_ShotsPerSecond = 1f;
            ShotSpeed_T2_ShotsPerSecond = 1.5f;
            ShotSpeed_T3_ShotsPerSecond = 2f;
            ShotSpeed_T4_ShotsPerSecond = 2.5f;
            break;
          case Game1.ChallengeLevel.CEOofBosstown:

            // CEOofBosstown starts Single at 2 rows, raises Heavy to 5 hits, and sets the shot
            // factors to 0.75 for Moderate and 4 for Fast.
            Speed_Slow_TimeToCrossScreen = 14;
            Speed_Normal_TimeToCrossScreen = 12;
            Speed_Fast_TimeToCrossScreen = 10;
            Speed_Uber_TimeToCrossScreen = 8;

            speedBufferFactor = 0.25f;

            SpeedSideways_Slow_NumberOfscreenCrossing = 0.75f;
            SpeedSideways_Normal_NumberOfscreenCrossing = 1.5f;
            SpeedSideways_Fast_NumberOfscreenCrossing = 2.25f;
            SpeedSideways_Uber_NumberOfscreenCrossing = 3f;

            RowCount_Single_NumberOfRows = 2;
            
            RowCount_Double_NumberOfRows = 2;
            RowCount_Triple_NumberOfRows = 3;
            RowCount_Quadruple_NumberOfRows = 4;

            Strength_None_HitCount = 1;

            Strength_Light_HitCount = 2;
            Strength_Heavy_HitCount = 5;

            ShotSpeedModerateFactor = 0.75f;
            ShotSpeedFastFactor = 4;

            TargetBulletCrossXScreenTime = 6;
            // 6 × 3 / 8 gives a 2.25 s vertical crossing.
            TargetBulletCrossYScreenTime = TargetBulletCrossXScreenTime * 3f / 8f;

            Regeneration_None = 0;
            Regeneration_Slow = 2;
            Regeneration_Moderate = 4;
            Regeneration_Fast = 6;

            ShotSpeed_T1_ShotsPerSecond = 1.5f;
            ShotSpeed_T2_ShotsPerSecond = 2;
            ShotSpeed_T3_ShotsPerSecond = 2.5f;
            ShotSpeed_T4_ShotsPerSecond = 3;
            break;
          case Game1.ChallengeLevel.GetReadyToDie:

            // GetReadyToDie has the shortest fall times, and even None strength needs 2 hits. Its
            // speedBufferFactor of 0.35 makes the level divisor grow fastest.
            Speed_Slow_TimeToCrossScreen = 12;
            Speed_Normal_TimeToCrossScreen = 9;
            Speed_Fast_TimeToCrossScreen = 6;
            Speed_Uber_TimeToCrossScreen = 4;

            speedBufferFactor = 0.35f;

            SpeedSideways_Slow_NumberOfscreenCrossing = 1;
            SpeedSideways_Normal_NumberOfscreenCrossing = 2;
            SpeedSideways_Fast_NumberOfscreenCrossing = 3;
            SpeedSideways_Uber_NumberOfscreenCrossing = 4;

            RowCount_Single_NumberOfRows = 2;

            RowCount_Double_NumberOfRows = 3;
            RowCount_Triple_NumberOfRows = 3;
            RowCount_Quadruple_NumberOfRows = 4;

            Strength_None_HitCount = 2;

            Strength_Light_HitCount = 4;
            Strength_Heavy_HitCount = 6;

            ShotSpeedModerateFactor = 3;
            ShotSpeedFastFactor = 5;

            TargetBulletCrossXScreenTime = 4;
            // 4 × 3 / 8 gives a 1.5 s vertical crossing.
            TargetBulletCrossYScreenTime = TargetBulletCrossXScreenTime * 3f / 8f;

            Regeneration_None = 0;
            Regeneration_Slow = 3;
            Regeneration_Moderate = 6;
            Regeneration_Fast = 8;

            ShotSpeed_T1_ShotsPerSecond = 1.5f;
            ShotSpeed_T2_ShotsPerSecond = 2.2f;
            ShotSpeed_T3_ShotsPerSecond = 3.3f;
            ShotSpeed_T4_ShotsPerSecond = 4;
            break;

        }

        //GAME VARIANT BUFFER
        int rowBuffer = 0;
        float speedBuffer = 0;
        int healthBuffer = 0;
        // Variant offsets added on top of the challenge values. BallsOnly adds one row, 8 s of
        // fall time and 4 hits; BulletsOnly removes 2 rows, 1 s and 2 hits. Any other variant,
        // Classic included, adds nothing.
        switch (variant)
        {
          case Game1.GameVariant.BallsOnly:
            rowBuffer = +1;
            // A positive speedBuffer lengthens the fall time, so BallsOnly targets descend more
            // slowly.
            speedBuffer = +8;
            healthBuffer = +4;
            break;
          case Game1.GameVariant.BulletsOnly:
            rowBuffer = -2;
            speedBuffer = -1;
            healthBuffer = -2;
            break;
        }

        // Row counts are floored at 1. Example: Newbie Double is 1 row, and BulletsOnly's −2 gives
        // −1, which is stored as 1.
        RowCount_Single_NumberOfRows = AddBufferToRowCount(rowBuffer, RowCount_Single_NumberOfRows);
        RowCount_Double_NumberOfRows = AddBufferToRowCount(rowBuffer, RowCount_Double_NumberOfRows);
        RowCount_Triple_NumberOfRows = AddBufferToRowCount(rowBuffer, RowCount_Triple_NumberOfRows);
        RowCount_Quadruple_NumberOfRows = AddBufferToRowCount(rowBuffer, RowCount_Quadruple_NumberOfRows);

        // Hit counts are kept within 1..9. Example: GetReadyToDie Heavy is 6, and BallsOnly's +4
        // gives 10, which is stored as 9.
        Strength_None_HitCount = AddBufferToStrength(healthBuffer, Strength_None_HitCount);
        Strength_Light_HitCount = AddBufferToStrength(healthBuffer, Strength_Light_HitCount);
        Strength_Heavy_HitCount = AddBufferToStrength(healthBuffer, Strength_Heavy_HitCount);

        //update time to cross screen
        Speed_Slow_TimeToCrossScreen = AddBufferToTimeToCrossScreen(speedBuffer, Speed_Slow_TimeToCrossScreen);
        // A fall time that would be 0 or less becomes 1 s. The shown tables never reach that
        // floor, because the smallest time is 4 s and the largest cut is 1 s.
        Speed_Normal_TimeToCrossScreen = AddBufferToTimeToCrossScreen(speedBuffer, Speed_Normal_TimeToCrossScreen);
        Speed_Fast_TimeToCrossScreen = AddBufferToTimeToCrossScreen(speedBuffer, Speed_Fast_TimeToCrossScreen);
        Speed_Uber_TimeToCrossScreen = AddBufferToTimeToCrossScreen(speedBuffer, Speed_Uber_TimeToCrossScreen);
      }

      //GAME VARIATIONS

      public void ResetTargetStats(Game1.GameVariant variant, Game1.ChallengeLevel challenge, Point playAreaDimentions)
      {
        // The difficulty tables must be written first, because SetUpBulletShotSpeed reads the
        // bullet crossing times and shot factors that SetUpDifficultyChallenge has just set.
        SetUpDifficultyChallenge(variant, challenge);
        SetUpBulletShotSpeed(playAreaWidth: playAreaDimentions.X, playAreaHeight: playAreaDimentions.Y);
      }

      /// <summary>
      /// Adds the row buffer and raises any result of 0 or less to 1, so a wave grid always has at
      /// least one row.
      /// </summary>
      private static int AddBufferToRowCount(int RowCountBuffer, int RowVariable)
      {
        return (RowVariable + RowCountBuffer <= 0 ? 1 : RowVariable + RowCountBuffer);
      }

      /// <summary>
      /// Applies the health buffer, then clamps: a sum of 0 or less becomes 1, and anything above 9
      /// becomes 9.
      /// </summary>
      private static int AddBufferToStrength(int StrengthBuffer, int StrengthVariable)
      {
        StrengthVariable = (StrengthVariable + StrengthBuffer <= 0 ? 1 : StrengthVariable + StrengthBuffer);
        StrengthVariable = (StrengthVariable > 9 ? 9 : StrengthVariable);
        return StrengthVariable;
      }

      /// <summary>
      /// A sum of 0 or less becomes 1 s, so GetTimeToCrossScreen always divides a positive time.
      /// </summary>
      private static float AddBufferToTimeToCrossScreen(float SpeedBuffer, float SpeedVariable)
      {
        return (SpeedVariable + SpeedBuffer <= 0 ? 1 : SpeedVariable + SpeedBuffer);
      }

      //movement
      //side ways speed  
      public static float GetSidewaysCrossings(SpeedSideways speedSideways)
			{
				// Any value outside the four listed falls back to the Slow crossing count. That
				// includes SpeedSideways.None, which straight-down movers carry; their result is
				// discarded anyway because Down returns 0.
				switch (speedSideways)
				{
					case SpeedSideways.Slow:
						return SpeedSideways_Slow_NumberOfscreenCrossing;
					case SpeedSideways.Normal:
						return SpeedSideways_Normal_NumberOfscreenCrossing;
					case SpeedSideways.Fast:
						return SpeedSideways_Fast_NumberOfscreenCrossing;
					case SpeedSideways.Uber:
						return SpeedSideways_Uber_NumberOfscreenCrossing;
				}
				return SpeedSideways_Slow_NumberOfscreenCrossing;
			}
			/// <summary>
			/// Side speed is the width divided by the time for one side crossing, which is the fall
			/// time divided by the number of crossings. Example: width 800, a 10 s fall and 2
			/// crossings give 5 s per crossing, so 160 px/s.
			/// </summary>
			public static float GetPixelsPerSecondSideWays(Movement movement, float NumberOfSideCrossings, float TimeToCrossScreenDown, int playAreaWidth)
			{
        //linear
        float TimeToCrossScreenSide = TimeToCrossScreenDown / NumberOfSideCrossings;
				// An int width divided by a float time gives a float, so nothing is truncated.
				float PixelsPerSecondSideWays = playAreaWidth / TimeToCrossScreenSide;

				if (movement == Movement.Down)
				{
					// Straight-down targets get no side speed, even though the speed was computed
					// above.
					return 0;
				}
				else if (movement == Movement.Down_Left)
				{
					return (PixelsPerSecondSideWays * -1);
				}
				else
				{
					return PixelsPerSecondSideWays;
				}
			}
			/// <summary>
			/// Distance for one frame: speed times elapsed seconds. The sign set for Down_Left
			/// carries through.
			/// </summary>
			public float GetUpdatedMovementSidewayInPixels(float pixelsPerSecondSideWays, float deltaTime)
			{
				return (pixelsPerSecondSideWays * deltaTime);
			}
			/// <summary>
			/// True for both diagonal movements, the same test the generators apply before drawing
			/// a side speed.
			/// </summary>
			public static bool FindIfCanMoveSideWays(Movement movement)
			{
				return (movement == Movement.Down ? false : true);
			}
			//SIZE
			public static int GetTargetDimentionFactor(Size size)
			{
				// Any size not listed falls back to the Small factor.
				switch (size)
				{
					case Size.Small:
						return Size_Small_DimentionsFactor;
					case Size.Big:
						return Size_Big_DimentionsFactor;
					case Size.Huge:
						return Size_Huge_DimentionsFactor;
				}
				return Size_Small_DimentionsFactor;
			}
			//ROW COUNT
			public static int GetNumberOfRows(RowCount rowCount)
			{
        //RowVariability  
        int RowVariability = 0;

        switch (rowCount)
				{
					case RowCount.Single:
						return RowCount_Single_NumberOfRows + RowVariability;
					case RowCount.Double:
						return RowCount_Double_NumberOfRows + RowVariability;
					case RowCount.Triple:
						return RowCount_Triple_NumberOfRows + RowVariability;
					case RowCount.Quadruple:
						return RowCount_Quadruple_NumberOfRows + RowVariability;
				}
				return RowCount_Quadruple_NumberOfRows;
			}
			//SPEED
			public static float GetTimeToCrossScreen(Speed speed)
			{
        // Level divisor: (level − 1) × speedBufferFactor + 1, so level 1 divides by 1. Example:
        // factor 0.2 at level 5 gives 1.8, which turns Normal's 10 s into about 5.56 s.
        float speedBufferByLevel = ((float)Game1.stat.level - 1) * speedBufferFactor + 1;

				switch(speed)
				{
					case Speed.Slow:
						return Speed_Slow_TimeToCrossScreen / speedBufferByLevel;
					case Speed.Normal:
						return Speed_Normal_TimeToCrossScreen / speedBufferByLevel;
					case Speed.Fast:
						return Speed_Fast_TimeToCrossScreen / speedBufferByLevel;
					case Speed.Uber:
						return Speed_Uber_TimeToCrossScreen / speedBufferByLevel;
				}
				// Any speed not listed returns the Slow time without the level divisor.
				return Speed_Slow_TimeToCrossScreen;
			}
			public static float GetPixelsPerSecondDown(float TimeToCrossScreen, int playAreaHeight)
			{
        // With bufferFactor 1 the added term is the time × 0, so the time passes through
        // unchanged; a factor of 0.8 would stretch it by 20 %. Example: height 600 and 10 s give
        // 60 px/s.
        float bufferFactor = 1;
        TimeToCrossScreen = TimeToCrossScreen + (TimeToCrossScreen * (1 - bufferFactor));

        // Divides an int height by a float time; the time is at least 0.3 when it comes from
        // GetTargetData.
        return ( playAreaHeight / TimeToCrossScreen);
			}
      //STRENGTH
			public static int GetStrength(Strength strength)
			{
				// Any strength not listed gets the None hit count.
				switch (strength)
				{
					case Strength.None:
						return Strength_None_HitCount;
					case Strength.Light:
						return Strength_Light_HitCount;
					case Strength.Heavy:
						return Strength_Heavy_HitCount;
				}
				return Strength_None_HitCount;
			}
      //REGENERATION
			public static int GetRegenerationCount(Regeneration regeneration)
			{
        // The amount from Game1.VisibilityByLevel(20) is added to every count except None, so None
        // stays exactly 0.
        int RegenerationVariability = Game1.VisibilityByLevel(20);

        switch (regeneration)
				{
					case Regeneration.None:
						return Regeneration_None;
					case Regeneration.Slow:
						return Regeneration_Slow + RegenerationVariability;
					case Regeneration.Moderate:
						return Regeneration_Moderate + RegenerationVariability;
					case Regeneration.Fast:
						return Regeneration_Fast + RegenerationVariability;
				}
				return Regeneration_None;
			}
			/// <summary>
			/// Spreads the regenerations evenly over one fall: 10 s with 4 regenerations gives 2.5
			/// s. A count of 0 returns the whole crossing time instead of dividing by zero.
			/// </summary>
			public static float GetRegenerationInterval(float regenerationCount, float timeToCrossScreen)
			{
				if (regenerationCount != 0)
				{
					return (timeToCrossScreen / regenerationCount);
				}
				return timeToCrossScreen;
			}
			/// <summary>
			/// Only None disables regeneration; the interval is still computed for None targets.
			/// </summary>
			public static bool FindIfCanRegenerate(Regeneration regeneration)
			{
				return (regeneration == Regeneration.None ? false : true);
			}
      //EXPLOSIVENESS
			public static int GetExplosionDimentionFactor(Explosiveness explosiveness)
			{
				switch (explosiveness)
				{
					case Explosiveness.None:
						return Explosiveness_None;
					case Explosiveness.Small:
						return Explosiveness_Small;
					case Explosiveness.Big:
						return Explosiveness_Big;
				}
				return Explosiveness_None;
			}
			public static bool FindIfCanExplode(Explosiveness explosiveness)
			{
				return (explosiveness == Explosiveness.None ? false : true);
			}
      //WEAPON
			public static bool FindIfCanShootWeapon(Weapons weapon)
			{
				return (weapon == Weapons.None ? false: true);
			}
			public static bool FindIfShootsBullets(Weapons weapon)
			{
				// Only Bullets gives true, so Lazers count as shooting but not as bullets.
				return (weapon == Weapons.Bullets ? true : false);
			}

			//WEAPONS BULLETS


			static bool SetTargetBulletMagnitude(int playAreaWidth, int playAreaHeight)
			{

        // Pixel speeds needed to cross each axis in the set times. Example: an 800×600 area with 8
        // s and 3 s gives 100 px/s across and 200 px/s down. Physics.GetMagnitude combines the two
        // into the single magnitude used for every direction.
        TargetBulletPixPerSecMagX = playAreaWidth / TargetBulletCrossXScreenTime;
        TargetBulletPixPerSecMagY = playAreaHeight / TargetBulletCrossYScreenTime;

        TargetBulletPixelsPerSecondMagnitude = Physics.GetMagnitude(new Vector2(TargetBulletPixPerSecMagX, TargetBulletPixPerSecMagY));

        // Always returns true; the result only gates SetTargetBulletVelocitys.
        return true;
      }
      static bool SetTargetBulletAngle(int playAreaWidth, int playAreaHeight)
      {
        // Down is fixed at 90. The two corner angles come from the diagonal vectors, mirrored in X
        // for left and right.
        shotAngle_Down = 90;
        shotAngle_CornerLeft = Physics.GetAngleInDegrees(new Vector2(-playAreaWidth, playAreaHeight));
        shotAngle_CornerRight = Physics.GetAngleInDegrees(new Vector2(playAreaWidth, playAreaHeight));

        return true;
      }
      static bool SetTargetBulletVelocitys(bool IsAnglesSet, bool IsMagnitudesSet)
			{
        // Both setup flags must be true. SetUpBulletShotSpeed evaluates the angle call and then
        // the magnitude call, left to right, before this method runs.
        if (IsAnglesSet && IsMagnitudesSet)
        {
          // The three base velocities are built from one magnitude; only the angle passed to
          // Physics.CalculateVector differs.
          shotSpeed_Down_PixPerSec = Physics.CalculateVector(shotAngle_Down, TargetBulletPixelsPerSecondMagnitude, true);
          shotSpeed_CornerLeft_PixPerSec = Physics.CalculateVector(shotAngle_CornerLeft, TargetBulletPixelsPerSecondMagnitude, true);
          shotSpeed_CornerRight_PixPerSec = Physics.CalculateVector(shotAngle_CornerRight, TargetBulletPixelsPerSecondMagnitude, true);

          // Every list is newly allocated, so a list reference obtained earlier from
          // GetBulletVelocitys keeps the old velocities.
          Shot_DownList = new List<Vector2>();
          Shot_CornerList = new List<Vector2>();
          Shot_CornerDownList = new List<Vector2>();

          Shot_DownList_Slow = new List<Vector2>();
          Shot_DownList_Moderate = new List<Vector2>();
          Shot_DownList_Fast = new List<Vector2>();

          Shot_CornerList_Slow = new List<Vector2>();
          Shot_CornerList_Moderate = new List<Vector2>();
          Shot_CornerList_Fast = new List<Vector2>();

          Shot_CornerDownList_Slow = new List<Vector2>();
          Shot_CornerDownList_Moderate = new List<Vector2>();
          Shot_CornerDownList_Fast = new List<Vector2>();

          // Insertion order fixes each direction's index: CornerDown holds down at 0, right at 1
          // and left at 2, and Corner holds right at 0 and left at 1.
          Shot_DownList.Add(shotSpeed_Down_PixPerSec);

          Shot_CornerDownList.Add(shotSpeed_Down_PixPerSec);

          Shot_CornerList.Add(shotSpeed_CornerRight_PixPerSec);
          Shot_CornerList.Add(shotSpeed_CornerLeft_PixPerSec);

          Shot_CornerDownList.Add(shotSpeed_CornerRight_PixPerSec);
          Shot_CornerDownList.Add(shotSpeed_CornerLeft_PixPerSec);

          // Slow copies the base velocity; Moderate and Fast multiply it. Example: a base of (0,
          // 200) with factors 2 and 3 gives (0, 400) and (0, 600).
          for (int i = 0; i < Shot_DownList.Count; i++)
          {
            Shot_DownList_Slow.Add(Shot_DownList[i]);
            Shot_DownList_Moderate.Add(Shot_DownList[i] * ShotSpeedModerateFactor);
            Shot_DownList_Fast.Add(Shot_DownList[i] * ShotSpeedFastFactor);
          }

          // Same scaling for the two corner velocities, keeping right before left.
          for (int i = 0; i < Shot_CornerList.Count; i++)
          {
            Shot_CornerList_Slow.Add(Shot_CornerList[i]);
            Shot_CornerList_Moderate.Add(Shot_CornerList[i] * ShotSpeedModerateFactor);
            Shot_CornerList_Fast.Add(Shot_CornerList[i] * ShotSpeedFastFactor);
          }

          // Same scaling for the three-way pattern, keeping down, right, left.
          for (int i = 0; i < Shot_CornerDownList.Count; i++)
          {
            Shot_CornerDownList_Slow.Add(Shot_CornerDownList[i]);
            Shot_CornerDownList_Moderate.Add(Shot_CornerDownList[i] * ShotSpeedModerateFactor);
            Shot_CornerDownList_Fast.Add(Shot_CornerDownList[i] * ShotSpeedFastFactor);
          }

          return true;
        }
        else { return false; }
			}
      /// <summary>
      /// Rebuilds all bullet velocity tables for the given play-area size. It must run after the
      /// difficulty values are set and before GetBulletVelocitys is used, since the public lists
      /// are null until then.
      /// </summary>
      public void SetUpBulletShotSpeed(int playAreaWidth, int playAreaHeight)
      {
        SetTargetBulletVelocitys(SetTargetBulletAngle(playAreaWidth, playAreaHeight), SetTargetBulletMagnitude(playAreaWidth, playAreaHeight));
      }
      /// <summary>
      /// Returns the shared static list itself, not a copy, so changing it affects every later
      /// caller until the next SetUpBulletShotSpeed. An unlisted shot speed falls back to that
      /// shot's Slow list, and an unlisted shot to the unscaled Down list.
      /// </summary>
      public static List<Vector2> GetBulletVelocitys(Shot shot, ShotSpeed shotSpeed)
			{
				switch (shot)
				{
					case Shot.Corners:
            switch (shotSpeed)
              {
                case ShotSpeed.Slow:
                  return Shot_CornerList_Slow;
                case ShotSpeed.Moderate:
                  return Shot_CornerList_Moderate;
                case ShotSpeed.Fast:
                  return Shot_CornerList_Fast;

              }
            return Shot_CornerList_Slow;
          case Shot.Down:
            switch(shotSpeed)
            {
              case ShotSpeed.Slow:
                return Shot_DownList_Slow;
              case ShotSpeed.Moderate:
                return Shot_DownList_Moderate;
              case ShotSpeed.Fast:
                return Shot_DownList_Fast;

            }
            return Shot_DownList_Slow;

          case Shot.Down_Corners:
            switch(shotSpeed)
            {
              case ShotSpeed.Slow:
                return Shot_CornerDownList_Slow;
              case ShotSpeed.Moderate:
                return Shot_CornerDownList_Moderate;
              case ShotSpeed.Fast:
                return Shot_CornerDownList_Fast;

            }
            return Shot_CornerDownList_Slow;
        }
        return Shot_DownList;
			}
			public static float FindShotsPerSecond()
			{
				// Tier by level: 1 to 7 use T1, 8 to 14 use T2, 15 to 19 use T3, and 20 up use T4.
				// Example: with the ComeAtMeBrochacho values, level 16 fires 2 shots per second.
				if (Game1.stat.level < 8)
				{
          return ShotSpeed_T1_ShotsPerSecond;
				}
				else if (Game1.stat.level >= 8 && Game1.stat.level < 15)
				{
          return ShotSpeed_T2_ShotsPerSecond;
				}
				else if (Game1.stat.level >= 15 && Game1.stat.level < 20)
				{
          return ShotSpeed_T3_ShotsPerSecond;
				}
				else { return ShotSpeed_T4_ShotsPerSecond; }
			}
			public static float FindShotInterval(float shotsPerSecond)
			{
				// Seconds per shot: 2.5 shots per second gives 0.4 s. Every shown rate is
				// positive, so the division is always defined for them.
				return (1/shotsPerSecond);
			}
		}


    //============================================================================
    // M A S T E R    T R A I T    M A N A G E R
    public struct TargetTraitAccessManager
    {	
      //TRAIT AUTHORIZATION INDEXES
      private enum TraitAuthorizator
      {
        /// <summary>
        /// Indices 0 to 10 for the eleven pickers. ResetTraitAuthizationList fills the try list
        /// with exactly these ints, and UpdateTraitAuthorization casts a random one back to this
        /// enum.
        /// </summary>
        Movement,
        Size,
        RowCount,
        Speed,
        SpeedSideways,
        Strength,
        Regeneration,
        Explosiveness,
        Weapons,
        Shot,
        ShotSpeed
      }

			//PROPERTIES

			const float base_movementChange = 0.4f;
			/// <summary>
			/// Base weight-shift rates for each picker. getChange multiplies a rate by a random 0
			/// to 1.49 before UpdateFrequencies moves that much weight off the base value.
			/// SetChallegngLevel derives the working copies from these constants.
			/// </summary>
			const float base_sizeChange = 0.6f;
			const float base_rowCountChange = 0.6f;
			const float base_speedChange = 0.4f;
			const float base_speedSidewaysChange = 0.4f;
			const float base_strengthChange = 0.4f;
			const float base_regenerationChange = 0.3f;
			const float base_explsivenessChange = 0.3f;
			const float base_weaponChange = 0.9f;
			const float base_shotChange = 0.4f;
			const float base_shotSpeedChange = 0.5f;

      /// <summary>
      /// Highest TraitAuthorizator index; the try list uses TraitCount + 1 entries, 0 through 10,
      /// to cover all eleven.
      /// </summary>
      const int TraitCount = 10;

      /// <summary>
      /// Every TargetTraitIDs placed since the last ResetTraitManagers, across all waves and
      /// groups. It is cleared only there.
      /// </summary>
      public List<TargetTraits.TargetTraitIDs> collectedTargetIDGameList;

      /// <summary>
      /// One Random per manager, shared by every picker draw and every placement roll, so each draw
      /// shifts all later results.
      /// </summary>
      Random rand;
			/// <summary>
			/// Trait indices not yet tried during the current UpdateTraitAuthorization call.
			/// </summary>
			List<int> traitAuthoizedTryList;

			/// <summary>
			/// Working weight-shift rates, set from the base_ constants by the constructor and
			/// again by SetChallegngLevel.
			/// </summary>
			float movementChange;
			float sizeChange;
			float rowCountChange;
			float speedChange;
			float speedSidewaysChange;
			float strengthChange;
			float regenerationChange;
			float explsivenessChange;
			float weaponChange;
			float shotChange;
			float shotSpeedChange;

      /// <summary>
      /// Once true, UpdateTraitAuthorization returns at once until ResetTraitManagers clears it.
      /// </summary>
      bool IsAllTraitsAuthorizesed;
			//INITIALIZATION
	    public MovementStruct movementManager;
	    public SizeStruct sizeManager;
	    public RowCountStruct rowCountManager;
	    public SpeedStruct speedManager;
	    public SpeedSidewaysStruct speedSidewaysManager;
	    public StrengthStruct strengthManager;
	    public RegenerationStruct regenerationManager;
	    public ExplosivenessStruct explosivenessManager;
	    public WeaponsStruct weaponManager;
	    public ShotStruct shotManager;
	    public ShotSpeedStruct shotSpeedManager;

      //CONSTRUCTOR
      public TargetTraitAccessManager(bool IsNew)
      {
        // Assigns every field, including GroupWidnessDivider declared further down. 200 matches
        // the Newbie value set by SetChallegngLevel.
        GroupWidnessDivider = 200;
        IsAllTraitsAuthorizesed = false;
        rand = new Random();

        traitAuthoizedTryList = new List<int>();

        collectedTargetIDGameList = new List<TargetTraits.TargetTraitIDs>();

        movementManager = new MovementStruct(true);
        sizeManager = new SizeStruct(true);
        rowCountManager = new RowCountStruct(true);
        speedManager = new SpeedStruct(true);
        speedSidewaysManager = new SpeedSidewaysStruct(true);
        strengthManager = new StrengthStruct(true);
        regenerationManager = new RegenerationStruct(true);
        explosivenessManager = new ExplosivenessStruct(true);
        weaponManager = new WeaponsStruct(true);
        shotManager = new ShotStruct(true);
        shotSpeedManager = new ShotSpeedStruct(true);

        //generic change values
        movementChange = base_movementChange;
        // Start at the unscaled base rates until SetChallegngLevel replaces them.
        sizeChange = base_sizeChange;
        rowCountChange = base_rowCountChange;
        speedChange = base_speedChange;
        speedSidewaysChange = base_speedSidewaysChange;
        strengthChange = base_strengthChange;
        regenerationChange = base_regenerationChange;
        explsivenessChange = base_explsivenessChange;
        weaponChange = base_weaponChange;
        shotChange = base_shotChange;
        shotSpeedChange = base_shotSpeedChange;
      }

      //CHALLENGE CHANGE
      public int GroupWidnessDivider;
      /// <summary>
      /// Adjusts each base rate by Game1.getPercentage for the challenge value (−25, 0, 25 or 50)
      /// and stores the group divider (200, 150, 100 or 75). It then nudges selected rates by ±25
      /// through the same helper, according to the variant. Rates are rebuilt from the base
      /// constants each call, so repeated calls give the same result.
      /// </summary>
      public void SetChallegngLevel(Game1.ChallengeLevel challenge, Game1.GameVariant variant)
      {
        float challengeChange = 0;

        switch (challenge)
        {
          case Game1.ChallengeLevel.Newbie:
            challengeChange = -25;
            GroupWidnessDivider = 200;
            break;
          case Game1.ChallengeLevel.ComeAtMeBrochacho:
            challengeChange = 0;
            GroupWidnessDivider = 150;
            break;
          case Game1.ChallengeLevel.CEOofBosstown:
            challengeChange = 25;
            GroupWidnessDivider = 100;
            break;
          case Game1.ChallengeLevel.GetReadyToDie:
            challengeChange = 50;
            GroupWidnessDivider = 75;
            break;
        }

        movementChange = base_movementChange + Game1.getPercentage(challengeChange, base_movementChange);
        sizeChange = base_sizeChange + Game1.getPercentage(challengeChange, base_sizeChange);
        rowCountChange = base_rowCountChange + Game1.getPercentage(challengeChange, base_rowCountChange);
        speedChange = base_speedChange + Game1.getPercentage(challengeChange, base_speedChange);
        speedSidewaysChange = base_speedSidewaysChange + Game1.getPercentage(challengeChange, base_speedSidewaysChange);
        strengthChange = base_strengthChange + Game1.getPercentage(challengeChange, base_strengthChange);
        regenerationChange = base_regenerationChange + Game1.getPercentage(challengeChange, base_regenerationChange);
        explsivenessChange = base_explsivenessChange + Game1.getPercentage(challengeChange, base_explsivenessChange);
        weaponChange = base_weaponChange + Game1.getPercentage(challengeChange, base_weaponChange);
        shotChange = base_shotChange + Game1.getPercentage(challengeChange, base_shotChange);
        shotSpeedChange = base_shotSpeedChange + Game1.getPercentage(challengeChange, base_shotSpeedChange);

        // BallsOnly lowers the row, strength, speed, regeneration and movement rates and raises
        // the side-speed, size, weapon, shot and shot-speed rates; BulletsOnly reverses every
        // sign. Explosiveness has no variant adjustment.
        switch (variant)
        {
          case Game1.GameVariant.BallsOnly:
            rowCountChange = AddBufferToFrequency(rowCountChange, -25);
            strengthChange = AddBufferToFrequency(strengthChange, -25);
            speedSidewaysChange = AddBufferToFrequency(speedSidewaysChange, 25);
            speedChange = AddBufferToFrequency(speedChange, -25);
            regenerationChange = AddBufferToFrequency(regenerationChange, -25);
            sizeChange = AddBufferToFrequency(sizeChange, 25);
            weaponChange = AddBufferToFrequency(weaponChange, 25);
            shotChange = AddBufferToFrequency(shotChange, 25);
            shotSpeedChange = AddBufferToFrequency(shotSpeedChange, 25);
            movementChange = AddBufferToFrequency(movementChange, -25);

            break;
          case Game1.GameVariant.BulletsOnly:
            rowCountChange = AddBufferToFrequency(rowCountChange, 25);
            strengthChange = AddBufferToFrequency(strengthChange, 25);
            speedSidewaysChange = AddBufferToFrequency(speedSidewaysChange, -25);
            speedChange = AddBufferToFrequency(speedChange, 25);
            regenerationChange = AddBufferToFrequency(regenerationChange, 25);
            sizeChange = AddBufferToFrequency(sizeChange, -25);
            weaponChange = AddBufferToFrequency(weaponChange, -25);
            shotChange = AddBufferToFrequency(shotChange, -25);
            shotSpeedChange = AddBufferToFrequency(shotSpeedChange, -25);
            movementChange = AddBufferToFrequency(movementChange, 25);
            break;
        }
      }

      /// <summary>
      /// Adds Game1.getPercentage(percentChange, frequency) to the rate; a negative percentChange
      /// passes straight to that helper.
      /// </summary>
      private float AddBufferToFrequency(float frequency, int percentChange)
      {
        return frequency + Game1.getPercentage(percentChange, frequency);
      }

      //WRITE
      public void WriteTargetTraitManagerFrequencies(StreamWriter objWriter)
      {
        // Each picker writes its own header and weights, followed by a spacer entry, in a fixed
        // picker order.
        movementManager.WriteFrequencies(objWriter);
        TargetTraits.AddBlankSpace(objWriter);

        sizeManager.WriteFrequencies(objWriter);
        TargetTraits.AddBlankSpace(objWriter);

        rowCountManager.WriteFrequencies(objWriter);
        TargetTraits.AddBlankSpace(objWriter);

        speedManager.WriteFrequencies(objWriter);
        TargetTraits.AddBlankSpace(objWriter);

        speedSidewaysManager.WriteFrequencies(objWriter);
        TargetTraits.AddBlankSpace(objWriter);

        strengthManager.WriteFrequencies(objWriter);
        TargetTraits.AddBlankSpace(objWriter);

        regenerationManager.WriteFrequencies(objWriter);
        TargetTraits.AddBlankSpace(objWriter);

        explosivenessManager.WriteFrequencies(objWriter);
        TargetTraits.AddBlankSpace(objWriter);

        weaponManager.WriteFrequencies(objWriter);
        TargetTraits.AddBlankSpace(objWriter);

        shotManager.WriteFrequencies(objWriter);
        TargetTraits.AddBlankSpace(objWriter);

        shotSpeedManager.WriteFrequencies(objWriter);
        TargetTraits.AddBlankSpace(objWriter);
      }
			

      //RESET
      public void ResetTraitManagers(Game1.ChallengeLevel challengeLevel, Game1.GameVariant variant)
      {
        // Clearing the flag lets UpdateTraitAuthorization start unlocking again.
        IsAllTraitsAuthorizesed = false;

        // Each picker returns to its base value at weight 100 with nothing else unlocked, and the
        // record of placed targets is emptied.
        movementManager.Reset();
        sizeManager.Reset();
        speedSidewaysManager.Reset();
        rowCountManager.Reset();
        speedManager.Reset();
        strengthManager.Reset();
        regenerationManager.Reset();
        explosivenessManager.Reset();
        weaponManager.Reset();
        shotManager.Reset();
        shotSpeedManager.Reset();
        // The list is cleared in place, so any outside reference to collectedTargetIDGameList sees
        // it empty.
        collectedTargetIDGameList.Clear();

        //set authorization levels based on challenge level first then game Variant
        SetChallegngLevel(challengeLevel, variant);

        // The starting unlocks read the global Game1.gameVariant, while the rates above used the
        // variant argument. BulletsOnly starts with bullet weapons and moderate shot speed;
        // BallsOnly with light strength, normal speed and big size; Classic with double rows and
        // normal down and side speeds.
        if (Game1.gameVariant == Game1.GameVariant.BulletsOnly)
        {
          shotManager.UpdateAcessibility(Shot.Down);
          weaponManager.UpdateAcessibility(Weapons.Bullets);
          shotSpeedManager.UpdateAcessibility(ShotSpeed.Moderate);        
        }
        if (Game1.gameVariant == Game1.GameVariant.BallsOnly)
        {
          strengthManager.UpdateAcessibility(Strength.Light);
          speedManager.UpdateAcessibility(Speed.Normal);
          sizeManager.UpdateAcessibility(Size.Big);
        }
        if (Game1.gameVariant == Game1.GameVariant.Classic)
        {
          rowCountManager.UpdateAcessibility(RowCount.Double);
          speedSidewaysManager.UpdateAcessibility(SpeedSideways.Normal);
          speedManager.UpdateAcessibility(Speed.Normal);
        }
      }


      //UPDATE AUTHORIZATION
      public void UpdateTraitAuthorization()
      {
        // Unlocks at most one value per call. Pickers are tried in random order without repeats.
        // Within a picker, the first locked value in its fixed tier order is unlocked, so Big
        // always comes before Huge and Double before Triple. If all eleven are tried with no
        // unlock, the manager marks itself fully authorized.
        if (!IsAllTraitsAuthorizesed)
        {
          // Refills the try list with all eleven indices so this call can visit every picker once.
          ResetTraitAuthizationList();

          // Starts false so the loop runs at least once; the loop ends on the first successful
          // unlock.
          bool isCurrentTraitAuthorized = false;

          //cycle through indexed traits in a list, authorize if in case they are not all authorized and the authorization try was successful
          while (!isCurrentTraitAuthorized)
          {
            //if all indexes are removed tehn all traits are authorized as to not break execution
            if (traitAuthoizedTryList.Count() == 0)
            {
              // An empty try list means no picker had anything left to unlock, so later calls are
              // skipped.
              IsAllTraitsAuthorizesed = true;
              break;
            }

            //if indexes are available, cycle through a random one by casting and moving it from the list, to access an authorization method
            TraitAuthorizator tryingToAuthorizeTrait = (TraitAuthorizator)traitAuthoizedTryList[rand.Next(0, traitAuthoizedTryList.Count)];
            // Each index appears once, so removing by value drops exactly the picked entry. The
            // upper bound of rand.Next is exclusive, which keeps the position in range.
            traitAuthoizedTryList.Remove((int)tryingToAuthorizeTrait);

            switch (tryingToAuthorizeTrait)
            {
              case TraitAuthorizator.Movement:
                isCurrentTraitAuthorized = UpdateAuthorization_Movement();
                break;
              case TraitAuthorizator.Size:
                isCurrentTraitAuthorized = UpdateAuthorization_Size();
                break;
              case TraitAuthorizator.RowCount:
                isCurrentTraitAuthorized = UpdateAuthorization_RowCount();
                break;
              case TraitAuthorizator.Speed:
                isCurrentTraitAuthorized = UpdateAuthorization_Speed();
                break;
              case TraitAuthorizator.SpeedSideways:
                isCurrentTraitAuthorized = UpdateAuthorization_SpeedSideways();
                break;
              case TraitAuthorizator.Strength:
                isCurrentTraitAuthorized = UpdateAuthorization_Strength();
                break;
              case TraitAuthorizator.Regeneration:
                isCurrentTraitAuthorized = UpdateAuthorization_Regeneration();
                break;
              case TraitAuthorizator.Explosiveness:
                isCurrentTraitAuthorized = UpdateAuthorization_Explosiveness();
                break;
              case TraitAuthorizator.Weapons:
                isCurrentTraitAuthorized = UpdateAuthorization_Weapons();
                break;
              case TraitAuthorizator.Shot:
                isCurrentTraitAuthorized = UpdateAuthorization_Shot();
                break;
              case TraitAuthorizator.ShotSpeed:
                isCurrentTraitAuthorized = UpdateAuthorization_ShotSpeed();
                break;
            }
          }
        }
      }

			//method to reset the index list
			private void ResetTraitAuthizationList()
			{
				// Clearing first means leftovers from an earlier call cannot create duplicates.
				traitAuthoizedTryList.Clear();

				// TraitCount + 1 entries: with TraitCount 10 this adds 0 through 10.
				for (int i = 0; i < TraitCount + 1; i++)
				{
					traitAuthoizedTryList.Add(i);
				}
			}

			//methods to add bools to existant isAuthorized
			private bool UpdateAuthorization_Movement()
			{
				// Walks the picker's locked values in order and stops at the first unlock that
				// succeeds. GetUnauthorizedTraits lists only values not yet possible, so the first
				// candidate succeeds. The method returns false when nothing is locked or the
				// picker is flagged fully authorized.
				bool AccessSuccess = false;

				if (!movementManager.isAllTraitsAuthorized)
				{
					List<Movement> currentUnauthorizedTraits = movementManager.GetUnauthorizedTraits();

					int traitIndex = 0;
					while (!AccessSuccess)
					{
						// traitIndex reaching the count means every candidate was tried without
						// success.
						if (traitIndex != currentUnauthorizedTraits.Count())
						{
							AccessSuccess = movementManager.UpdateAcessibility(authorizedMovement: currentUnauthorizedTraits[traitIndex]);
              traitIndex++;
            }
						else { break; }
					}
				}

				return AccessSuccess;
			}
			private bool UpdateAuthorization_Size()
			{
				// Same walk for sizes: Big is tried before Huge.
				bool AccessSuccess = false;

				if (!sizeManager.isAllTraitsAuthorized)
				{
					List<Size> currentUnauthorizedTraits = sizeManager.GetUnauthorizedTraits();

					int traitIndex = 0;
					while (!AccessSuccess)
					{
						if (traitIndex != currentUnauthorizedTraits.Count())
						{
							AccessSuccess = sizeManager.UpdateAcessibility(authorizedMovement: currentUnauthorizedTraits[traitIndex]);
              traitIndex++;
            }
						else { break; }
					}
				}

				return AccessSuccess;
			}
      private bool UpdateAuthorization_RowCount()
			{
				// Same walk for row counts: Double, then Triple, then Quadruple.
				bool AccessSuccess = false;

				if (!rowCountManager.isAllTraitsAuthorized)
				{
					List<RowCount> currentUnauthorizedTraits = rowCountManager.GetUnauthorizedTraits();

					int traitIndex = 0;
					while (!AccessSuccess)
					{
						if (traitIndex != currentUnauthorizedTraits.Count())
						{
							AccessSuccess = rowCountManager.UpdateAcessibility(authorizedMovement: currentUnauthorizedTraits[traitIndex]);
              traitIndex++;
            }
						else { break; }
					}
				}

				return AccessSuccess;
			}
      private bool UpdateAuthorization_Speed()
			{
				// Same walk for fall speeds: Normal, then Fast, then Uber.
				bool AccessSuccess = false;

				if (!speedManager.isAllTraitsAuthorized)
				{
					List<Speed> currentUnauthorizedTraits = speedManager.GetUnauthorizedTraits();

					int traitIndex = 0;
					while (!AccessSuccess)
					{
						if (traitIndex != currentUnauthorizedTraits.Count())
						{
							AccessSuccess = speedManager.UpdateAcessibility(authorizedMovement: currentUnauthorizedTraits[traitIndex]);
              traitIndex++;
            }
						else { break; }
					}
				}

				return AccessSuccess;
			}
      private bool UpdateAuthorization_SpeedSideways()
			{
				// Same walk for side speeds, in the order Normal, Fast, Uber.
				bool AccessSuccess = false;

				if (!speedSidewaysManager.isAllTraitsAuthorized)
				{
					List<SpeedSideways> currentUnauthorizedTraits = speedSidewaysManager.GetUnauthorizedTraits();

					int traitIndex = 0;
					while (!AccessSuccess)
					{
						if (traitIndex != currentUnauthorizedTraits.Count())
						{
							AccessSuccess = speedSidewaysManager.UpdateAcessibility(authorizedMovement: currentUnauthorizedTraits[traitIndex]);
              traitIndex++;
            }
						else { break; }
					}
				}

				return AccessSuccess;
			}
      private bool UpdateAuthorization_Strength()
			{
				// Same walk for strength: Light before Heavy.
				bool AccessSuccess = false;

				if (!strengthManager.isAllTraitsAuthorized)
				{
					List<Strength> currentUnauthorizedTraits = strengthManager.GetUnauthorizedTraits();

					int traitIndex = 0;
					while (!AccessSuccess)
					{
						if (traitIndex != currentUnauthorizedTraits.Count())
						{
							AccessSuccess = strengthManager.UpdateAcessibility(authorizedMovement: currentUnauthorizedTraits[traitIndex]);
              traitIndex++;
            }
						else { break; }
					}
				}

				return AccessSuccess;
			}
      private bool UpdateAuthorization_Regeneration()
			{
				// Same walk for regeneration: Slow, Moderate, then Fast.
				bool AccessSuccess = false;

				if (!regenerationManager.isAllTraitsAuthorized)
				{
					List<Regeneration> currentUnauthorizedTraits = regenerationManager.GetUnauthorizedTraits();

					int traitIndex = 0;
					while (!AccessSuccess)
					{
						if (traitIndex != currentUnauthorizedTraits.Count())
						{
							AccessSuccess = regenerationManager.UpdateAcessibility(authorizedMovement: currentUnauthorizedTraits[traitIndex]);
              traitIndex++;
            }
						else { break; }
					}
				}

				return AccessSuccess;
			}
      private bool UpdateAuthorization_Explosiveness()
			{
				// Same walk for explosiveness: Small before Big.
				bool AccessSuccess = false;

				if (!explosivenessManager.isAllTraitsAuthorized)
				{
					List<Explosiveness> currentUnauthorizedTraits = explosivenessManager.GetUnauthorizedTraits();

					int traitIndex = 0;
					while (!AccessSuccess)
					{
						if (traitIndex != currentUnauthorizedTraits.Count())
						{
							AccessSuccess = explosivenessManager.UpdateAcessibility(authorizedMovement: currentUnauthorizedTraits[traitIndex]);
              traitIndex++;
            }
						else { break; }
					}
				}

				return AccessSuccess;
			}
      private bool UpdateAuthorization_Weapons()
			{
				// Same walk for weapons: Bullets before Lazers.
				bool AccessSuccess = false;

				if (!weaponManager.isAllTraitsAuthorized)
				{
					List<Weapons> currentUnauthorizedTraits = weaponManager.GetUnauthorizedTraits();

					int traitIndex = 0;
					while (!AccessSuccess)
					{
						if (traitIndex != currentUnauthorizedTraits.Count())
						{
							AccessSuccess = weaponManager.UpdateAcessibility(authorizedMovement: currentUnauthorizedTraits[traitIndex]);
              traitIndex++;
            }
						else { break; }
					}
				}

				return AccessSuccess;
			}
			private bool UpdateAuthorization_Shot()
			{
				// Same walk for shot patterns: Corners before Down_Corners.
				bool AccessSuccess = false;

				if (!shotManager.isAllTraitsAuthorized)
				{
					List<Shot> currentUnauthorizedTraits = shotManager.GetUnauthorizedTraits();

					int traitIndex = 0;
					while (!AccessSuccess)
					{
						if (traitIndex != currentUnauthorizedTraits.Count())
						{
							AccessSuccess = shotManager.UpdateAcessibility(authorizedMovement: currentUnauthorizedTraits[traitIndex]);
              traitIndex++;
            }
						else { break; }
					}
				}

				return AccessSuccess;
			}
			private bool UpdateAuthorization_ShotSpeed()
			{
				// Same walk for shot speed: Moderate before Fast.
				bool AccessSuccess = false;

				if (!shotSpeedManager.isAllTraitsAuthorized)
				{
					List<ShotSpeed> currentUnauthorizedTraits = shotSpeedManager.GetUnauthorizedTraits();

					int traitIndex = 0;
					while (!AccessSuccess)
					{
						if (traitIndex != currentUnauthorizedTraits.Count())
						{
							AccessSuccess = shotSpeedManager.UpdateAcessibility(authorizedMovement: currentUnauthorizedTraits[traitIndex]);
              traitIndex++;
            }
						else { break; }
					}
				}

				return AccessSuccess;
			}

      //GENERATE GROUP TRAITS
      public List<TargetTraits.TargetInitializationData> GenerateTargetGroupTraits(Point playAreaDimentions, Point targetDimentions, GroupShape shape, int size_X, int size_Y)
      {
        // Builds one group in a grid shaped by shape and sized from size_X and size_Y. Speed,
        // movement and side speed are drawn once and shared by the group; size and the remaining
        // traits are drawn per target.
        List<TargetTraits.TargetInitializationData> targetTraitsList = new List<TargetTraits.TargetInitializationData>();
        bool puttingIsSuccessful = false;

        int width = size_X;
        int height = size_Y;
        bool coinFlip = false;

        // Grid size per shape. Rectangle_High puts the larger size on height and Rectangle_Wide on
        // width. Square uses one randomly chosen size for both sides, and the up and down
        // triangles use twice the chosen size as width. Any other shape keeps width size_X and
        // height size_Y. Example: Rectangle_High with 5 and 3 gives 3 wide by 5 high.
        switch (shape)
        {
          case GroupShape.Rectangle_High:
            if (size_Y > size_X)
            {
              width = size_X;
              height = size_Y;
            }
            else
            {
              width = size_Y;
              height = size_X;
            }
            break;
          case GroupShape.Rectangle_Wide:
            if (size_Y < size_X)
            {
              width = size_X;
              height = size_Y;
            }
            else
            {
              width = size_Y;
              height = size_X;
            }
            break;
          case GroupShape.Square:
            // NextDouble is in [0, 1), so each branch is taken about half the time.
            coinFlip = (rand.NextDouble() > 0.5 ? true : false);
            if (coinFlip)
            {
              width = size_Y;
              height = size_Y;
            }
            else
            {
              width = size_X;
              height = size_X;
            }
            break;
          case GroupShape.Triangle_Up:
            coinFlip = (rand.NextDouble() > 0.5 ? true : false);
            if (coinFlip)
            {
              width = (size_Y) * 2;
              height = size_Y;
            }
            else
            {
              width = (size_X) * 2;
              height = size_X;
            }
            break;
          case GroupShape.Triangle_Down:
            coinFlip = (rand.NextDouble() > 0.5 ? true : false);
            if (coinFlip)
            {
              width = (size_Y) * 2;
              height = size_Y;
            }
            else
            {
              width = (size_X) * 2;
              height = size_X;
            }
            break;
        }

        // RowCount.NULL makes GetNumberOfRows return the Quadruple row count for every group
        // target's numberOfRows.
        RowCount groupRowCount = RowCount.NULL;
        Speed groupSpeed = speedManager.GetTrait(rand);
        Movement groupMovement = movementManager.GetTrait(rand);
        SpeedSideways groupSideSpeed = SpeedSideways.None;
        // Straight-down groups keep SpeedSideways.None and skip this draw, so the Random is not
        // advanced for it.
        if (groupMovement != Movement.Down) { groupSideSpeed = speedSidewaysManager.GetTrait(rand); }
        Size groupSize = Size.Small;
        // Height is the first dimension and width the second. A cell is filled only if it holds 0,
        // so the shape masks below block cells by writing 1 before any target is placed.
        int[,] TargetArray = PrimaryClasses.TargetArray.CreateEmptyTargetArray(height, width);

        //shape target array accordingly
        switch (shape)
        {
          // Triangle_Left leaves open only cells below the diagonal, where row e is greater than
          // column i. Example for 3×3: the open cells are (1,0), (2,0) and (2,1).
          case GroupShape.Triangle_Left:
            for (int i = 0; i < TargetArray.GetLength(1); i++)   //width
            {
              for (int e = 0; e < TargetArray.GetLength(0); e++) //height
              {
                if (e - i <= 0) { TargetArray[e, i] = 1; }
              }
            }
            break;
          // Triangle_Right blocks cells where e + i exceeds the row count. Example: with 3 rows
          // and 3 columns only (2,2) is blocked.
          case GroupShape.Triangle_Right:
            for (int i = 0; i < TargetArray.GetLength(1); i++)   //width
            {
              for (int e = 0; e < TargetArray.GetLength(0); e++) //height
              {
                if (e + i > TargetArray.GetLength(0)) { TargetArray[e, i] = 1; }
              }
            }
            break;
          // Triangle_Up keeps a cell open only when e + i ≤ rows and e ≥ i. Example with 2 rows
          // and width 4: the open cells are (0,0), (1,0) and (1,1).
          case GroupShape.Triangle_Up:
            for (int i = 0; i < TargetArray.GetLength(1); i++)   //width
            {
              for (int e = 0; e < TargetArray.GetLength(0); e++) //height
              {
                if (e + i > TargetArray.GetLength(0) || e - i < 0) { TargetArray[e, i] = 1; }
              }
            }
            break;
          // Triangle_Down applies the same test with d = width − i, counting columns from the
          // right edge: a cell is open only when e + d ≤ rows and e ≥ d. Example with 2 rows and
          // width 4: only (1,3) stays open.
          case GroupShape.Triangle_Down:
            for (int i = 0; i < TargetArray.GetLength(1); i++)   //width
            {
              for (int e = 0; e < TargetArray.GetLength(0); e++) //height
              {
                if (e + (TargetArray.GetLength(1) - i) > TargetArray.GetLength(0) || e - (TargetArray.GetLength(1) - i) < 0) { TargetArray[e, i] = 1; }
              }
            }
            break;
        }

        // Columns form the outer loop and rows the inner one, so each column is filled top to
        // bottom before moving right.
        for (int i = 0; i < TargetArray.GetLength(1); i++) //WIDTH  //STARTS ON THE LEFT AND DELIVERS SIZE FIRST TO THEN MAKE SIDE SPEED RELEVANT
        {
          for (int e = 0; e < TargetArray.GetLength(0); e++) //HEIGHT
          {

            //GROUP  NULLIFIER BASED ON LEVEL
            {
            // The skip chance grows with level as level / 50, capped at 0.3. Level 10 leaves about
            // 20 % of cells empty, and level 15 and above about 30 %. The roll happens even for
            // cells that are already blocked, so it consumes a random draw either way.
            float percent = Game1.stat.level / 50f;
            percent = (percent > 0.3f ? 0.3f : percent);
              // The empty branch means a successful roll simply leaves this cell without a target.
              if (rand.NextDouble() < percent) { }
              else
              { 
                if (TargetArray[e, i] == 0)
                {
                  puttingIsSuccessful = false;
                  // Unlike wave generation there is no fallback to a smaller size: if the drawn
                  // size does not fit, no target is made at this cell.
                  groupSize = sizeManager.GetTrait(rand);
                  switch (groupSize)
                  {
                    case Size.Small:
                      if (PrimaryClasses.TargetArray.CanPutSmallTarget(TargetArray, e, i))
                      {
                        TargetArray = PrimaryClasses.TargetArray.SetSmallToArray(TargetArray, e, i);
                        puttingIsSuccessful = true;
                      }
                      break;
                    case Size.Big:
                      if (PrimaryClasses.TargetArray.CanPutBigTarget(TargetArray, e, i))
                      {
                        TargetArray = PrimaryClasses.TargetArray.SetBigToArray(TargetArray, e, i);
                        puttingIsSuccessful = true;
                      }
                      break;
                    case Size.Huge:
                      if (PrimaryClasses.TargetArray.CanPutHugeTarget(TargetArray, e, i))
                      {
                        TargetArray = PrimaryClasses.TargetArray.SetHugeToArray(TargetArray, e, i);
                        puttingIsSuccessful = true;
                      }
                      break;
                  }

                  if (puttingIsSuccessful)
                {
                    // The placed size and cell (e, i) go into the ID. GetTargetData turns it into
                    // stats immediately, and the ID is also added to collectedTargetIDGameList.
                    TargetTraits.TargetTraitIDs newTargetID = GenerateTargetTraits(groupRowCount, groupSize, groupMovement, groupSpeed, groupSideSpeed, e, i);
                    targetTraitsList.Add(TargetTraits.TargetTraitIDStats.GetTargetData(newTargetID, playAreaDimentions, targetDimentions));
                    collectedTargetIDGameList.Add(newTargetID);
                }
                }
              }
            }


          }
				}

        // Targets are returned in placement order, column by column.
        return targetTraitsList;
      }

      //GENERATE WAVE TRAITS
      public List<TargetTraits.TargetInitializationData> GenerateTargetWaveTraits(Point playAreaDimentions, Point targetDimentions)
      {
        // Builds one full wave. Row count, speed, movement and side speed are drawn once for the
        // wave, the grid is Game1.NUNBER_OF_TARGETS_PER_ROW wide, and each free cell gets its own
        // size and other traits.
        List<TargetTraits.TargetInitializationData> targetTraitsList = new List<TargetTraits.TargetInitializationData>();
        bool puttingIsSuccessful = false;

        //---------

        RowCount rowCount = rowCountManager.GetTrait(rand);
        Speed speed = speedManager.GetTrait(rand);                                        //Speed 
        Movement movement = movementManager.GetTrait(rand);                   //Movement
        SpeedSideways sideSpeed = SpeedSideways.None;
        if (movement != Movement.Down) { sideSpeed = speedSidewaysManager.GetTrait(rand); }
        Size size = Size.Small;

        //---------
        int numberOfRows = TargetTraits.TargetTraitIDStats.GetNumberOfRows(rowCount);
        // Grid height is the table row count for the drawn RowCount, already buffered by challenge
        // and variant.
        int[,] TargetArray = PrimaryClasses.TargetArray.CreateEmptyTargetArray(numberOfRows, Game1.NUNBER_OF_TARGETS_PER_ROW);

        for (int i = 0; i < TargetArray.GetLength(1); i++)   //width
        {
          for (int e = 0; e < TargetArray.GetLength(0); e++) //height
          {
            //GROUP  NULLIFIER BASED ON LEVEL
            if (Game1.gameVariant == Game1.GameVariant.Classic)
            {
              // Classic only: the skip chance is level / 30, capped at 0.75. Example: level 9
              // gives 0.3, and from level 23 the cap applies. A skipped cell gets no target.
              float percent = Game1.stat.level / 30f;
              percent = (percent > 0.75 ? 0.75f : percent);
              if (rand.NextDouble() < percent) { continue; }
            }

            // Cells already covered by an earlier placement are not 0 and are passed over.
            if (TargetArray[e, i] == 0)
            {
              puttingIsSuccessful = false;
              // Size is drawn per cell. A size that does not fit steps down Huge to Big to Small,
              // and size is updated to match what was actually placed, so the stats agree with the
              // grid.
              size = sizeManager.GetTrait(rand);
              switch (size)
              {
                case Size.Small:
                  if (PrimaryClasses.TargetArray.CanPutSmallTarget(TargetArray, e, i))
                  {
                    TargetArray = PrimaryClasses.TargetArray.SetSmallToArray(TargetArray, e, i);
                    puttingIsSuccessful = true;
                  }
                  break;
                case Size.Big:
                  if (PrimaryClasses.TargetArray.CanPutBigTarget(TargetArray, e, i))
                  {
                    TargetArray = PrimaryClasses.TargetArray.SetBigToArray(TargetArray, e, i);
                    puttingIsSuccessful = true;
                  }
                  else if (PrimaryClasses.TargetArray.CanPutSmallTarget(TargetArray, e, i))
                  {
                    TargetArray = PrimaryClasses.TargetArray.SetSmallToArray(TargetArray, e, i);
                    puttingIsSuccessful = true;
                    size = Size.Small;
                  }
                  break;
                case Size.Huge:
                  if (PrimaryClasses.TargetArray.CanPutHugeTarget(TargetArray, e, i))
                  {
                    TargetArray = PrimaryClasses.TargetArray.SetHugeToArray(TargetArray, e, i);
                    puttingIsSuccessful = true;
                  }
                  else if (PrimaryClasses.TargetArray.CanPutBigTarget(TargetArray, e, i))
                  {
                    TargetArray = PrimaryClasses.TargetArray.SetBigToArray(TargetArray, e, i);
                    puttingIsSuccessful = true;
                    size = Size.Big;
                  }
                  else if (PrimaryClasses.TargetArray.CanPutSmallTarget(TargetArray, e, i))
                  {
                    TargetArray = PrimaryClasses.TargetArray.SetSmallToArray(TargetArray, e, i);
                    puttingIsSuccessful = true;
                    size = Size.Small;
                  }
                  break;
              }

              if (puttingIsSuccessful)
              {
                // Every ID stores the wave's shared RowCount, so each target's numberOfRows equals
                // the grid height.
                TargetTraits.TargetTraitIDs newTargetID = GenerateTargetTraits(rowCount, size, movement, speed, sideSpeed, e, i);
                targetTraitsList.Add(TargetTraits.TargetTraitIDStats.GetTargetData(newTargetID, playAreaDimentions, targetDimentions));
                collectedTargetIDGameList.Add(newTargetID);
              }
            }
          }
        }

        return targetTraitsList;
      }

      /// <summary>
      /// Word wave: one row with one cell per character of word.message, and every target Small.
      /// Each ID records RowCount.Quadruple, so numberOfRows in the stats is the Quadruple table
      /// value rather than the single grid row. Movement, speed and side speed are drawn once, and
      /// there is no skip roll.
      /// </summary>
      public List<TargetTraits.TargetInitializationData> GenerateTargetWaveTraits(Point playAreaDimentions, Point targetDimentions, Words word)
      {
        List<TargetTraits.TargetInitializationData> targetTraitsList = new List<TargetTraits.TargetInitializationData>();
        bool puttingIsSuccessful = false;

        //---------

        RowCount rowCount = RowCount.Quadruple;
        Speed speed = speedManager.GetTrait(rand);                                        //Speed 
        Movement movement = movementManager.GetTrait(rand);                   //Movement                                                                    
        SpeedSideways sideSpeed = SpeedSideways.None;
        if (movement != Movement.Down) { sideSpeed = speedSidewaysManager.GetTrait(rand); }
        Size size = Size.Small;

        //---------
        int numberOfRows = 1;
        // Width equals the message length, so each character position gets one cell.
        int[,] TargetArray = PrimaryClasses.TargetArray.CreateEmptyTargetArray(numberOfRows, word.message.Length);

        for (int i = 0; i < TargetArray.GetLength(1); i++)   //width
        {
          for (int e = 0; e < TargetArray.GetLength(0); e++) //height
          {

            if (TargetArray[e, i] == 0)
            {
              puttingIsSuccessful = false;
              // Size is fixed to Small, so only the Small branch of the switch below runs.
              size = Size.Small;

              switch (size)
              {
                case Size.Small:
                  if (PrimaryClasses.TargetArray.CanPutSmallTarget(TargetArray, e, i))
                  {
                    TargetArray = PrimaryClasses.TargetArray.SetSmallToArray(TargetArray, e, i);
                    puttingIsSuccessful = true;
                  }
                  break;
                case Size.Big:
                  if (PrimaryClasses.TargetArray.CanPutBigTarget(TargetArray, e, i))
                  {
                    TargetArray = PrimaryClasses.TargetArray.SetBigToArray(TargetArray, e, i);
                    puttingIsSuccessful = true;
                  }
                  break;
                case Size.Huge:
                  if (PrimaryClasses.TargetArray.CanPutHugeTarget(TargetArray, e, i))
                  {
                    TargetArray = PrimaryClasses.TargetArray.SetHugeToArray(TargetArray, e, i);
                    puttingIsSuccessful = true;
                  }
                  break;
              }
              if (puttingIsSuccessful)
              {
                TargetTraits.TargetTraitIDs newTargetID = GenerateTargetTraits(rowCount, size, movement, speed, sideSpeed, e, i);
                targetTraitsList.Add(TargetTraits.TargetTraitIDStats.GetTargetData(newTargetID, playAreaDimentions, targetDimentions));
                collectedTargetIDGameList.Add(newTargetID);
              }
            }
          }
        }

        return targetTraitsList;
      }

      //INSIDE GENERATOR CALLS
			private TargetTraits.TargetTraitIDs GenerateTargetTraits(RowCount numberOfRows, Size size, Movement movement, Speed speed, SpeedSideways sideSpeed, int collumIndex, int rowIndex)
			{
				// Draws the six per-target traits in argument order: strength, regeneration,
				// explosiveness, weapon, shot, shot speed. Each uses one roll of the shared
				// Random. stackPosition takes collumIndex as X and rowIndex as Y; the generators
				// pass row e and column i in that order.
				return new TargetTraits.TargetTraitIDs(
					  movement: movement,
					  size: size,
					  sideSpeed: sideSpeed,
					  rowCount: numberOfRows,
					  speed: speed,
					  strength: strengthManager.GetTrait(rand),
					  regeneration: regenerationManager.GetTrait(rand),
					  explosiveness: explosivenessManager.GetTrait(rand),
					  weapon: weaponManager.GetTrait(rand),
					  shot: shotManager.GetTrait(rand),
					  shotSpeed: shotSpeedManager.GetTrait(rand),
					  stackPosition: new Point(collumIndex, rowIndex)
				);
			}

			//CHANGE MANAGER FREQUENCIES
			public void UpdateTraitManagerFrequencies()
      {
				// Moves a random share of weight off each picker's base value. A picker with only
				// its base unlocked, or already maxed, ignores the call.
				movementManager.UpdateFrequencies(getChange(movementChange));
        sizeManager.UpdateFrequencies(getChange(sizeChange));
        speedSidewaysManager.UpdateFrequencies(getChange(speedSidewaysChange));
        rowCountManager.UpdateFrequencies(getChange(rowCountChange));
        speedManager.UpdateFrequencies(getChange(speedChange));
        strengthManager.UpdateFrequencies(getChange(strengthChange));
        regenerationManager.UpdateFrequencies(getChange(regenerationChange));
        explosivenessManager.UpdateFrequencies(getChange(explsivenessChange));
        weaponManager.UpdateFrequencies(getChange(weaponChange));
        shotManager.UpdateFrequencies(getChange(shotChange));
        shotSpeedManager.UpdateFrequencies(getChange(shotSpeedChange));
			}
			float getChange(float change)
			{
				// rand.Next(0, 150) returns 0 to 149, so the factor runs from 0 to 1.49. Example:
				// weaponChange 0.9 gives at most 1.341 per call, and sometimes 0.
				return change * rand.Next(0, 150) / 100f;
			}
		}


    //============================================================================
    // T R A I T    M A N A G E R S
    public struct MovementStruct
    {
			//PROPERTIES

			private bool isPossible_Down_Left;
			/// <summary>
			/// The side directions become drawable only after UpdateAcessibility unlocks them; Down
			/// is always available.
			/// </summary>
			private bool isPossible_Down_Right;
			private const bool isPossible_Down = true;

			/// <summary>
			/// Weights are clamped to a total near 100, and Down starts with all 100.
			/// </summary>
			private float frequency_Down;
			private float frequency_Down_Left;
			private float frequency_Down_Right;

      //WRITE
      public void WriteFrequencies(StreamWriter objWriter)
      {
        // Writes a header, then each weight with its label, in the same order GetTrait rolls them.
        FileClass.WriteData(objWriter, "Movement Frequency");
        FileClass.WriteData(objWriter, "Down:  ", frequency_Down);
        FileClass.WriteData(objWriter, "Left:  ", frequency_Down_Left);
        FileClass.WriteData(objWriter, "Right: ", frequency_Down_Right);
      }

      //METHODS
			public Movement GetTrait(Random rand)
			{
				// Weighted draw: a roll in [0, 100) is checked against consecutive bands, Down
				// first, then each unlocked side in turn. Example: with Down 70, Left 15 and Right
				// 15, a roll of 80 falls in Left's band [70, 85). A roll past every band, possible
				// when the weights sum to just under 100, returns Down.
				float lowRange = 0;
				float currentTraitFrequency = (float)(100 * rand.NextDouble());

				//this will simply check if the traits are possible and choose a trait by frequency
				//if non corresponds, return base trait

				//returns a certain movement trait if the 
				//next random number falls between that movements frequency range

				if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Down)) { return Movement.Down; }
				else
				{
					lowRange += frequency_Down;

					if (isPossible_Down_Left)
					{
						if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Down_Left)) { return Movement.Down_Left; }
						else { lowRange += frequency_Down_Left; }
					}

					if (isPossible_Down_Right)
					{
						if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Down_Right)) { return Movement.Down_Right; }
						else { lowRange += frequency_Down_Right; }
					}

					return Movement.Down;
				}
			}

      //UPDATE FREQUENCIES
			public void UpdateFrequencies(float change)
			{
				// Moves change points from Down to the unlocked sides. If Down holds less than
				// change, only what is left moves, Down drops to 0, and isFrequencyMaxed stops all
				// further shifts until Reset, even if another side unlocks later. Example: Down
				// 100 with both sides open and change 2 gives Down 98, Left 1, Right 1.
				if (!isFrequencyMaxed)
				{
          if (!isOnlyBaseTraitAuthorized)
          {
            //check if base trait is less than change
            if (frequency_Down >= change) { frequency_Down -= change; }
            else
            {
              //find out how much change can be added
              change = frequency_Down;
              frequency_Down = 0;

              isFrequencyMaxed = true;
            }

            UpdateVariableAcessTraitFrequencies(change);

            if (!UpdateFrequencyClamping())
            {
              //recursive algorythm will recursively add the difference and fix the frequency but will add uneccesary 
              //loops and most importantly might cause non freqency descent execution
            }
          }
				}
			}

			/// <summary>
			/// Splits the moved weight evenly when both sides are open, and gives it all to the
			/// open side otherwise. With neither open nothing is added; UpdateFrequencies already
			/// avoids that case through isOnlyBaseTraitAuthorized.
			/// </summary>
			private void UpdateVariableAcessTraitFrequencies(float change)
			{
				//Down is assumed possible by default

				if (isPossible_Down_Left)
				{
					if (isPossible_Down_Right)
					{
						change /= 2;
						frequency_Down_Left += change;
						frequency_Down_Right += change;
					}
					else
					{
						frequency_Down_Left += change;
					}
				}
				else
				{
					if (isPossible_Down_Right)
					{
						frequency_Down_Right += change;
					}
					else
					{
						//since base is possible by default
					}
				}
			}
			bool UpdateFrequencyClamping()  //not a recurrency function, just a check for clamping to 100 and clamping
			{
				bool addIsClamped = false;
				// Rounds the total to the nearest whole number and rescales every weight when it
				// is not 100, pulling float drift back to 100.
				float frequencies = frequency_Down + frequency_Down_Left + frequency_Down_Right;

				//add will be non equal to 100
				if (!((int)(frequencies + 0.5f) == 100))
				{
					ClampFrequencies(frequencies);
          if ((int)(frequencies + 0.5f) == 100)
          {        
            addIsClamped = true;
          }
				}
        else
        {
          addIsClamped = true;
        }
				return addIsClamped;
			}

			private void ClampFrequencies(float totalFreq)
			{
				frequency_Down = TargetTraits.GetClampFreq(frequency_Down, totalFreq);
				frequency_Down_Left = TargetTraits.GetClampFreq(frequency_Down_Left, totalFreq);
				frequency_Down_Right = TargetTraits.GetClampFreq(frequency_Down_Right, totalFreq);
			}

      //UPDATE ACCESIBILITIES
			public bool UpdateAcessibility(Movement authorizedMovement)
			{
				// Unlocks Down_Left or Down_Right and returns true only on that value's first
				// unlock; Down or any other value returns false. Unlocking moves no weight: a
				// newly opened side starts at 0 and grows only through later UpdateFrequencies
				// calls.
				bool AccessSuccess = false;

				if (!isAllTraitsAuthorized)
				{
					switch (authorizedMovement)
					{
						case Movement.Down_Left:
							AccessSuccess = TargetTraits.UpdateAccessSuccess(isPossible_Down_Left);
							isPossible_Down_Left = true;
							break;
						case Movement.Down_Right:
							AccessSuccess = TargetTraits.UpdateAccessSuccess(isPossible_Down_Right);
							isPossible_Down_Right = true;
							break;
					}

					// Any unlocked side lets UpdateFrequencies begin shifting weight.
					if (isPossible_Down_Left || isPossible_Down_Right) { isOnlyBaseTraitAuthorized = false; }   
				}

				return AccessSuccess;
			}

			public List<Movement> GetUnauthorizedTraits()
			{
				// Locked values in the fixed order Left, then Right. The list is empty once both
				// are unlocked or the picker is flagged fully authorized.
				List<Movement> Unauthorized_Traits = new List<Movement>();

				if (!isAllTraitsAuthorized)
				{
					if (!isPossible_Down_Left) { Unauthorized_Traits.Add(Movement.Down_Left); }
					if (!isPossible_Down_Right) { Unauthorized_Traits.Add(Movement.Down_Right); }
				}

				return Unauthorized_Traits;
			}

			//to sync the manager with the rest of the program
			public bool isAllTraitsAuthorized;
			/// <summary>
			/// Set once the base weight is used up; after that, UpdateFrequencies leaves every
			/// weight alone until Reset.
			/// </summary>
			public bool isFrequencyMaxed;
			/// <summary>
			/// True until a non-base value is unlocked; while true, UpdateFrequencies does nothing.
			/// </summary>
			private bool isOnlyBaseTraitAuthorized;

      //RESET
			public void Reset()
			{
        // Returns to the constructor state: Down at weight 100, both sides locked, all flags
        // cleared.
        ResetAcessibility();
        ResetFrequency();
        ResetLimitsAndFlags();
      }
      private void ResetAcessibility()
      {
        isPossible_Down_Left = false;
        isPossible_Down_Right = false;
			}
      private void ResetFrequency()
      {
        //only base is initially assigned = 100
        frequency_Down = 100;
        frequency_Down_Left = 0;
        frequency_Down_Right = 0;
			}
      private void ResetLimitsAndFlags()
      {
        isAllTraitsAuthorized = false;
        isOnlyBaseTraitAuthorized = true;
        isFrequencyMaxed = false;
      }

      //CONSTRUCTOR
      public MovementStruct(bool IsNew)
      {
        // Produces the same state as Reset.
        isPossible_Down_Left = false;
        isPossible_Down_Right = false;
        frequency_Down = 100;
        frequency_Down_Left = 0;
        frequency_Down_Right = 0;
        isAllTraitsAuthorized = false;
        isOnlyBaseTraitAuthorized = true;

        isFrequencyMaxed = false;
      }

    }
    /// <summary>
    /// Weighted picker for target size: Small is the base, and Big and Huge unlock over time. Its
    /// flags and weights are public fields, unlike most pickers.
    /// </summary>
    public struct SizeStruct
    {
			//PROPERTIES

			public bool isPossible_Big;
			/// <summary>
			/// Big and Huge unlock independently; Small is always available.
			/// </summary>
			public bool isPossible_Huge;
			public const bool isPossible_Small = true;

			public float frequency_Small;
			public float frequency_Big;
			public float frequency_Huge;

      //WRITE FREQUENCIES
      public void WriteFrequencies(StreamWriter objWriter)
      {
        FileClass.WriteData(objWriter, "Size Frequency");
        FileClass.WriteData(objWriter, "Small: ", frequency_Small);
        FileClass.WriteData(objWriter, "Big: ", frequency_Big);
        FileClass.WriteData(objWriter, "Huge: ", frequency_Huge);
      }

      //METHODS
			public Size GetTrait(Random rand)
			{
				float lowRange = 0;
				float currentTraitFrequency = (float)(100 * rand.NextDouble());

				// Bands run Small, Big, Huge. Example: with Small 50, Big 30 and Huge 20, a roll
				// of 85 falls in Huge's band [80, 100).
				if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Small)) { return Size.Small; }
				else
				{
					lowRange += frequency_Small;

					if (isPossible_Big)
					{
						if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Big)) { return Size.Big; }
						else { lowRange += frequency_Big; }
					}

					if (isPossible_Huge)
					{
						if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Huge)) { return Size.Huge; }
						else { lowRange += frequency_Huge; }
					}

					return Size.Small;
				}
			}

      //UPDATE FREQUENCIES
			public void UpdateFrequencies(float change)
			{
				// Takes weight from Small. Once Small holds less than change, the remainder moves
				// and the picker stops shifting weight.
				if (!isFrequencyMaxed)
				{
          if (!isOnlyBaseTraitAuthorized)
          {
  					//check if base trait is less than change
				  	if (frequency_Small >= change) { frequency_Small -= change; }
				  	else
				  	{
				  		change = frequency_Small;  //find out how much change can be added
				  		frequency_Small = 0;

				  		isFrequencyMaxed = true;
				  	}

				    UpdateVariableAcessTraitFrequencies(change);


				  	if (!UpdateFrequencyClamping())
				  	{
				  		//recursive algorythm will recursively add the difference and fix the frequency but will add uneccesary 
				  		//loops and most importantly might cause non freqency descent execution
				  	}
				  }
        }
			}
			/// <summary>
			/// With both open, the moved weight splits 3:2 between Big and Huge. Example: change 5
			/// gives Big +3 and Huge +2.
			/// </summary>
			private void UpdateVariableAcessTraitFrequencies(float change)
			{
				if (isPossible_Big)
				{
					if (isPossible_Huge)
					{
						change /= 5;
						frequency_Big += change * 3;
						frequency_Huge += change * 2;
					}
					else
					{
						frequency_Big += change;
					}
				}
				else
				{
					if (isPossible_Huge)
					{
						frequency_Huge += change;
					}
					else
					{
						//since base is possible by default
					}
				}
			}
			bool UpdateFrequencyClamping()  //not a recurrency function, just a check for clamping to 100 and clamping
			{
				bool addIsClamped = false;
				// The rounding check leaves a total of 99.6 alone, since it rounds to 100, but
				// rescales 99.4.
				float frequencies = frequency_Small + frequency_Big + frequency_Huge;

				//add will be non equal to 100
				if (!((int)(frequencies + 0.5f) == 100))
				{
					ClampFrequencies(frequencies);
          if ((int)(frequencies + 0.5f) == 100)
          {        
            addIsClamped = true;
          }
				}
        else
        {
          addIsClamped = true;
        }
				return addIsClamped;
			}
			private void ClampFrequencies(float totalFreq)
			{
				frequency_Small = TargetTraits.GetClampFreq(frequency_Small, totalFreq);
				frequency_Big = TargetTraits.GetClampFreq(frequency_Big, totalFreq);
				frequency_Huge = TargetTraits.GetClampFreq(frequency_Huge, totalFreq);
			}

      //UPDATE ACCESIBILITIES
			public bool UpdateAcessibility(Size authorizedMovement)
			{
				// Only Big and Huge have cases; passing Small returns false and changes nothing.
				bool AccessSuccess = false;

				if (!isAllTraitsAuthorized)
				{
					switch (authorizedMovement)
					{
						case Size.Big:
							AccessSuccess = TargetTraits.UpdateAccessSuccess(isPossible_Big);
							isPossible_Big = true;
							break;
						case Size.Huge:
							AccessSuccess = TargetTraits.UpdateAccessSuccess(isPossible_Huge);
							isPossible_Huge = true;
							break;
					}

					if (isPossible_Big || isPossible_Huge) { isOnlyBaseTraitAuthorized = false; }
				}

				return AccessSuccess;
			}
			public List<Size> GetUnauthorizedTraits()
			{
				// Lists Big before Huge, which sets the unlock order used by
				// UpdateAuthorization_Size.
				List<Size> Unauthorized_Traits = new List<Size>();

				if (!isAllTraitsAuthorized)
				{
					if (!isPossible_Big) { Unauthorized_Traits.Add(Size.Big); }
					if (!isPossible_Huge) { Unauthorized_Traits.Add(Size.Huge); }
				}

				return Unauthorized_Traits;
			}

			//to sync the manager with the rest of the program
			public bool isAllTraitsAuthorized;
			public bool isFrequencyMaxed;
			public bool isOnlyBaseTraitAuthorized;

      //RESET
			public void Reset()
			{
        // Restores the constructor state, so sizes start Small-only again.
        ResetAcessibility();
        ResetFrequency();
        ResetLimitsAndFlags();
      }
      private void ResetAcessibility()
      {
        isPossible_Big = false;
        isPossible_Huge = false;
      }

      private void ResetFrequency()
      {
        //only base is initially assigned = 100
        frequency_Small = 100;
        frequency_Big = 0;
        frequency_Huge = 0;
      }
      private void ResetLimitsAndFlags()
      {
        isOnlyBaseTraitAuthorized = true;
        isAllTraitsAuthorized = false;
        isFrequencyMaxed = false;
      }
      
      
      //CONSTRUCTOR
      public SizeStruct(bool IsNew)      
      {      
				// Only Small can be drawn until UpdateAcessibility opens another size.
				isPossible_Big = false;       
				isPossible_Huge = false;       
				frequency_Small = 100;       
				frequency_Big = 0;       
				frequency_Huge = 0;    
				
				isOnlyBaseTraitAuthorized = true;              
				isAllTraitsAuthorized = false;              
				isFrequencyMaxed = false;     
			}        
		}         
		
		/// <summary>
		/// Weighted picker for a wave's row count: Single is the base, and Double, Triple and
		/// Quadruple unlock one by one. GenerateTargetWaveTraits draws from it once per wave.
		/// </summary>
		public struct RowCountStruct     
		{
			//PROPERTIES  
			
			private bool isPossible_Double;    
			private bool isPossible_Triple;        
			private bool isPossible_Quadruple;   
			private const bool isPossible_Single = true; 
			
			/// <summary>
			/// Weights for the four row counts; Single starts with all 100.
			/// </summary>
			private float frequency_Single;    
			private float frequency_Double;
			private float frequency_Triple; 
			private float frequency_Quadruple;
			
			//WRITE  
			public void WriteFrequencies(StreamWriter objWriter)
			{
				FileClass.WriteData(objWriter, "Row Frequency");
				FileClass.WriteData(objWriter, "Single:", frequency_Single);
				FileClass.WriteData(objWriter, "Double:", frequency_Double);
				FileClass.WriteData(objWriter, "Triple:", frequency_Triple);
				FileClass.WriteData(objWriter, "Quadruple:", frequency_Quadruple);
			}
			
			//METHODS
			public RowCount GetTrait(Random rand)
			{
				float lowRange = 0;
				float currentTraitFrequency = (float)(100 * rand.NextDouble());
				
				// Bands run Single, Double, Triple, Quadruple. A locked value is skipped without
				// taking up any of the range.
				if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Single)) { return RowCount.Single; }
				else
				{   
					lowRange += frequency_Single;  
					
					if (isPossible_Double)
					{
						if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Double)) { return RowCount.Double; }
						else { lowRange += frequency_Double; }  
					}
					
					if (isPossible_Triple)
					{
						if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Triple)) { return RowCount.Triple; }
						else { lowRange += frequency_Triple; }  
					}
					
					if (isPossible_Quadruple)
					{
						if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Quadruple)) { return RowCount.Quadruple; }
						else { lowRange += frequency_Quadruple; } 
					}
					
					return RowCount.Single;
				}  
			}  
			
			//UPDATE FREQUENCIES
			public void UpdateFrequencies(float change)  
			{
				// Weight flows from Single to the unlocked higher counts. Example: change 6 with
				// all three unlocked takes 6 from Single and gives 3, 2 and 1 to Double, Triple
				// and Quadruple.
				if (!isFrequencyMaxed) 
				{  
          if (!isOnlyBaseTraitAuthorized)
          {
					//check if base trait is less than change 
					if (frequency_Single >= change) { frequency_Single -= change; } 
					else 
					{     
						change = frequency_Single;  //find out how much change can be added 
						frequency_Single = 0;       
						
						isFrequencyMaxed = true;   
					}   
					
					UpdateVariableAcessTraitFrequencies(change);
					
					if (!UpdateFrequencyClamping()) 
					{
						//recursive algorythm will recursively add the difference and fix the frequency but will add uneccesary 
						//loops and most importantly might cause non freqency descent execution
					}
				}  
        }
			}

			/// <summary>
			/// Splits in falling ratios so lower counts gain more: 3:2:1 when all three are open,
			/// 2:1 for any two, and all of it for one.
			/// </summary>
			private void UpdateVariableAcessTraitFrequencies(float change)
			{
				//╠╗ Double Accesss  
				if (isPossible_Double) 
				{     
					//    ╠╗ Triple Accesss
					if (isPossible_Triple)
					{   
						// ╠╗ Quadruple Accesss
						if (isPossible_Quadruple)
						{       
							change /= 6;      
							frequency_Double += change * 3;   
							frequency_Triple += change * 2;   
							frequency_Quadruple += change;     
						}           
						// ╠╗ Quadruple Inacesss   
						else  
						{ 
							change /= 3;   
							frequency_Double += change * 2;  
							frequency_Triple += change;
						}
					}
					//╠╗ Triple Inacesss 
					else 
					{
						// ╠╗ Quadruple Accesss   
						if (isPossible_Quadruple)
						{       
							change /= 3;     
							frequency_Double += change * 2;   
							frequency_Quadruple += change;
						} 
						//╠╗ Quadruple Inacesss 
						else
						{    
							frequency_Double += change;
						}
					}
				}//╠╗ Double Inaccesss 
				else     
				{
					//╠╗ Triple Accesss
					if (isPossible_Triple)
					{
						if (isPossible_Quadruple)
						{       
							change /= 3;        
							frequency_Triple += change * 2;     
							frequency_Quadruple += change;
						}        
						else 
						{ 
							frequency_Triple += change;
						}
					}  
					//╠╗ Triple Inacesss 
					else 
					{      
						//╠╗ Quadruple Accesss    
						if (isPossible_Quadruple)
						{     
							frequency_Quadruple += change;  
						}         
						//╠╗ Quadruple Inacesss   
						else             
						{      
							//since base is possible by default  
						}       
					}       
				}
			}
			
			bool UpdateFrequencyClamping()  //not a recurrency function, just a check for clamping to 100 and clamping
			{
				bool addIsClamped = false;
				// A four-way total such as 100.3 rounds to 100 and is left as it is.
				float frequencies = frequency_Single + frequency_Double + frequency_Triple + frequency_Quadruple;

				//add will be non equal to 100
				if (!((int)(frequencies + 0.5f) == 100)) 
				{
					ClampFrequencies(frequencies);
          if ((int)(frequencies + 0.5f) == 100)
          {        
            addIsClamped = true;
          }
				}
        else
        {
          addIsClamped = true;
        }
				return addIsClamped;
			}
			
			private void ClampFrequencies(float totalFreq)
			{
				frequency_Single = TargetTraits.GetClampFreq(frequency_Single, totalFreq);
				frequency_Double = TargetTraits.GetClampFreq(frequency_Double, totalFreq);
				frequency_Triple = TargetTraits.GetClampFreq(frequency_Triple, totalFreq);
				frequency_Quadruple = TargetTraits.GetClampFreq(frequency_Quadruple, totalFreq);
			}
			
			//UPDATE ACCESIBILITIES  
			public bool UpdateAcessibility(RowCount authorizedMovement)
			{
				// Returns true only the first time each of Double, Triple or Quadruple is
				// unlocked. A newly opened count starts at weight 0.
				bool AccessSuccess = false;
				
				if (!isAllTraitsAuthorized)
				{
					switch (authorizedMovement)
					{
						case RowCount.Double:
							AccessSuccess = TargetTraits.UpdateAccessSuccess(isPossible_Double);
							isPossible_Double = true;
							break;
						case RowCount.Triple:
							AccessSuccess = TargetTraits.UpdateAccessSuccess(isPossible_Triple);
							isPossible_Triple = true;
							break;
						case RowCount.Quadruple:
							AccessSuccess = TargetTraits.UpdateAccessSuccess(isPossible_Quadruple);
							isPossible_Quadruple = true;
							break;
					}
					
					if (isPossible_Double || isPossible_Triple || isPossible_Quadruple) { isOnlyBaseTraitAuthorized = false; }  
				}
				
				return AccessSuccess;
			}
			
			public List<RowCount> GetUnauthorizedTraits()
			{
				// Order Double, Triple, Quadruple, so row counts unlock from smallest to largest.
				List<RowCount> Unauthorized_Traits = new List<RowCount>();
				
				if (!isAllTraitsAuthorized)
				{
					if (!isPossible_Double) { Unauthorized_Traits.Add(RowCount.Double); }
					if (!isPossible_Triple) { Unauthorized_Traits.Add(RowCount.Triple); }
					if (!isPossible_Quadruple) { Unauthorized_Traits.Add(RowCount.Quadruple); }
				}
				
				return Unauthorized_Traits;
			}
			
			//to sync the manager with the rest of the program
			public bool isAllTraitsAuthorized;
			public bool isFrequencyMaxed;
			private bool isOnlyBaseTraitAuthorized;
			
			//RESET
			public void Reset()
			{
				ResetAcessibility();
				ResetFrequency();
				ResetLimitsAndFlags();
			}
			private void ResetAcessibility()
			{
				isPossible_Double = false;
				isPossible_Triple = false;
				isPossible_Quadruple = false;
			}
			private void ResetFrequency()
			{
				//only base is initially assigned = 100
				frequency_Single = 100;
				frequency_Double = 0;
				frequency_Triple = 0;
				frequency_Quadruple = 0;
			}
			private void ResetLimitsAndFlags()
			{
				isAllTraitsAuthorized = false;
				isOnlyBaseTraitAuthorized = true;
				isFrequencyMaxed = false;
			}


      //CONSTRUCTOR
      public RowCountStruct(bool IsNew)
      {
        // Same state as Reset: Single only, weight 100.
        isPossible_Double = false;
        isPossible_Triple = false;
        isPossible_Quadruple = false;
        frequency_Single = 100;
        frequency_Double = 0;
        frequency_Triple = 0;
        frequency_Quadruple = 0;
        isAllTraitsAuthorized = false;
        isOnlyBaseTraitAuthorized = true;
        isFrequencyMaxed = false;
      }
    }
    /// <summary>
    /// Weighted picker for how fast targets fall, with Slow as the base. Each wave or group draws
    /// one speed that all its targets share.
    /// </summary>
    public struct SpeedStruct
    {
			//PROPERTIES

			private bool isPossible_Normal;
			private bool isPossible_Fast;
			private bool isPossible_Uber;
			private const bool isPossible_Slow = true;

			private float frequency_Slow;
			private float frequency_Normal;
			private float frequency_Fast;
			private float frequency_Uber;

      //FREQUENCY
      public void WriteFrequencies(StreamWriter objWriter)
      {
        FileClass.WriteData(objWriter, "Down Speed Frequency");
        FileClass.WriteData(objWriter, "Slow:", frequency_Slow);
        FileClass.WriteData(objWriter, "Normal:", frequency_Normal);
        FileClass.WriteData(objWriter, "Fast:", frequency_Fast);
        FileClass.WriteData(objWriter, "Uber:", frequency_Uber);
      }
      //METHODS
			public Speed GetTrait(Random rand)
			{
				float lowRange = 0;
				float currentTraitFrequency = (float)(100 * rand.NextDouble());

				// Example: with Slow 40, Normal 30, Fast 20 and Uber 10, a roll of 95 falls in
				// Uber's band [90, 100).
				if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Slow)) { return Speed.Slow; }
				else
				{
					lowRange += frequency_Slow;

					if (isPossible_Normal)
					{
						if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Normal)) { return Speed.Normal; }
						else { lowRange += frequency_Normal; }
					}

					if (isPossible_Fast)
					{
						if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Fast)) { return Speed.Fast; }
						else { lowRange += frequency_Fast; }
					}

					if (isPossible_Uber)
					{
						if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Uber)) { return Speed.Uber; }
						else { lowRange += frequency_Uber; }
					}

					return Speed.Slow;
				}
			}

      //UPDATE FREQUENCIES
			public void UpdateFrequencies(float change)
			{
				// Same shift as the other pickers, taking weight from Slow.
				if (!isFrequencyMaxed)
				{
          if (!isOnlyBaseTraitAuthorized)
          {
					  //check if base trait is less than change
					  if (frequency_Slow >= change) { frequency_Slow -= change; }
					  else
					  {
						  change = frequency_Slow;  //find out how much change can be added
						  frequency_Slow = 0;

						  isFrequencyMaxed = true;
					  }

            UpdateVariableAcessTraitFrequencies(change);


					  if (!UpdateFrequencyClamping())
					  {
						  //recursive algorythm will recursively add the difference and fix the frequency but will add uneccesary 
						  //loops and most importantly might cause non freqency descent execution
					  }
          }
				}
        
			}
			/// <summary>
			/// 3:2:1 split toward Normal, Fast and Uber; 2:1 for two open values, and the whole
			/// change for one. Example: change 3 with only Fast and Uber open gives Fast +2 and
			/// Uber +1.
			/// </summary>
			private void UpdateVariableAcessTraitFrequencies(float change)
			{
        if (isPossible_Normal)
				{
					if (isPossible_Fast)
					{
						if (isPossible_Uber)
						{
							change /= 6;
              frequency_Normal += change * 3;
              frequency_Fast += change * 2;
              frequency_Uber += change;
            }
						else
						{
							change /= 3;
              frequency_Normal += change * 2;
              frequency_Fast += change;
            }
					}
					else
					{
						if (isPossible_Uber)
						{
							change /= 3;
              frequency_Normal += change * 2;
              frequency_Uber += change;
            }
						else
						{
              frequency_Normal += change;
            }
					}
				}
				else
				{
					if (isPossible_Fast)
					{
						if (isPossible_Uber)
						{
							change /= 3;
              frequency_Fast += change * 2;
              frequency_Uber += change;
            }
						else
						{
              frequency_Fast += change;
            }
					}
					else
					{
						if (isPossible_Uber)
						{
              frequency_Uber += change;
            }
						else
						{
							//since base is possible by default
						}
					}
				}
			}
			bool UpdateFrequencyClamping()  //not a recurrency function, just a check for clamping to 100 and clamping
			{
				bool addIsClamped = false;
				// Totals Slow, Normal, Fast and Uber before the rounding check.
				float frequencies = frequency_Slow + frequency_Normal + frequency_Fast + frequency_Uber;

				//add will be non equal to 100
				if (!((int)(frequencies + 0.5f) == 100))
				{
					ClampFrequencies(frequencies);
          if ((int)(frequencies + 0.5f) == 100)
          {        
            addIsClamped = true;
          }
				}
        else
        {
          addIsClamped = true;
        }
				return addIsClamped;
			}
			private void ClampFrequencies(float totalFreq)
			{
				frequency_Slow = TargetTraits.GetClampFreq(frequency_Slow, totalFreq);
				frequency_Normal = TargetTraits.GetClampFreq(frequency_Normal, totalFreq);
				frequency_Fast = TargetTraits.GetClampFreq(frequency_Fast, totalFreq);
				frequency_Uber = TargetTraits.GetClampFreq(frequency_Uber, totalFreq);
			}

      //UPDATE ACCESIBILITIES
			public bool UpdateAcessibility(Speed authorizedMovement)
			{
				// ResetTraitManagers unlocks Normal for BallsOnly and Classic before any random
				// unlock, so those games can draw Normal from the first weight shift onward.
				bool AccessSuccess = false;

				if (!isAllTraitsAuthorized)
				{
					switch (authorizedMovement)
					{
						case Speed.Normal:
							AccessSuccess = TargetTraits.UpdateAccessSuccess(isPossible_Normal);
							isPossible_Normal = true;
							break;
						case Speed.Fast:
							AccessSuccess = TargetTraits.UpdateAccessSuccess(isPossible_Fast);
							isPossible_Fast = true;
              break;
            case Speed.Uber:
							AccessSuccess = TargetTraits.UpdateAccessSuccess(isPossible_Uber);
							isPossible_Uber = true;
							break;
					}

					if (isPossible_Normal || isPossible_Fast || isPossible_Uber) { isOnlyBaseTraitAuthorized = false; }
				}

				return AccessSuccess;
			}

			public List<Speed> GetUnauthorizedTraits()
			{
				// Order Normal, Fast, Uber, so faster speeds unlock later.
				List<Speed> Unauthorized_Traits = new List<Speed>();

				if (!isAllTraitsAuthorized)
				{
					if (!isPossible_Normal) { Unauthorized_Traits.Add(Speed.Normal); }
					if (!isPossible_Fast) { Unauthorized_Traits.Add(Speed.Fast); }
					if (!isPossible_Uber) { Unauthorized_Traits.Add(Speed.Uber); }
				}

				return Unauthorized_Traits;
			}

			//to sync the manager with the rest of the program
			public bool isAllTraitsAuthorized;
			public bool isFrequencyMaxed;
			private bool isOnlyBaseTraitAuthorized;
			

      //RESET
			public void Reset()
			{
        ResetAcessibility();
        ResetFrequency();
        ResetLimitsAndFlags();
      }
      private void ResetAcessibility()
      {
        isPossible_Normal = false;
        isPossible_Fast = false;
        isPossible_Uber = false;
			}
      private void ResetFrequency()
      {
        //only base is initially assigned = 100
        frequency_Slow = 100;
        frequency_Normal = 0;
        frequency_Fast = 0;
        frequency_Uber = 0;
			}
      private void ResetLimitsAndFlags()
      {
        isAllTraitsAuthorized = false;
        isOnlyBaseTraitAuthorized = true;
        isFrequencyMaxed = false;
      }

      //CONSTRUCTOR
      public SpeedStruct(bool IsNew)
      {
        // Same state as Reset: Slow only.
        isPossible_Normal = false;
        isPossible_Fast = false;
        isPossible_Uber = false;
        frequency_Slow = 100;
        frequency_Normal = 0;
        frequency_Fast = 0;
        frequency_Uber = 0;
        isAllTraitsAuthorized = false;
        isOnlyBaseTraitAuthorized = true;
        isFrequencyMaxed = false;
      }
    }
    /// <summary>
    /// Weighted picker for how many side crossings a diagonal mover makes per fall. The generators
    /// draw it only when movement is not Down.
    /// </summary>
    public struct SpeedSidewaysStruct
    {
			//PROPERTIES

			private bool isPossible_Normal;
			private bool isPossible_Fast;
			private bool isPossible_Uber;
			private const bool isPossible_Slow = true;

			private float frequency_Slow;
			private float frequency_Normal;
			private float frequency_Fast;
			private float frequency_Uber;

      //WRITE
      public void WriteFrequencies(StreamWriter objWriter)
      {
        FileClass.WriteData(objWriter, "Side Speed Frequency");
        FileClass.WriteData(objWriter, "Slow:", frequency_Slow);
        FileClass.WriteData(objWriter, "Normal:", frequency_Normal);
        FileClass.WriteData(objWriter, "Fast:", frequency_Fast);
        FileClass.WriteData(objWriter, "Uber:", frequency_Uber);
      }

			//METHODS
			public SpeedSideways GetTrait(Random rand)
			{
				float lowRange = 0;
				float currentTraitFrequency = (float)(100 * rand.NextDouble());

				// Example: with Slow 55, Normal 45 and the rest locked, a roll of 60 falls in
				// Normal's band [55, 100).
				if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Slow)) { return SpeedSideways.Slow; }
				else
				{
					lowRange += frequency_Slow;

					if (isPossible_Normal)
					{
						if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Normal)) { return SpeedSideways.Normal; }
						else { lowRange += frequency_Normal; }
					}

					if (isPossible_Fast)
					{
						if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Fast)) { return SpeedSideways.Fast; }
						else { lowRange += frequency_Fast; }
					}

					if (isPossible_Uber)
					{
						if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Uber)) { return SpeedSideways.Uber; }
						else { lowRange += frequency_Uber; }
					}

					return SpeedSideways.Slow;
				}
			}

      //UPDATE FREQUENCIES
			public void UpdateFrequencies(float change)
			{
				// Same shift as the other pickers, taking weight from Slow.
				if (!isFrequencyMaxed)
				{
          if (!isOnlyBaseTraitAuthorized)
          {
					  //check if base trait is less than change
					  if (frequency_Slow >= change) { frequency_Slow -= change; }
					  else
					  {
						  change = frequency_Slow;  //find out how much change can be added
						  frequency_Slow = 0;

						  isFrequencyMaxed = true;
					  }

            UpdateVariableAcessTraitFrequencies(change);


					  if (!UpdateFrequencyClamping())
					  {
						  //recursive algorythm will recursively add the difference and fix the frequency but will add uneccesary 
						  //loops and most importantly might cause non freqency descent execution
					  }
          }
				}
        
			}
			/// <summary>
			/// Same 3:2:1 and 2:1 ratios as the fall-speed picker, favouring Normal.
			/// </summary>
			private void UpdateVariableAcessTraitFrequencies(float change)
			{
        if (isPossible_Normal)
				{
					if (isPossible_Fast)
					{
						if (isPossible_Uber)
						{
							change /= 6;
              frequency_Normal += change * 3;
              frequency_Fast += change * 2;
              frequency_Uber += change;
            }
						else
						{
							change /= 3;
              frequency_Normal += change * 2;
              frequency_Fast += change;
            }
					}
					else
					{
						if (isPossible_Uber)
						{
							change /= 3;
              frequency_Normal += change * 2;
              frequency_Uber += change;
            }
						else
						{
              frequency_Normal += change;
            }
					}
				}
				else
				{
					if (isPossible_Fast)
					{
						if (isPossible_Uber)
						{
							change /= 3;
              frequency_Fast += change * 2;
              frequency_Uber += change;
            }
						else
						{
              frequency_Fast += change;
            }
					}
					else
					{
						if (isPossible_Uber)
						{
              frequency_Uber += change;
            }
						else
						{
							//since base is possible by default
						}
					}
				}
			}
			bool UpdateFrequencyClamping()  //not a recurrency function, just a check for clamping to 100 and clamping
			{
				bool addIsClamped = false;
				// Totals the four side-speed weights before the rounding check.
				float frequencies = frequency_Slow + frequency_Normal + frequency_Fast + frequency_Uber;

				//add will be non equal to 100
				if (!((int)(frequencies + 0.5f) == 100))
				{
					ClampFrequencies(frequencies);
          if ((int)(frequencies + 0.5f) == 100)
          {        
            addIsClamped = true;
          }
				}
        else
        {
          addIsClamped = true;
        }
				return addIsClamped;
			}
			private void ClampFrequencies(float totalFreq)
			{
				frequency_Slow = TargetTraits.GetClampFreq(frequency_Slow, totalFreq);
				frequency_Normal = TargetTraits.GetClampFreq(frequency_Normal, totalFreq);
				frequency_Fast = TargetTraits.GetClampFreq(frequency_Fast, totalFreq);
				frequency_Uber = TargetTraits.GetClampFreq(frequency_Uber, totalFreq);
			}

      //UPDATE ACCESIBILITIES
			public bool UpdateAcessibility(SpeedSideways authorizedMovement)
			{
				// Returns true only on each value's first unlock; passing Slow or None returns
				// false.
				bool AccessSuccess = false;

				if (!isAllTraitsAuthorized)
				{
					switch (authorizedMovement)
					{
						case SpeedSideways.Normal:
							AccessSuccess = TargetTraits.UpdateAccessSuccess(isPossible_Normal);
							isPossible_Normal = true;
							break;
						case SpeedSideways.Fast:
							AccessSuccess = TargetTraits.UpdateAccessSuccess(isPossible_Fast);
							isPossible_Fast = true;
              break;
            case SpeedSideways.Uber:
							AccessSuccess = TargetTraits.UpdateAccessSuccess(isPossible_Uber);
							isPossible_Uber = true;
							break;
					}

					if (isPossible_Normal || isPossible_Fast || isPossible_Uber) { isOnlyBaseTraitAuthorized = false; }
				}

				return AccessSuccess;
			}

			public List<SpeedSideways> GetUnauthorizedTraits()
			{
				// Order Normal, Fast, Uber.
				List<SpeedSideways> Unauthorized_Traits = new List<SpeedSideways>();

				if (!isAllTraitsAuthorized)
				{
					if (!isPossible_Normal) { Unauthorized_Traits.Add(SpeedSideways.Normal); }
					if (!isPossible_Fast) { Unauthorized_Traits.Add(SpeedSideways.Fast); }
					if (!isPossible_Uber) { Unauthorized_Traits.Add(SpeedSideways.Uber); }
				}

				return Unauthorized_Traits;
			}

			//to sync the manager with the rest of the program
			public bool isAllTraitsAuthorized;
			public bool isFrequencyMaxed;
			private bool isOnlyBaseTraitAuthorized;
			

      //RESET
			public void Reset()
			{
        ResetAcessibility();
        ResetFrequency();
        ResetLimitsAndFlags();
      }
      private void ResetAcessibility()
      {
        isPossible_Normal = false;
        isPossible_Fast = false;
        isPossible_Uber = false;
			}
      private void ResetFrequency()
      {
        //only base is initially assigned = 100
        frequency_Slow = 100;
        frequency_Normal = 0;
        frequency_Fast = 0;
        frequency_Uber = 0;
			}
      private void ResetLimitsAndFlags()
      {
        isAllTraitsAuthorized = false;
        isOnlyBaseTraitAuthorized = true;
        isFrequencyMaxed = false;
      }

      //CONSTRUCTOR
      public SpeedSidewaysStruct(bool IsNew)
      {
        isPossible_Normal = false;
        isPossible_Fast = false;
        isPossible_Uber = false;
        frequency_Slow = 100;
        frequency_Normal = 0;
        frequency_Fast = 0;
        frequency_Uber = 0;
        isAllTraitsAuthorized = false;
        isOnlyBaseTraitAuthorized = true;
        isFrequencyMaxed = false;
      }
    }
    /// <summary>
    /// Weighted picker for hit strength: None, the lowest table entry, is the base, and Light and
    /// Heavy unlock over time.
    /// </summary>
    public struct StrengthStruct
    {
			//PROPERTIES

			private bool isPossible_Light;
			private bool isPossible_Heavy;
			private const bool isPossible_None = true;

			private float frequency_None;
			private float frequency_Light;
			private float frequency_Heavy;


      //WRITE
      public void WriteFrequencies(StreamWriter objWriter)
      {
        FileClass.WriteData(objWriter, "Strength Frequency");
        FileClass.WriteData(objWriter, "None: ", frequency_None);
        FileClass.WriteData(objWriter, "Light: ", frequency_Light);
        FileClass.WriteData(objWriter, "Heavy: ", frequency_Heavy);
      }

      //METHODS
			public Strength GetTrait(Random rand)
			{
				float lowRange = 0;
				float currentTraitFrequency = (float)(100 * rand.NextDouble());

				// Example: with None 80, Light 12 and Heavy 8, a roll of 91 falls in Light's band
				// [80, 92).
				if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_None)) { return Strength.None; }
				else
				{
					lowRange += frequency_None;

					if (isPossible_Light)
					{
						if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Light)) { return Strength.Light; }
						else { lowRange += frequency_Light; }
					}

					if (isPossible_Heavy)
					{
						if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Heavy)) { return Strength.Heavy; }
						else { lowRange += frequency_Heavy; }
					}

					return Strength.None;
				}
			}

      //UPDATE FREQUENCIES
			public void UpdateFrequencies(float change)
			{
				// Same shift as the other pickers, taking weight from None.
				if (!isFrequencyMaxed)
				{
					if (!isOnlyBaseTraitAuthorized)
          {
  					//check if base trait is less than change
				  	if (frequency_None >= change) { frequency_None -= change; }
				  	else
				  	{
				  		change = frequency_None;  //find out how much change can be added
				  		frequency_None = 0;

				  		isFrequencyMaxed = true;
				  	}

				    UpdateVariableAcessTraitFrequencies(change);


				  	if (!UpdateFrequencyClamping())
				  	{
				  		//recursive algorythm will recursively add the difference and fix the frequency but will add uneccesary 
				  		//loops and most importantly might cause non freqency descent execution
				  	}
				  }
        }

			}
			/// <summary>
			/// 3:2 split between Light and Heavy. Example: change 2.5 gives Light +1.5 and Heavy
			/// +1.
			/// </summary>
			private void UpdateVariableAcessTraitFrequencies(float change)
			{
        if (isPossible_Light)
				{
					if (isPossible_Heavy)
					{
						change /= 5;
              frequency_Light += change * 3;
              frequency_Heavy += change * 2;
            }
					else
					{
            frequency_Light += change;
          }
				}
				else
				{
					if (isPossible_Heavy)
					{
            frequency_Heavy += change;
          }
					else
					{
						//since base is possible by default
					}
				}
			}
			bool UpdateFrequencyClamping()  //not a recurrency function, just a check for clamping to 100 and clamping
			{
				bool addIsClamped = false;
				// Totals the three strength weights before the rounding check.
				float frequencies = frequency_None + frequency_Light + frequency_Heavy;

				//add will be non equal to 100
				if (!((int)(frequencies + 0.5f) == 100))
				{
					ClampFrequencies(frequencies);
          if ((int)(frequencies + 0.5f) == 100)
          {        
            addIsClamped = true;
          }
				}
        else
        {
          addIsClamped = true;
        }
				return addIsClamped;
			}
			private void ClampFrequencies(float totalFreq)
			{
				frequency_None = TargetTraits.GetClampFreq(frequency_None, totalFreq);
				frequency_Light = TargetTraits.GetClampFreq(frequency_Light, totalFreq);
				frequency_Heavy = TargetTraits.GetClampFreq(frequency_Heavy, totalFreq);
			}

      //UPDATE ACCESIBILITIES
			public bool UpdateAcessibility(Strength authorizedMovement)
			{
				// Only Light and Heavy have cases. BallsOnly unlocks Light in ResetTraitManagers
				// before any random unlock.
				bool AccessSuccess = false;

				if (!isAllTraitsAuthorized)
				{
					switch (authorizedMovement)
					{
						case Strength.Light:
							AccessSuccess = TargetTraits.UpdateAccessSuccess(isPossible_Light);
							isPossible_Light = true;
							break;
						case Strength.Heavy:
							AccessSuccess = TargetTraits.UpdateAccessSuccess(isPossible_Heavy);
							isPossible_Heavy = true;
							break;
					}

					if (isPossible_Light || isPossible_Heavy) { isOnlyBaseTraitAuthorized = false; }
				}

				return AccessSuccess;
			}

			public List<Strength> GetUnauthorizedTraits()
			{
				// Order Light, then Heavy.
				List<Strength> Unauthorized_Traits = new List<Strength>();

				if (!isAllTraitsAuthorized)
				{
					if (!isPossible_Light) { Unauthorized_Traits.Add(Strength.Light); }
					if (!isPossible_Heavy) { Unauthorized_Traits.Add(Strength.Heavy); }
				}

				return Unauthorized_Traits;
			}

			//to sync the manager with the rest of the program
			public bool isAllTraitsAuthorized;
			public bool isFrequencyMaxed;
			private bool isOnlyBaseTraitAuthorized;


      //RESET
			public void Reset()
			{
        ResetAcessibility();
        ResetFrequency();
        ResetLimitsAndFlags();
      }
      private void ResetAcessibility()
      {
        isPossible_Light = false;
        isPossible_Heavy = false;
			}
      private void ResetFrequency()
      {
        //only base is initially assigned = 100
        frequency_None = 100;
        frequency_Light = 0;
        frequency_Heavy = 0;
			}
      private void ResetLimitsAndFlags()
      {
        isAllTraitsAuthorized = false;
        isOnlyBaseTraitAuthorized = true;
        isFrequencyMaxed = false;
      }

      //CONSTRUCTOR
      public StrengthStruct(bool IsNew)
      {
        isPossible_Light = false;
        isPossible_Heavy = false;
        frequency_None = 100;
        frequency_Light = 0;
        frequency_Heavy = 0;
        isAllTraitsAuthorized = false;
        isOnlyBaseTraitAuthorized = true;
        isFrequencyMaxed = false;
      }
    }
    /// <summary>
    /// Weighted picker for regeneration, with None as the base; None gives a regeneration count of
    /// 0.
    /// </summary>
    public struct RegenerationStruct
    {
			//PROPERTIES

			private bool isPossible_Slow;
			private bool isPossible_Moderate;
			private bool isPossible_Fast;
			private const bool isPossible_None = true;

			private float frequency_None;
			private float frequency_Slow;
			private float frequency_Moderate;
			private float frequency_Fast;

      //WRITE
      public void WriteFrequencies(StreamWriter objWriter)
      {
        FileClass.WriteData(objWriter, "Regeneration Frequency");
        FileClass.WriteData(objWriter, "None: ", frequency_None);
        FileClass.WriteData(objWriter, "Slow: ", frequency_Slow);
        FileClass.WriteData(objWriter, "Moderate: ", frequency_Moderate);
        FileClass.WriteData(objWriter, "Fast: ", frequency_Fast);
      }

      //METHODS
			public Regeneration GetTrait(Random rand)
			{
				float lowRange = 0;
				float currentTraitFrequency = (float)(100 * rand.NextDouble());

				// Bands run None, Slow, Moderate, Fast.
				if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_None)) { return Regeneration.None; }
				else
				{
					lowRange += frequency_None;

					if (isPossible_Slow)
					{
						if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Slow)) { return Regeneration.Slow; }
						else { lowRange += frequency_Slow; }
					}

					if (isPossible_Moderate)
					{
						if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Moderate)) { return Regeneration.Moderate; }
						else { lowRange += frequency_Moderate; }
					}

					if (isPossible_Fast)
					{
						if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Fast)) { return Regeneration.Fast; }
						else { lowRange += frequency_Fast; }
					}

					return Regeneration.Slow;
				}
			}

      //UPDATE FREQUENCIES
			public void UpdateFrequencies(float change)
			{
				// Same shift as the other pickers, taking weight from None.
				if (!isFrequencyMaxed)
				{
          if (!isOnlyBaseTraitAuthorized)
          {
					  //check if base trait is less than change
					  if (frequency_None >= change) { frequency_None -= change; }
					  else
					  {
						  change = frequency_None;  //find out how much change can be added
						  frequency_None = 0;

						  isFrequencyMaxed = true;
					  }

            UpdateVariableAcessTraitFrequencies(change);


					  if (!UpdateFrequencyClamping())
					  {
						  //recursive algorythm will recursively add the difference and fix the frequency but will add uneccesary 
						  //loops and most importantly might cause non freqency descent execution
					  }
          }
				}
        
			}
			/// <summary>
			/// 3:2:1 toward Slow, Moderate and Fast. Example: change 1.2 with all three open gives
			/// +0.6, +0.4 and +0.2.
			/// </summary>
			private void UpdateVariableAcessTraitFrequencies(float change)
			{
        if (isPossible_Slow)
				{
					if (isPossible_Moderate)
					{
						if (isPossible_Fast)
						{
							change /= 6;
              frequency_Slow += change * 3;
              frequency_Moderate += change * 2;
              frequency_Fast += change;
            }
						else
						{
							change /= 3;
              frequency_Slow += change * 2;
              frequency_Moderate += change;
            }
					}
					else
					{
						if (isPossible_Fast)
						{
							change /= 3;
              frequency_Slow += change * 2;
              frequency_Fast += change;
            }
						else
						{
              frequency_Slow += change;
            }
					}
				}
				else
				{
					if (isPossible_Moderate)
					{
						if (isPossible_Fast)
						{
							change /= 3;
              frequency_Moderate += change * 2;
              frequency_Fast += change;
            }
						else
						{
              frequency_Moderate += change;
            }
					}
					else
					{
						if (isPossible_Fast)
						{
              frequency_Fast += change;
						}
						else
						{
							//since base is possible by default
						}
					}
				}
			}
			bool UpdateFrequencyClamping()  //not a recurrency function, just a check for clamping to 100 and clamping
			{
				bool addIsClamped = false;
				// Totals the four regeneration weights before the rounding check.
				float frequencies = frequency_None + frequency_Slow + frequency_Moderate + frequency_Fast;

				//add will be non equal to 100
				if (!((int)(frequencies + 0.5f) == 100))
				{
					ClampFrequencies(frequencies);
          if ((int)(frequencies + 0.5f) == 100)
          {        
            addIsClamped = true;
          }
				}
        else
        {
          addIsClamped = true;
        }
				return addIsClamped;
			}
			private void ClampFrequencies(float totalFreq)
			{
				frequency_None = TargetTraits.GetClampFreq(frequency_None, totalFreq);
				frequency_Slow = TargetTraits.GetClampFreq(frequency_Slow, totalFreq);
				frequency_Moderate = TargetTraits.GetClampFreq(frequency_Moderate, totalFreq);
				frequency_Fast = TargetTraits.GetClampFreq(frequency_Fast, totalFreq);
			}

      //UPDATE ACCESIBILITIES
			public bool UpdateAcessibility(Regeneration authorizedMovement)
			{
				// Returns true only on each value's first unlock.
				bool AccessSuccess = false;

				if (!isAllTraitsAuthorized)
				{
					switch (authorizedMovement)
					{
						case Regeneration.Slow:
							AccessSuccess = TargetTraits.UpdateAccessSuccess(isPossible_Slow);
							isPossible_Slow = true;
							break;
						case Regeneration.Moderate:
							AccessSuccess = TargetTraits.UpdateAccessSuccess(isPossible_Moderate);
							isPossible_Moderate = true;
							break;
						case Regeneration.Fast:
							AccessSuccess = TargetTraits.UpdateAccessSuccess(isPossible_Fast);
							isPossible_Fast = true;
							break;
					}

					if (isPossible_Slow || isPossible_Moderate || isPossible_Fast) { isOnlyBaseTraitAuthorized = false; }
				}

				return AccessSuccess;
			}

			public List<Regeneration> GetUnauthorizedTraits()
			{
				// Order Slow, Moderate, Fast.
				List<Regeneration> Unauthorized_Traits = new List<Regeneration>();

				if (!isAllTraitsAuthorized)
				{
					if (!isPossible_Slow) { Unauthorized_Traits.Add(Regeneration.Slow); }
					if (!isPossible_Moderate) { Unauthorized_Traits.Add(Regeneration.Moderate); }
					if (!isPossible_Fast) { Unauthorized_Traits.Add(Regeneration.Fast); }
				}

				return Unauthorized_Traits;
			}

			//to sync the manager with the rest of the program
			public bool isAllTraitsAuthorized;
			public bool isFrequencyMaxed;
			private bool isOnlyBaseTraitAuthorized;


      //RESET
			public void Reset()
			{
        ResetAcessibility();
        ResetFrequency();
        ResetLimitsAndFlags();
      }
      private void ResetAcessibility()
      {
        isPossible_Slow = false;
        isPossible_Moderate = false;
        isPossible_Fast = false;
			}
      private void ResetFrequency()
      {
        //only base is initially assigned = 100
        frequency_None = 100;
        frequency_Slow = 0;
        frequency_Moderate = 0;
        frequency_Fast = 0;
			}
      private void ResetLimitsAndFlags()
      {
        isAllTraitsAuthorized = false;
        isOnlyBaseTraitAuthorized = true;
        isFrequencyMaxed = false;
      }

      //CONSTRUCTOR
      public RegenerationStruct(bool IsNew)
      {
        isPossible_Slow = false;
        isPossible_Moderate = false;
        isPossible_Fast = false;
        frequency_None = 100;
        frequency_Slow = 0;
        frequency_Moderate = 0;
        frequency_Fast = 0;
        isAllTraitsAuthorized = false;
        isOnlyBaseTraitAuthorized = true;
        isFrequencyMaxed = false;
      }
    }
    /// <summary>
    /// Weighted picker for explosion size, with None as the base. Its None weight is drawn down
    /// only to about 90.
    /// </summary>
    public struct ExplosivenessStruct
    {
			//PROPERTIES

			private bool isPossible_Small;
			private bool isPossible_Big;
			private const bool isPossible_None = true;

			private float frequency_None;
			private float frequency_Small;
			private float frequency_Big;


      //WRITE
      public void WriteFrequencies(StreamWriter objWriter)
      {
        FileClass.WriteData(objWriter, "Explosiveness Frequency");
        FileClass.WriteData(objWriter, "None: ", frequency_None);
        FileClass.WriteData(objWriter, "Small: ", frequency_Small);
        FileClass.WriteData(objWriter, "Big: ", frequency_Big);
      }

      //METHODS
			public Explosiveness GetTrait(Random rand)
			{
				float lowRange = 0;
				float currentTraitFrequency = (float)(100 * rand.NextDouble());

				// Example: with None 90, Small 7 and Big 3, a roll of 95 falls in Small's band
				// [90, 97).
				if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_None)) { return Explosiveness.None; }
				else
				{
					lowRange += frequency_None;

					if (isPossible_Small)
					{
						if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Small)) { return Explosiveness.Small; }
						else { lowRange += frequency_Small; }
					}

					if (isPossible_Big)
					{
						if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Big)) { return Explosiveness.Big; }
						else { lowRange += frequency_Big; }
					}

					return Explosiveness.None;
				}
			}

      //UPDATE FREQUENCIES
			public void UpdateFrequencies(float change)
			{
				if (!isFrequencyMaxed)
				{
          // Unlike most pickers, once None is at 90 or below this call still hands the full change
          // to the open values without taking it from None, then freezes the picker, and the clamp
          // rescales. Example: None 90, Small 10 and change 1 give Small 11 and a total of 101,
          // rescaled to None ≈ 89.1 and Small ≈ 10.9.
          if (!isOnlyBaseTraitAuthorized)
          {
  					//check if base trait is less than change
            if (frequency_None <= 90) { isFrequencyMaxed = true; }
				  	else if (frequency_None >= change) { frequency_None -= change; }
				  	else
				  	{
				  		change = frequency_None;  //find out how much change can be added
				  		frequency_None = 0;

				  		isFrequencyMaxed = true;
				  	}

				    UpdateVariableAcessTraitFrequencies(change);

					  if (!UpdateFrequencyClamping())
					  {
						  //recursive algorythm will recursively add the difference and fix the frequency but will add uneccesary 
						  //loops and most importantly might cause non freqency descent execution
					  }
          }
				}
        
			}
			/// <summary>
			/// 2:1 split between Small and Big.
			/// </summary>
			private void UpdateVariableAcessTraitFrequencies(float change)
			{
        if (isPossible_Small)
				{
					if (isPossible_Big)
					{
						change /= 3;
              frequency_Small += change * 2;
              frequency_Big += change;
            }
					else
					{
            frequency_Small += change;
          }
				}
				else
				{
					if (isPossible_Big)
					{
            frequency_Big += change;
          }
					else
					{
						//since base is possible by default
					}
				}
			}
			bool UpdateFrequencyClamping()  //not a recurrency function, just a check for clamping to 100 and clamping
			{
				bool addIsClamped = false;
				// Totals the three explosiveness weights before the rounding check.
				float frequencies = frequency_None + frequency_Small + frequency_Big;

				//add will be non equal to 100
				if (!((int)(frequencies + 0.5f) == 100))
				{
					ClampFrequencies(frequencies);
          if ((int)(frequencies + 0.5f) == 100)
          {        
            addIsClamped = true;
          }
				}
        else
        {
          addIsClamped = true;
        }
				return addIsClamped;
			}
			private void ClampFrequencies(float totalFreq)
			{
				frequency_None = TargetTraits.GetClampFreq(frequency_None, totalFreq);
				frequency_Small = TargetTraits.GetClampFreq(frequency_Small, totalFreq);
				frequency_Big = TargetTraits.GetClampFreq(frequency_Big, totalFreq);
			}

      //UPDATE ACCESIBILITIES
			public bool UpdateAcessibility(Explosiveness authorizedMovement)
			{
				// Returns true only on the first unlock of Small or Big.
				bool AccessSuccess = false;

				if (!isAllTraitsAuthorized)
				{
					switch (authorizedMovement)
					{
						case Explosiveness.Small:
							AccessSuccess = TargetTraits.UpdateAccessSuccess(isPossible_Small);
							isPossible_Small = true;
							break;
						case Explosiveness.Big:
							AccessSuccess = TargetTraits.UpdateAccessSuccess(isPossible_Big);
							isPossible_Big = true;
							break;
					}

					if (isPossible_Small || isPossible_Big) { isOnlyBaseTraitAuthorized = false; }
				}

				return AccessSuccess;
			}

			public List<Explosiveness> GetUnauthorizedTraits()
			{
				// Order Small, then Big.
				List<Explosiveness> Unauthorized_Traits = new List<Explosiveness>();

				if (!isAllTraitsAuthorized)
				{
					if (!isPossible_Small) { Unauthorized_Traits.Add(Explosiveness.Small); }
					if (!isPossible_Big) { Unauthorized_Traits.Add(Explosiveness.Big); }
				}

				return Unauthorized_Traits;
			}

			//to sync the manager with the rest of the program
			public bool isAllTraitsAuthorized;
			public bool isFrequencyMaxed;
			private bool isOnlyBaseTraitAuthorized;


      //RESET
			public void Reset()
			{
        ResetAcessibility();
        ResetFrequency();
        ResetLimitsAndFlags();
      }
      private void ResetAcessibility()
      {
        isPossible_Small = false;
        isPossible_Big = false;
			}
      private void ResetFrequency()
      {
        //only base is initially assigned = 100
        frequency_None = 100;
        frequency_Small = 0;
        frequency_Big = 0;
			}
      private void ResetLimitsAndFlags()
      {
        isAllTraitsAuthorized = false;
        isOnlyBaseTraitAuthorized = true;
        isFrequencyMaxed = false;
      }

      //CONSTRUCTOR
      public ExplosivenessStruct(bool IsNew)
      {
        isPossible_Small = false;
        isPossible_Big = false;
        frequency_None = 100;
        frequency_Small = 0;
        frequency_Big = 0;
        isAllTraitsAuthorized = false;
        isOnlyBaseTraitAuthorized = true;
        isFrequencyMaxed = false;
      }
    }
    /// <summary>
    /// Weighted picker for weapons, with None as the base; Bullets and Lazers unlock over time, and
    /// only Bullets sets is_WeaponBullets.
    /// </summary>
    public struct WeaponsStruct
    {
			//PROPERTIES

			private bool isPossible_Bullets;
			private bool isPossible_Lazers;
			private const bool isPossible_None = true;

			private float frequency_None;
			private float frequency_Bullets;
			private float frequency_Lazers;


      //WRITE
      public void WriteFrequencies(StreamWriter objWriter)
      {
        FileClass.WriteData(objWriter, "Weapon Frequency");
        FileClass.WriteData(objWriter, "None: ", frequency_None);
        FileClass.WriteData(objWriter, "Bullets: ", frequency_Bullets);
        FileClass.WriteData(objWriter, "Lazers: ", frequency_Lazers);
      }

      //METHODS
			public Weapons GetTrait(Random rand)
			{
				float lowRange = 0;
				float currentTraitFrequency = (float)(100 * rand.NextDouble());

				// Example: with None 90, Bullets 7.5 and Lazers 2.5, a roll of 98 falls in Lazers'
				// band [97.5, 100).
				if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_None)) { return Weapons.None; }
				else
				{
					lowRange += frequency_None;

					if (isPossible_Bullets)
					{
						if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Bullets)) { return Weapons.Bullets; }
						else { lowRange += frequency_Bullets; }
					}

					if (isPossible_Lazers)
					{
						if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Lazers)) { return Weapons.Lazers; }
						else { lowRange += frequency_Lazers; }
					}
					return Weapons.None;
				}
			}

      //UPDATE FREQUENCIES
			public void UpdateFrequencies(float change)
			{
				if (!isFrequencyMaxed)
				{
          // Same 90 threshold as explosiveness. Example: None at 90.5 with change 1.2 drops to
          // 89.3 by subtraction; the next call sees 89.3 ≤ 90, gives its change to the open values
          // anyway, rescales and freezes.
          if (!isOnlyBaseTraitAuthorized)
          {
  					//check if base trait is less than change
            if (frequency_None <= 90) { isFrequencyMaxed = true; }
            else if (frequency_None >= change) { frequency_None -= change; }
            else
            {
              change = frequency_None;  //find out how much change can be added
              frequency_None = 0;

  						isFrequencyMaxed = true;
            }

            UpdateVariableAcessTraitFrequencies(change);

            if (!UpdateFrequencyClamping())
          {
  						//recursive algorythm will recursively add the difference and fix the frequency but will add uneccesary 
  						//loops and most importantly might cause non freqency descent execution
  					}
				  }
        }
			}
			/// <summary>
			/// 3:1 split: Bullets get three quarters of the moved weight and Lazers one quarter.
			/// </summary>
			private void UpdateVariableAcessTraitFrequencies(float change)
			{
        if (isPossible_Bullets)
				{
					if (isPossible_Lazers)
					{
						change /= 4;
              frequency_Bullets += change * 3;
              frequency_Lazers += change;
            }
					else
					{
            frequency_Bullets += change;
          }
				}
				else
				{
					if (isPossible_Lazers)
					{
            frequency_Lazers += change;
          }
					else
					{
						//since base is possible by default
					}
				}
			}
			bool UpdateFrequencyClamping()  //not a recurrency function, just a check for clamping to 100 and clamping
			{
				bool addIsClamped = false;
				// Totals the three weapon weights before the rounding check.
				float frequencies = frequency_None + frequency_Bullets + frequency_Lazers;

				//add will be non equal to 100
				if (!((int)(frequencies + 0.5f) == 100))
				{
					ClampFrequencies(frequencies);
          if ((int)(frequencies + 0.5f) == 100)
          {        
            addIsClamped = true;
          }
				}
        else
        {
          addIsClamped = true;
        }
				return addIsClamped;
			}
			private void ClampFrequencies(float totalFreq)
			{
				frequency_None = TargetTraits.GetClampFreq(frequency_None, totalFreq);
				frequency_Bullets = TargetTraits.GetClampFreq(frequency_Bullets, totalFreq);
				frequency_Lazers = TargetTraits.GetClampFreq(frequency_Lazers, totalFreq);
			}

      //UPDATE ACCESIBILITIES
			public bool UpdateAcessibility(Weapons authorizedMovement)
			{
				// BulletsOnly unlocks Bullets in ResetTraitManagers, so its targets can shoot as
				// soon as weight moves off None.
				bool AccessSuccess = false;

				if (!isAllTraitsAuthorized)
				{
					switch (authorizedMovement)
					{
						case Weapons.Bullets:
							AccessSuccess = TargetTraits.UpdateAccessSuccess(isPossible_Bullets);
							isPossible_Bullets = true;
							break;
						case Weapons.Lazers:
							AccessSuccess = TargetTraits.UpdateAccessSuccess(isPossible_Lazers);
							isPossible_Lazers = true;
							break;
					}

					if (isPossible_Bullets || isPossible_Lazers) { isOnlyBaseTraitAuthorized = false; }
				}

				return AccessSuccess;
			}

			public List<Weapons> GetUnauthorizedTraits()
			{
				// Order Bullets, then Lazers.
				List<Weapons> Unauthorized_Traits = new List<Weapons>();

				if (!isAllTraitsAuthorized)
				{
					if (!isPossible_Bullets) { Unauthorized_Traits.Add(Weapons.Bullets); }
					if (!isPossible_Lazers) { Unauthorized_Traits.Add(Weapons.Lazers); }
				}

				return Unauthorized_Traits;
			}

			//to sync the manager with the rest of the program
			public bool isAllTraitsAuthorized;
			public bool isFrequencyMaxed;
			private bool isOnlyBaseTraitAuthorized;


      //RESET
			public void Reset()
			{
        ResetAcessibility();
        ResetFrequency();
        ResetLimitsAndFlags();
      }
      private void ResetAcessibility()
      {
        isPossible_Bullets = false;
        isPossible_Lazers = false;
			}
      private void ResetFrequency()
      {
        //only base is initially assigned = 100
        frequency_None = 100;
        frequency_Bullets = 0;
        frequency_Lazers = 0;
			}
      private void ResetLimitsAndFlags()
      {
        isAllTraitsAuthorized = false;
        isOnlyBaseTraitAuthorized = true;
        isFrequencyMaxed = false;
      }

      //CONSTRUCTOR
      public WeaponsStruct(bool IsNew)
      {
        isPossible_Bullets = false;
        isPossible_Lazers = false;
        frequency_None = 100;
        frequency_Bullets = 0;
        frequency_Lazers = 0;
        isAllTraitsAuthorized = false;
        isOnlyBaseTraitAuthorized = true;
        isFrequencyMaxed = false;
      }
    }
    /// <summary>
    /// Weighted picker for the shot pattern that selects a list in GetBulletVelocitys: Down is the
    /// base, and Corners and Down_Corners unlock over time.
    /// </summary>
    public struct ShotStruct
    {
			//PROPERTIES

			private bool isPossible_Corners;
			private bool isPossible_Down_Corners;
			private const bool isPossible_Down = true;

			private float frequency_Down;
			private float frequency_Corners;
			private float frequency_Down_Corners;

      //WRITE
      public void WriteFrequencies(StreamWriter objWriter)
      {
        FileClass.WriteData(objWriter, "Shot Frequency");
        FileClass.WriteData(objWriter, "Down: ", frequency_Down);
        FileClass.WriteData(objWriter, "Corners: ", frequency_Corners);
        FileClass.WriteData(objWriter, "Down + Corners: ", frequency_Down_Corners);
      }

      //METHODS
			public Shot GetTrait(Random rand)
			{
				float lowRange = 0;
				float currentTraitFrequency = (float)(100 * rand.NextDouble());

				// Bands run Down, Corners, Down_Corners.
				if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Down)) { return Shot.Down; }
				else
				{
					lowRange += frequency_Down;

					if (isPossible_Corners)
					{
						if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Corners)) { return Shot.Corners; }
						else { lowRange += frequency_Corners; }
					}

					if (isPossible_Down_Corners)
					{
						if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Down_Corners)) { return Shot.Down_Corners; }
						else { lowRange += frequency_Down_Corners; }
					}

					return Shot.Down;
				}
			}

      //UPDATE FREQUENCIES
			public void UpdateFrequencies(float change)
			{
				if (!isFrequencyMaxed)
				{
          // Same shift as the other pickers, taking weight from Down.
          if (!isOnlyBaseTraitAuthorized)
          {
					  //check if base trait is less than change
					  if (frequency_Down >= change) { frequency_Down -= change; }
					  else
					  {
						  change = frequency_Down;  //find out how much change can be added
						  frequency_Down = 0;

						  isFrequencyMaxed = true;
					  }

            UpdateVariableAcessTraitFrequencies(change);


					  if (!UpdateFrequencyClamping())
					  {
						  //recursive algorythm will recursively add the difference and fix the frequency but will add uneccesary 
						  //loops and most importantly might cause non freqency descent execution
					  }
          }
				}
        
			}
			/// <summary>
			/// 2:1 split between Corners and Down_Corners.
			/// </summary>
			private void UpdateVariableAcessTraitFrequencies(float change)
			{
        if (isPossible_Corners)
				{
					if (isPossible_Down_Corners)
					{
						change /= 3;
              frequency_Corners += change * 2;
              frequency_Down_Corners += change;
            }
					else
					{
            frequency_Corners += change;
          }
				}
				else
				{
					if (isPossible_Down_Corners)
					{
            frequency_Down_Corners += change;
          }
					else
					{
						//since base is possible by default
					}
				}
			}
			bool UpdateFrequencyClamping()  //not a recurrency function, just a check for clamping to 100 and clamping
			{
				bool addIsClamped = false;
				// Totals the three shot-pattern weights before the rounding check.
				float frequencies = frequency_Down + frequency_Corners + frequency_Down_Corners;

				//add will be non equal to 100
				if (!((int)(frequencies + 0.5f) == 100))
				{
					ClampFrequencies(frequencies);
          if ((int)(frequencies + 0.5f) == 100)
          {        
            addIsClamped = true;
          }
				}
        else
        {
          addIsClamped = true;
        }
				return addIsClamped;
			}
			private void ClampFrequencies(float totalFreq)
			{
				frequency_Down = TargetTraits.GetClampFreq(frequency_Down, totalFreq);
				frequency_Corners = TargetTraits.GetClampFreq(frequency_Corners, totalFreq);
				frequency_Down_Corners = TargetTraits.GetClampFreq(frequency_Down_Corners, totalFreq);
			}

      //UPDATE ACCESIBILITIES
			public bool UpdateAcessibility(Shot authorizedMovement)
			{
				// Only Corners and Down_Corners have cases; passing Down returns false and leaves
				// the picker as it is.
				bool AccessSuccess = false;

				if (!isAllTraitsAuthorized)
				{
					switch (authorizedMovement)
					{
						case Shot.Corners:
							AccessSuccess = TargetTraits.UpdateAccessSuccess(isPossible_Corners);
							isPossible_Corners = true;
							break;
						case Shot.Down_Corners:
							AccessSuccess = TargetTraits.UpdateAccessSuccess(isPossible_Down_Corners);
							isPossible_Down_Corners = true;
							break;
					}

					if (isPossible_Corners || isPossible_Down_Corners) { isOnlyBaseTraitAuthorized = false; }
				}

				return AccessSuccess;
			}

			public List<Shot> GetUnauthorizedTraits()
			{
				// Order Corners, then Down_Corners.
				List<Shot> Unauthorized_Traits = new List<Shot>();

				if (!isAllTraitsAuthorized)
				{
					if (!isPossible_Corners) { Unauthorized_Traits.Add(Shot.Corners); }
					if (!isPossible_Down_Corners) { Unauthorized_Traits.Add(Shot.Down_Corners); }
				}

				return Unauthorized_Traits;
			}

			//to sync the manager with the rest of the program
			public bool isAllTraitsAuthorized;
			public bool isFrequencyMaxed;
			private bool isOnlyBaseTraitAuthorized;

      //RESET
			public void Reset()
			{
        ResetAcessibility();
        ResetFrequency();
        ResetLimitsAndFlags();
      }
      private void ResetAcessibility()
      {
        isPossible_Corners = false;
        isPossible_Down_Corners = false;
			}
      private void ResetFrequency()
      {
        //only base is initially assigned = 100
        frequency_Down = 100;
        frequency_Corners = 0;
        frequency_Down_Corners = 0;
			}
      private void ResetLimitsAndFlags()
      {
        isAllTraitsAuthorized = false;
        isOnlyBaseTraitAuthorized = true;
        isFrequencyMaxed = false;
      }

      //CONSTRUCTOR
      public ShotStruct(bool IsNew)
      {
        isPossible_Corners = false;
        isPossible_Down_Corners = false;
        frequency_Down = 100;
        frequency_Corners = 0;
        frequency_Down_Corners = 0;
        isAllTraitsAuthorized = false;
        isOnlyBaseTraitAuthorized = true;
        isFrequencyMaxed = false;
      }
    }
    /// <summary>
    /// Weighted picker that chooses which scaled velocity list GetBulletVelocitys returns; Slow,
    /// the unscaled list, is the base.
    /// </summary>
    public struct ShotSpeedStruct
    {
			//PROPERTIES

			private bool isPossible_Moderate;
			private bool isPossible_Fast;
			private const bool isPossible_Slow = true;

			/// <summary>
			/// frequency_Slow is public, while the other two weights are private.
			/// </summary>
			public float frequency_Slow;
			private float frequency_Moderate;
			private float frequency_Fast;

      //WRITE
      public void WriteFrequencies(StreamWriter objWriter)
      {
        FileClass.WriteData(objWriter, "Shot Speed Frequency");
        FileClass.WriteData(objWriter, "Slow: ", frequency_Slow);
        FileClass.WriteData(objWriter, "Moderate: ", frequency_Moderate);
        FileClass.WriteData(objWriter, "Fast: ", frequency_Fast);
      }

      //METHODS
			public ShotSpeed GetTrait(Random rand)
			{
				float lowRange = 0;
				float currentTraitFrequency = (float)(100 * rand.NextDouble());

				// Example: with Slow 60, Moderate 30 and Fast 10, a roll of 75 falls in Moderate's
				// band [60, 90).
				if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Slow)) { return ShotSpeed.Slow; }
				else
				{
					lowRange += frequency_Slow;

					if (isPossible_Moderate)
					{
						if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Moderate)) { return ShotSpeed.Moderate; }
						else { lowRange += frequency_Moderate; }
					}

					if (isPossible_Fast)
					{
						if (TargetTraits.ChechTraitRange(lowRange, currentTraitFrequency, frequency_Fast)) { return ShotSpeed.Fast; }
						else { lowRange += frequency_Fast; }
					}

					return ShotSpeed.Slow;
				}
			}

      //UPDATE FREQUENCIES
			public void UpdateFrequencies(float change)
			{
				if (!isFrequencyMaxed)
				{
          // Same shift as the other pickers, taking weight from Slow.
          if (!isOnlyBaseTraitAuthorized)
          {
					  //check if base trait is less than change
					  if (frequency_Slow >= change) { frequency_Slow -= change; }
					  else
					  {
						  change = frequency_Slow;  //find out how much change can be added
						  frequency_Slow = 0;

						  isFrequencyMaxed = true;
					  }

            UpdateVariableAcessTraitFrequencies(change);


					  if (!UpdateFrequencyClamping())
					  {
						  //recursive algorythm will recursively add the difference and fix the frequency but will add uneccesary 
						  //loops and most importantly might cause non freqency descent execution
					  }
          }
				}
        
			}
			/// <summary>
			/// 2:1 split between Moderate and Fast.
			/// </summary>
			private void UpdateVariableAcessTraitFrequencies(float change)
			{
        if (isPossible_Moderate)
				{
					if (isPossible_Fast)
					{
						change /= 3;
              frequency_Moderate += change * 2;
              frequency_Fast += change;
            }
					else
					{
            frequency_Moderate += change;
					}
				}
				else
				{
					if (isPossible_Fast)
					{
            frequency_Fast += change;
          }
					else
					{
						//since base is possible by default
					}
				}
			}
			bool UpdateFrequencyClamping()  //not a recurrency function, just a check for clamping to 100 and clamping
			{
				bool addIsClamped = false;
				// Totals the three shot-speed weights before the rounding check.
				float frequencies = frequency_Slow + frequency_Moderate + frequency_Fast;

				//add will be non equal to 100
				if (!((int)(frequencies + 0.5f) == 100))
				{
					ClampFrequencies(frequencies);
          if ((int)(frequencies + 0.5f) == 100)
          {        
            addIsClamped = true;
          }
				}
        else
        {
          addIsClamped = true;
        }
				return addIsClamped;
			}
			private void ClampFrequencies(float totalFreq)
			{
				frequency_Slow = TargetTraits.GetClampFreq(frequency_Slow, totalFreq);
				frequency_Moderate = TargetTraits.GetClampFreq(frequency_Moderate, totalFreq);
				frequency_Fast = TargetTraits.GetClampFreq(frequency_Fast, totalFreq);
			}

      //UPDATE ACCESIBILITIES
			public bool UpdateAcessibility(ShotSpeed authorizedMovement)
			{
				// BulletsOnly unlocks Moderate in ResetTraitManagers before any random unlock.
				bool AccessSuccess = false;

				if (!isAllTraitsAuthorized)
				{
					switch (authorizedMovement)
					{
						case ShotSpeed.Moderate:
							AccessSuccess = TargetTraits.UpdateAccessSuccess(isPossible_Moderate);
							isPossible_Moderate = true;
							break;
						case ShotSpeed.Fast:
							AccessSuccess = TargetTraits.UpdateAccessSuccess(isPossible_Fast);
							isPossible_Fast = true;
							break;
					}

					if (isPossible_Moderate || isPossible_Fast) { isOnlyBaseTraitAuthorized = false; }
				}

				return AccessSuccess;
			}

			public List<ShotSpeed> GetUnauthorizedTraits()
			{
				// Order Moderate, then Fast.
				List<ShotSpeed> Unauthorized_Traits = new List<ShotSpeed>();

				if (!isAllTraitsAuthorized)
				{
					if (!isPossible_Moderate) { Unauthorized_Traits.Add(ShotSpeed.Moderate); }
					if (!isPossible_Fast) { Unauthorized_Traits.Add(ShotSpeed.Fast); }
				}

				return Unauthorized_Traits;
			}

			//to sync the manager with the rest of the program
			public bool isAllTraitsAuthorized;
			public bool isFrequencyMaxed;
			private bool isOnlyBaseTraitAuthorized;


      //RESET
			public void Reset()
			{
        ResetAcessibility();
        ResetFrequency();
        ResetLimitsAndFlags();
      }
      private void ResetAcessibility()
      {
        isPossible_Moderate = false;
        isPossible_Fast = false;
			}
      private void ResetFrequency()
      {
        //only base is initially assigned = 100
        frequency_Slow = 100;
        frequency_Moderate = 0;
        frequency_Fast = 0;
			}
      private void ResetLimitsAndFlags()
      {
        isAllTraitsAuthorized = false;
        isOnlyBaseTraitAuthorized = true;
        isFrequencyMaxed = false;
      }

      //CONSTRUCTOR
      public ShotSpeedStruct(bool IsNew)
      {
        // Same state as Reset: Slow only.
        isPossible_Moderate = false;
        isPossible_Fast = false;
        frequency_Slow = 100;
        frequency_Moderate = 0;
        frequency_Fast = 0;
        isAllTraitsAuthorized = false;
        isOnlyBaseTraitAuthorized = true;
        isFrequencyMaxed = false;
      }
    }


    //============================================================================
    // T A R G E T   T R A I T   I D   S T R U C T
    public struct TargetTraitIDs
	  {
		  //PROPERTIES
		  public Movement movement;
			/// <summary>
			/// One target's drawn choices plus its grid cell. GetTargetData reads every field
			/// except shot and shotSpeed; those two match the arguments of GetBulletVelocitys.
			/// </summary>
			public Size size;
			public RowCount rowCount;
			public Speed speed;
			public SpeedSideways sideSpeed; 
			public Strength strength;
			public Regeneration regeneration;
			public Explosiveness explosiveness;
			public Weapons weapon;
			public Shot shot;
			public ShotSpeed shotSpeed;
			/// <summary>
			/// X is the grid row and Y the grid column, as the generators fill it.
			/// </summary>
			public Point stackPosition;

      //CONSTRUCTOR
      public TargetTraitIDs(
			  Movement movement,
				Size size,
				SpeedSideways sideSpeed,
				RowCount rowCount,
				Speed speed,
				Strength strength,
				Regeneration regeneration,
				Explosiveness explosiveness,
				Weapons weapon,
				Shot shot,
				ShotSpeed shotSpeed,
				Point stackPosition)
		  {
			  // The parameter order differs from the field order, so a positional call must follow
			  // the parameter list; GenerateTargetTraits uses named arguments.
			  this.movement = movement;
				this.size = size;
				this.rowCount = rowCount;
				this.speed = speed;
				this.sideSpeed = sideSpeed;
				this.strength = strength;
				this.regeneration = regeneration;
				this.explosiveness = explosiveness;
				this.weapon = weapon;
				this.shot = shot;
				this.shotSpeed = shotSpeed;
				this.stackPosition = stackPosition;
		  }
	  }
  }
}
