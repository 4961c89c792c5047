#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#if ANDROID
using Microsoft.Xna.Framework.Input.Touch;
#endif
#endregion

namespace HappyPong
{
	public static partial class HUD
	{

		#region Mobile things

		#region "GameModeScreen"
		private static Color GetWordColor_GameMode(GameModeButtons button)
		{
			switch(button)
			{
				case GameModeButtons.Classic:
					return gameModeText.classic.color;
				case GameModeButtons.Ballzooka:
					return gameModeText.Ballzooka.color;
				case GameModeButtons.WeponizerExtreme:
					return gameModeText.WeponizerExtreme.color;
				case GameModeButtons.Credits:
					return gameModeText.credits.color;
				case GameModeButtons.SuprizeMe:
					return gameModeText.suprize.color;
			}

			return Color.White;
		}

		private static void SetTransformWordColor_GameMode(GameModeButtons button, Color WordColor)
		{
			switch(button)
			{
				case GameModeButtons.Classic:
					gameModeText.classic.color = WordColor;
					break;
				case GameModeButtons.Ballzooka:
					gameModeText.Ballzooka.color = WordColor;
					break;
				case GameModeButtons.WeponizerExtreme:
					gameModeText.WeponizerExtreme.color = WordColor;
					break;
				case GameModeButtons.Credits:
					gameModeText.credits.color = WordColor;
					break;
				case GameModeButtons.SuprizeMe:
					gameModeText.suprize.color = WordColor;
					break;
			}
		}

		private static Words GetPoofyWord_GameMode(GameModeButtons button)
		{
			switch(button)
			{
				case GameModeButtons.Classic:
					return gameModeText.classic;
				case GameModeButtons.Ballzooka:
					return gameModeText.Ballzooka;
				case GameModeButtons.WeponizerExtreme:
					return gameModeText.WeponizerExtreme;
				case GameModeButtons.Credits:
					return gameModeText.credits;
				case GameModeButtons.SuprizeMe:
					return gameModeText.suprize;
				default:
					return gameModeText.classic;
			}
		}

		public static Game1.CurrentUpdateScreen GetNextScreen_GameMode(Game1.CurrentUpdateScreen curScreen, bool isDemo)
		{
			isChangeScreenAction = false;
			switch(activeButton_GameMode)
			{
				case GameModeButtons.Classic:
					switch(command)
					{
						case SelectCommands.OK:
							return Game1.CurrentUpdateScreen.Difficulty;
						case SelectCommands.Return:
							return Game1.CurrentUpdateScreen.MainMenu;
					}
					break;
				case GameModeButtons.Ballzooka:
					switch(command)
					{
						case SelectCommands.OK:
							return isDemo ? curScreen : Game1.CurrentUpdateScreen.Difficulty;
						case SelectCommands.Return:
							return Game1.CurrentUpdateScreen.MainMenu;
					}
					break;
				case GameModeButtons.WeponizerExtreme:
					switch(command)
					{
						case SelectCommands.OK:
							return isDemo ? curScreen : Game1.CurrentUpdateScreen.Difficulty;
						case SelectCommands.Return:
							return Game1.CurrentUpdateScreen.MainMenu;
					}
					break;
				case GameModeButtons.Credits:
					switch(command)
					{
						case SelectCommands.OK:
							return isDemo ? curScreen : Game1.CurrentUpdateScreen.Difficulty;
						case SelectCommands.Return:
							return Game1.CurrentUpdateScreen.MainMenu;
					}
					break;
				case GameModeButtons.SuprizeMe:
					switch(command)
					{
						case SelectCommands.OK:
							return isDemo ? curScreen : Game1.CurrentUpdateScreen.Difficulty;
						case SelectCommands.Return:
							return Game1.CurrentUpdateScreen.MainMenu;
					}
					break;
			}

			return curScreen;
		}

		public static void ResetGotoScreen_GameMode(bool isDemo)
		{
			prevButton_GameMode = activeButton_GameMode;
			activeButton_GameMode = GameModeButtons.Classic;

			SetWordColor_GameMode(GameModeButtons.Classic, activeColor);
			SetWordColor_GameMode(GameModeButtons.Ballzooka, isDemo ? nonActiveNotInFullVersion : nonActiveColor);
			SetWordColor_GameMode(GameModeButtons.WeponizerExtreme, isDemo ? nonActiveNotInFullVersion : nonActiveColor);
			SetWordColor_GameMode(GameModeButtons.Credits, isDemo ? nonActiveNotInFullVersion : nonActiveColor);
			SetWordColor_GameMode(GameModeButtons.SuprizeMe, isDemo ? nonActiveNotInFullVersion : nonActiveColor);
		}

		public static void UpdateMenu_GameMode(bool isDemo, GameTime gameTime)
		{
			if(!isTranformationAction)
			{
				command = HUD.GetSelectCommands();
				switch(command)
				{
					case SelectCommands.None:
						break;
					case SelectCommands.OK:
						if(activeButton_GameMode == GameModeButtons.Classic || !isDemo)
							CreatePoofyText_GameMode();
						break;
					case SelectCommands.Return:
						CreatePoofyText_GameMode();
						break;
					default:
						GetInitialToNonActiveColor_GameMode();
						if(activeButton_GameMode == GameModeButtons.Classic || !isDemo)
							SetWordColor_GameMode(activeButton_GameMode, nonActiveColor);
						else
							SetWordColor_GameMode(activeButton_GameMode, nonActiveNotInFullVersion);
						GetFinalToNonActiveColor_GameMode();

						prevButton_GameMode = activeButton_GameMode;
						activeButton_GameMode = ChangeActiveButton_GameMode(activeButton_GameMode, command);

						GetInitialToActiveColorRect_GameMode();
						if(activeButton_GameMode == GameModeButtons.Classic || !isDemo)
							SetWordColor_GameMode(activeButton_GameMode, activeColor);
						else
							SetWordColor_GameMode(activeButton_GameMode, activeNotInFullVersion);
						GetFinalToActiveColorRect_GameMode();
						break;
				}
			}
			else
			{
				UpdateTranfomationAction_GameMode(gameTime);
			}
		}

		private static void UpdateTransformValues_GameMode()
		{
			SetTransformWordColor_GameMode(prevButton_GameMode, GetTransToNonActiveColor());
			SetTransformWordColor_GameMode(activeButton_GameMode, GetTransToActiveColor());

			gameModeText.borderWord.ConfineWord(GetTransBorderRect());

			gameModeText.borderWord.getRows();
			gameModeText.borderWord.length = gameModeText.borderWord.getLength();
		}

		private static void StartTransformValues_GameMode()
		{
			SetWordColor_GameMode(prevButton_GameMode, HUDTransformations.toNonActiveColor.initalColor);
			SetWordColor_GameMode(activeButton_GameMode, HUDTransformations.toActiveColor.initalColor);
			gameModeText.borderWord.ConfineWord(HUDTransformations.transRect.initalRect);
		}

		private static void EndTransformValues_GameMode()
		{
			SetWordColor_GameMode(prevButton_GameMode, HUDTransformations.toNonActiveColor.finalColor);
			SetWordColor_GameMode(activeButton_GameMode, HUDTransformations.toActiveColor.finalColor);
			gameModeText.borderWord.ConfineWord(HUDTransformations.transRect.finalRect);
		}

		private static void GetFinalToActiveColorRect_GameMode()
		{
			destToActiveColor = GetWordColor_GameMode(activeButton_GameMode);
			destBorderRect = gameModeText.borderWord.GetBorder();

			if(prevBorderRect != destBorderRect)
			{
				StartTransformation();
				StartTransformValues_GameMode();
			}
		}

		private static void GetInitialToActiveColorRect_GameMode()
		{
			curToActiveColor = GetWordColor_GameMode(activeButton_GameMode);
			prevBorderRect = gameModeText.borderWord.GetBorder();
		}

		private static void GetFinalToNonActiveColor_GameMode()
		{
			destToNonActiveColor = GetWordColor_GameMode(activeButton_GameMode);
		}

		private static void GetInitialToNonActiveColor_GameMode()
		{
			curToNonActiveColor = GetWordColor_GameMode(activeButton_GameMode);
		}

		private static void UpdateTranfomationAction_GameMode(GameTime gameTime)
		{
			UpdateTransformation(gameTime);
			if(!isTranformationAction)
				EndTransformValues_GameMode();
			else
				UpdateTransformValues_GameMode();
		}

		private static void CreatePoofyText_GameMode()
		{
			Color outlineColor = GetWordColor_GameMode(activeButton_GameMode);
			isChangeScreenAction = true;
			switch(command)
			{
				case SelectCommands.Return:
					outlineColor = Color.Red;
					break;
				case SelectCommands.OK:
					outlineColor = Color.Green;
					break;
			}
			MessageClass.MakePoofyText(GetPoofyWord_GameMode(activeButton_GameMode),
				HUDpoofyTextCount,
				HUDpoofyTextLife,
				GetWordColor_GameMode(activeButton_GameMode),
				outlineColor);
		}
		#endregion

		#region "SettingsScreen"
		private static SettingsButtons ChangeActiveButton_Settings(SettingsButtons activeButton, SelectCommands command, bool isDemo)
		{
			SettingsButtons returnButton = activeButton;
			switch(activeButton)
			{
				case SettingsButtons.HowToPlay:
					switch(command)
					{
						case SelectCommands.Up:
							returnButton = SettingsButtons.Credits;
							break;
						case SelectCommands.Down:
							returnButton = SettingsButtons.Options;
							break;
					}
					break;
				case SettingsButtons.Options:
					switch(command)
					{
						case SelectCommands.Up:
							returnButton = SettingsButtons.HowToPlay;
							break;
						case SelectCommands.Down:
							returnButton = SettingsButtons.Controls;
							break;
					}
					break;
				case SettingsButtons.Controls:
					switch(command)
					{
						case SelectCommands.Up:
							returnButton = SettingsButtons.Options;
							break;
						case SelectCommands.Down:
							returnButton = SettingsButtons.Credits;
							break;
					}
					break;
				case SettingsButtons.Credits:
					switch(command)
					{
						case SelectCommands.Up:
							returnButton = SettingsButtons.Controls;
							break;
						case SelectCommands.Down:
							returnButton = SettingsButtons.HowToPlay;
							break;
					}
					break;
			}

			return returnButton;
		}

		private static void SetWordColor_Settings(SettingsButtons button, Color WordColor)
		{
			bool isActive = (WordColor == activeColor || WordColor == activeNotInFullVersion) ? true : false;
			switch(button)
			{
				case SettingsButtons.HowToPlay:
					if(isActive)
						settingsText.borderWord = settingsText.howToPlay;
					settingsText.howToPlay.color = WordColor;
					break;
				case SettingsButtons.Options:
					if(isActive)
						settingsText.borderWord = settingsText.options;
					settingsText.options.color = WordColor;
					break;
				case SettingsButtons.Controls:
					if(isActive)
						settingsText.borderWord = settingsText.controls;
					settingsText.controls.color = WordColor;
					break;
				case SettingsButtons.Credits:
					if(isActive)
						settingsText.borderWord = settingsText.credits;
					settingsText.credits.color = WordColor;
					break;
			}
		}

		public static Game1.CurrentUpdateScreen GetNextScreen_Settings(Game1.CurrentUpdateScreen curScreen, bool isPlayingGame)
		{
			isChangeScreenAction = false;
			switch(activeButton_Settings)
			{
				case SettingsButtons.HowToPlay:
					switch(command)
					{
						case SelectCommands.OK:
							return Game1.CurrentUpdateScreen.HowToPlay;
						case SelectCommands.Return:
							return isPlayingGame ? Game1.CurrentUpdateScreen.PausedScreen : Game1.CurrentUpdateScreen.MainMenu;
					}
					break;
				case SettingsButtons.Options:
					switch(command)
					{
						case SelectCommands.OK:
							return Game1.CurrentUpdateScreen.Options;
						case SelectCommands.Return:
							return isPlayingGame ? Game1.CurrentUpdateScreen.PausedScreen : Game1.CurrentUpdateScreen.MainMenu;
					}
					break;
				case SettingsButtons.Controls:
					switch(command)
					{
						case SelectCommands.OK:
							return Game1.CurrentUpdateScreen.HowToPlay;
						case SelectCommands.Return:
							return isPlayingGame ? Game1.CurrentUpdateScreen.PausedScreen : Game1.CurrentUpdateScreen.MainMenu;
					}
					break;
				case SettingsButtons.Credits:
					switch(command)
					{
						case SelectCommands.OK:
							return Game1.CurrentUpdateScreen.Credits;
						case SelectCommands.Return:
							return isPlayingGame ? Game1.CurrentUpdateScreen.PausedScreen : Game1.CurrentUpdateScreen.MainMenu;
					}
					break;
			}

			return curScreen;
		}

		public static void ResetGotoScreen_Settings()
		{
			prevButton_Settings = activeButton_Settings;
			activeButton_Settings = SettingsButtons.HowToPlay;

			SetWordColor_Settings(SettingsButtons.HowToPlay, activeColor);
			SetWordColor_Settings(SettingsButtons.Options, nonActiveColor);
			SetWordColor_Settings(SettingsButtons.Controls, nonActiveColor);
			SetWordColor_Settings(SettingsButtons.Credits, nonActiveColor);
		}

		public static void UpdateMenu_Settings(bool isDemo, GameTime gameTime)
		{
			if(!isTranformationAction)
			{
				command = HUD.GetSelectCommands();
				switch(command)
				{
					case SelectCommands.None:
						break;
					case SelectCommands.OK:
						CreatePoofyText_Settings();
						break;
					case SelectCommands.Return:
						CreatePoofyText_Settings();
						break;
					default:
						GetInitialToNonActiveColor_Settings();
						SetWordColor_Settings(activeButton_Settings, nonActiveColor);
						GetFinalToNonActiveColor_Settings();

						prevButton_Settings = activeButton_Settings;
						activeButton_Settings = ChangeActiveButton_Settings(activeButton_Settings, command, isDemo);

						GetInitialToActiveColorRect_Settings();
						SetWordColor_Settings(activeButton_Settings, activeColor);
						GetFinalToActiveColorRect_Settings();
						break;
				}
			}
			else
			{
				UpdateTranfomationAction_Settings(gameTime);
			}
		}

		private static Color GetWordColor_Settings(SettingsButtons button)
		{
			switch(button)
			{
				case SettingsButtons.HowToPlay:
					return settingsText.howToPlay.color;
				case SettingsButtons.Options:
					return settingsText.options.color;
				case SettingsButtons.Controls:
					return settingsText.controls.color;
				case SettingsButtons.Credits:
					return settingsText.credits.color;
			}

			return Color.White;
		}

		private static void SetTransformWordColor_Settings(SettingsButtons button, Color WordColor)
		{
			switch(button)
			{
				case SettingsButtons.HowToPlay:
					settingsText.howToPlay.color = WordColor;
					break;
				case SettingsButtons.Options:
					settingsText.options.color = WordColor;
					break;
				case SettingsButtons.Controls:
					settingsText.controls.color = WordColor;
					break;
				case SettingsButtons.Credits:
					settingsText.credits.color = WordColor;
					break;
			}
		}

		private static void UpdateTransformValues_Settings()
		{
			SetTransformWordColor_Settings(prevButton_Settings, GetTransToNonActiveColor());
			SetTransformWordColor_Settings(activeButton_Settings, GetTransToActiveColor());

			settingsText.borderWord.ConfineWord(GetTransBorderRect());

			settingsText.borderWord.getRows();
			settingsText.borderWord.length = settingsText.borderWord.getLength();
		}

		private static void StartTransformValues_Settings()
		{
			SetWordColor_Settings(prevButton_Settings, HUDTransformations.toNonActiveColor.initalColor);
			SetWordColor_Settings(activeButton_Settings, HUDTransformations.toActiveColor.initalColor);
			settingsText.borderWord.ConfineWord(HUDTransformations.transRect.initalRect);
		}

		private static void EndTransformValues_Settings()
		{
			SetWordColor_Settings(prevButton_Settings, HUDTransformations.toNonActiveColor.finalColor);
			SetWordColor_Settings(activeButton_Settings, HUDTransformations.toActiveColor.finalColor);
			settingsText.borderWord.ConfineWord(HUDTransformations.transRect.finalRect);
		}

		private static void GetFinalToActiveColorRect_Settings()
		{
			destToActiveColor = GetWordColor_Settings(activeButton_Settings);
			destBorderRect = settingsText.borderWord.GetBorder();

			if(prevBorderRect != destBorderRect)
			{
				StartTransformation();
				StartTransformValues_Settings();
			}
		}

		private static void GetInitialToActiveColorRect_Settings()
		{
			curToActiveColor = GetWordColor_Settings(activeButton_Settings);
			prevBorderRect = settingsText.borderWord.GetBorder();
		}

		private static void GetFinalToNonActiveColor_Settings()
		{
			destToNonActiveColor = GetWordColor_Settings(activeButton_Settings);
		}

		private static void GetInitialToNonActiveColor_Settings()
		{
			curToNonActiveColor = GetWordColor_Settings(activeButton_Settings);
		}

		private static void UpdateTranfomationAction_Settings(GameTime gameTime)
		{
			UpdateTransformation(gameTime);

			if(!isTranformationAction)
				EndTransformValues_Settings();
			else
				UpdateTransformValues_Settings();
		}

		private static Words GetPoofyWord_Settings(SettingsButtons button)
		{
			switch(button)
			{
				case SettingsButtons.HowToPlay:
					return settingsText.howToPlay;
				case SettingsButtons.Options:
					return settingsText.options;
				case SettingsButtons.Controls:
					return settingsText.controls;
				case SettingsButtons.Credits:
					return settingsText.credits;
				default:
					return settingsText.howToPlay;
			}
		}

		private static void CreatePoofyText_Settings()
		{
			Color outlineColor = GetWordColor_Settings(activeButton_Settings);
			isChangeScreenAction = true;
			switch(command)
			{
				case SelectCommands.Return:
					outlineColor = Color.Red;
					break;
				case SelectCommands.OK:
					outlineColor = Color.Green;
					break;
			}
			MessageClass.MakePoofyText(GetPoofyWord_Settings(activeButton_Settings),
				HUDpoofyTextCount,
				HUDpoofyTextLife,
				GetWordColor_Settings(activeButton_Settings),
				outlineColor);
		}
		#endregion

		#region "DifficultyScreen"
		private static DifficultyButtons ChangeActiveButton_Difficulty(DifficultyButtons activeButton, SelectCommands command, bool isDemo)
		{
			DifficultyButtons returnButton = activeButton;
			switch(activeButton)
			{
				case DifficultyButtons.Newbie:
					switch(command)
					{
						case SelectCommands.Up:
							returnButton = DifficultyButtons.Surprize;
							break;
						case SelectCommands.Down:
							returnButton = DifficultyButtons.ComeAtMeBrochacho;
							break;
					}
					break;
				case DifficultyButtons.ComeAtMeBrochacho:
					switch(command)
					{
						case SelectCommands.Up:
							returnButton = DifficultyButtons.Newbie;
							break;
						case SelectCommands.Down:
							returnButton = DifficultyButtons.CEOofBosstown;
							break;
					}
					break;
				case DifficultyButtons.CEOofBosstown:
					switch(command)
					{
						case SelectCommands.Up:
							returnButton = DifficultyButtons.ComeAtMeBrochacho;
							break;
						case SelectCommands.Down:
							returnButton = DifficultyButtons.GetReadyToDie;
							break;
					}
					break;
				case DifficultyButtons.GetReadyToDie:
					switch(command)
					{
						case SelectCommands.Up:
							returnButton = DifficultyButtons.CEOofBosstown;
							break;
						case SelectCommands.Down:
							returnButton = DifficultyButtons.Surprize;
							break;
					}
					break;
				case DifficultyButtons.Surprize:
					switch(command)
					{
						case SelectCommands.Up:
							returnButton = DifficultyButtons.GetReadyToDie;
							break;
						case SelectCommands.Down:
							returnButton = DifficultyButtons.Newbie;
							break;
					}
					break;
			}

			return returnButton;
		}

		private static void SetWordColor_Difficulty(DifficultyButtons button, Color WordColor)
		{
			bool isActive = (WordColor == activeColor || WordColor == activeNotInFullVersion) ? true : false;
			switch(button)
			{
				case DifficultyButtons.Newbie:
					if(isActive)
						difficultyText.borderWord = difficultyText.d1;
					difficultyText.d1.color = WordColor;
					break;
				case DifficultyButtons.ComeAtMeBrochacho:
					if(isActive)
						difficultyText.borderWord = difficultyText.d2;
					difficultyText.d2.color = WordColor;
					break;
				case DifficultyButtons.CEOofBosstown:
					if(isActive)
						difficultyText.borderWord = difficultyText.d3;
					difficultyText.d3.color = WordColor;
					break;
				case DifficultyButtons.GetReadyToDie:
					if(isActive)
						difficultyText.borderWord = difficultyText.c4;
					difficultyText.c4.color = WordColor;
					break;
				case DifficultyButtons.Surprize:
					if(isActive)
						difficultyText.borderWord = difficultyText.suprize;
					difficultyText.suprize.color = WordColor;
					break;
			}
		}

		public static Game1.CurrentUpdateScreen GetNextScreen_Difficulty(Game1.CurrentUpdateScreen curScreen, bool isDemo)
		{
			isChangeScreenAction = false;
			switch(activeButton_Difficulty)
			{
				case DifficultyButtons.Newbie:
					switch(command)
					{
						case SelectCommands.OK:
							return Game1.CurrentUpdateScreen.Customazation;
						case SelectCommands.Return:
							return Game1.CurrentUpdateScreen.ChooseGameMode;
					}
					break;
				case DifficultyButtons.ComeAtMeBrochacho:
					switch(command)
					{
						case SelectCommands.OK:
							return Game1.CurrentUpdateScreen.Customazation;
						case SelectCommands.Return:
							return Game1.CurrentUpdateScreen.ChooseGameMode;
					}
					break;
				case DifficultyButtons.CEOofBosstown:
					switch(command)
					{
						case SelectCommands.OK:
							return Game1.CurrentUpdateScreen.Customazation;
						case SelectCommands.Return:
							return Game1.CurrentUpdateScreen.ChooseGameMode;
					}
					break;
				case DifficultyButtons.GetReadyToDie:
					switch(command)
					{
						case SelectCommands.OK:
							return isDemo ? curScreen : Game1.CurrentUpdateScreen.Customazation;
						case SelectCommands.Return:
							return Game1.CurrentUpdateScreen.ChooseGameMode;
					}
					break;
				case DifficultyButtons.Surprize:
					switch(command)
					{
						case SelectCommands.OK:
							return isDemo ? curScreen : Game1.CurrentUpdateScreen.Customazation;
						case SelectCommands.Return:
							return Game1.CurrentUpdateScreen.ChooseGameMode;
					}
					break;
			}

			return curScreen;
		}

		public static void ResetGotoScreen_Difficulty(bool isDemo)
		{
			prevButton_Difficulty = activeButton_Difficulty;
			activeButton_Difficulty = DifficultyButtons.Newbie;

			SetWordColor_Difficulty(DifficultyButtons.Newbie, activeColor);
			SetWordColor_Difficulty(DifficultyButtons.ComeAtMeBrochacho, nonActiveColor);
			SetWordColor_Difficulty(DifficultyButtons.CEOofBosstown, nonActiveColor);
			SetWordColor_Difficulty(DifficultyButtons.GetReadyToDie, isDemo ? nonActiveNotInFullVersion : nonActiveColor);
			SetWordColor_Difficulty(DifficultyButtons.Surprize, isDemo ? nonActiveNotInFullVersion : nonActiveColor);
		}

		public static void UpdateMenu_Difficulty(bool isDemo, GameTime gameTime)
		{
			if(!isTranformationAction)
			{
				command = HUD.GetSelectCommands();
				switch(command)
				{
					case SelectCommands.None:
						break;
					case SelectCommands.OK:
						if(!isDemo || activeButton_Difficulty == DifficultyButtons.Newbie || activeButton_Difficulty == DifficultyButtons.ComeAtMeBrochacho || activeButton_Difficulty == DifficultyButtons.CEOofBosstown)
							CreatePoofyText_Difficulty();
						break;
					case SelectCommands.Return:	//Return Command
						CreatePoofyText_Difficulty();
						break;
					default:
						GetInitialToNonActiveColor_Difficulty();
						if(!isDemo || activeButton_Difficulty == DifficultyButtons.Newbie || activeButton_Difficulty == DifficultyButtons.ComeAtMeBrochacho || activeButton_Difficulty == DifficultyButtons.CEOofBosstown)
							SetWordColor_Difficulty(activeButton_Difficulty, nonActiveColor);
						else
							SetWordColor_Difficulty(activeButton_Difficulty, nonActiveNotInFullVersion);
						GetFinalToNonActiveColor_Difficulty();

						prevButton_Difficulty = activeButton_Difficulty;
						activeButton_Difficulty = ChangeActiveButton_Difficulty(activeButton_Difficulty, command, isDemo);

						GetInitialToActiveColorRect_Difficulty();
						if(!isDemo || activeButton_Difficulty == DifficultyButtons.Newbie || activeButton_Difficulty == DifficultyButtons.ComeAtMeBrochacho || activeButton_Difficulty == DifficultyButtons.CEOofBosstown)
							SetWordColor_Difficulty(activeButton_Difficulty, activeColor);
						else
							SetWordColor_Difficulty(activeButton_Difficulty, activeNotInFullVersion);
						GetFinalToActiveColorRect_Difficulty();
						break;
				}
			}
			else
			{
				UpdateTranfomationAction_Difficulty(gameTime);
			}
		}

		private static Color GetWordColor_Difficulty(DifficultyButtons button)
		{
			switch(button)
			{
				case DifficultyButtons.Newbie:
					return difficultyText.d1.color;
				case DifficultyButtons.ComeAtMeBrochacho:
					return difficultyText.d2.color;
				case DifficultyButtons.CEOofBosstown:
					return difficultyText.d3.color;
				case DifficultyButtons.GetReadyToDie:
					return difficultyText.c4.color;
				case DifficultyButtons.Surprize:
					return difficultyText.suprize.color;
			}

			return Color.White;
		}

		private static void SetTransformWordColor_Difficulty(DifficultyButtons button, Color WordColor)
		{
			switch(button)
			{
				case DifficultyButtons.Newbie:
					difficultyText.d1.color = WordColor;
					break;
				case DifficultyButtons.ComeAtMeBrochacho:
					difficultyText.d2.color = WordColor;
					break;
				case DifficultyButtons.CEOofBosstown:
					difficultyText.d3.color = WordColor;
					break;
				case DifficultyButtons.GetReadyToDie:
					difficultyText.c4.color = WordColor;
					break;
				case DifficultyButtons.Surprize:
					difficultyText.suprize.color = WordColor;
					break;
			}
		}

		private static void UpdateTransformValues_Difficulty()
		{
			SetTransformWordColor_Difficulty(prevButton_Difficulty, GetTransToNonActiveColor());
			SetTransformWordColor_Difficulty(activeButton_Difficulty, GetTransToActiveColor());

			difficultyText.borderWord.ConfineWord(GetTransBorderRect());

			difficultyText.borderWord.getRows();
			difficultyText.borderWord.length = difficultyText.borderWord.getLength();
		}

		private static void StartTransformValues_Difficulty()
		{
			SetWordColor_Difficulty(prevButton_Difficulty, HUDTransformations.toNonActiveColor.initalColor);
			SetWordColor_Difficulty(activeButton_Difficulty, HUDTransformations.toActiveColor.initalColor);
			difficultyText.borderWord.ConfineWord(HUDTransformations.transRect.initalRect);
		}

		private static void EndTransformValues_Difficulty()
		{
			SetWordColor_Difficulty(prevButton_Difficulty, HUDTransformations.toNonActiveColor.finalColor);
			SetWordColor_Difficulty(activeButton_Difficulty, HUDTransformations.toActiveColor.finalColor);
			difficultyText.borderWord.ConfineWord(HUDTransformations.transRect.finalRect);
		}

		private static void GetFinalToActiveColorRect_Difficulty()
		{
			destToActiveColor = GetWordColor_Difficulty(activeButton_Difficulty);
			destBorderRect = difficultyText.borderWord.GetBorder();

			if(prevBorderRect != destBorderRect)
			{
				StartTransformation();
				StartTransformValues_Difficulty();
			}
		}

		private static void GetInitialToActiveColorRect_Difficulty()
		{
			curToActiveColor = GetWordColor_Difficulty(activeButton_Difficulty);
			prevBorderRect = difficultyText.borderWord.GetBorder();
		}

		private static void GetFinalToNonActiveColor_Difficulty()
		{
			destToNonActiveColor = GetWordColor_Difficulty(activeButton_Difficulty);
		}

		private static void GetInitialToNonActiveColor_Difficulty()
		{
			curToNonActiveColor = GetWordColor_Difficulty(activeButton_Difficulty);
		}

		private static void UpdateTranfomationAction_Difficulty(GameTime gameTime)
		{
			UpdateTransformation(gameTime);

			if(!isTranformationAction)
				EndTransformValues_Difficulty();
			else
				UpdateTransformValues_Difficulty();
		}

		private static Words GetPoofyWord_Difficulty(DifficultyButtons button)
		{
			switch(button)
			{
				case DifficultyButtons.Newbie:
					return difficultyText.d1;
				case DifficultyButtons.ComeAtMeBrochacho:
					return difficultyText.d2;
				case DifficultyButtons.CEOofBosstown:
					return difficultyText.d3;
				case DifficultyButtons.GetReadyToDie:
					return difficultyText.c4;
				case DifficultyButtons.Surprize:
					return difficultyText.suprize;
				default:
					return difficultyText.d1;
			}
		}
		#endregion

		#endregion
	}
}
