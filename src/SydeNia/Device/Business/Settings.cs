/*
 * Exposes this game's settings, which live in SettingsVelrevia, as read-only static properties.
 * Sound, music and fight display changes are written to PlayerPrefs under keys starting with
 * "Dragonknight", storing 1 for true and 0 for false. Load should run before the getters are
 * relied on. It sets each of the four flags to true, replaces that with the stored value when the
 * key exists, and otherwise writes 1 so the default is saved. ShowLog, AutoCameraMove and Score
 * are read here but never set or loaded.
 */
using UnityEngine;
using BriveVia.Device.Business;

namespace SydeNia.Device.Business
{
	/// <summary>
	/// Static front over SettingsVelrevia. Each setter also writes through to PlayerPrefs as 1 or 0.
	/// </summary>
	public static class Settings
	{
		public static bool Sound { get { return SettingsVelrevia.Sound; } }
		public static bool ShowFighting { get { return SettingsVelrevia.ShowFighting; } }
		public static bool ShowLog { get { return SettingsVelrevia.ShowLog; } }
		public static bool AutoCameraMove { get { return SettingsVelrevia.AutoCameraMove; } }
		public static bool Music { get { return SettingsVelrevia.Music; } }
		public static bool FirstTime { get { return SettingsVelrevia.FirstTime; } }
		public static int Score { get { return SettingsVelrevia.Score; } }

		public static void SetFirstTime(bool value)
		{
			SettingsVelrevia.FirstTime = value;
			// Writes the value just stored in SettingsVelrevia, so memory and PlayerPrefs agree.
			PlayerPrefs.SetInt("DragonknightFirstTime", SettingsVelrevia.FirstTime ? 1 : 0);
		}
		
		public static void ToggleSound()
		{
			SettingsVelrevia.Sound = !SettingsVelrevia.Sound;
			PlayerPrefs.SetInt("DragonknightSound", SettingsVelrevia.Sound ? 1 : 0);
		}
		
		public static void ToggleMusic()
		{
			SettingsVelrevia.Music = !SettingsVelrevia.Music;
			PlayerPrefs.SetInt("DragonknightMusic", SettingsVelrevia.Music ? 1 : 0);
		}
		
		public static void ToggleFight()
		{
			SettingsVelrevia.ShowFighting = !SettingsVelrevia.ShowFighting;
			PlayerPrefs.SetInt("DragonknightShowFights", SettingsVelrevia.ShowFighting ? 1 : 0);
		}
		
		public static void Load()
		{
			SettingsVelrevia.FirstTime = true;
			if(PlayerPrefs.HasKey("DragonknightFirstTime"))
			{
				// Any stored value other than 1, not only 0, reads as false.
				SettingsVelrevia.FirstTime = (PlayerPrefs.GetInt("DragonknightFirstTime") == 1);
			}
			else
			{
				// A missing key is written as 1, so the next Load finds it and the true default is
				// kept.
				PlayerPrefs.SetInt("DragonknightFirstTime",1);
			}
			
			SettingsVelrevia.Sound = true;
			if(PlayerPrefs.HasKey("DragonknightSound"))
			{
				SettingsVelrevia.Sound = (PlayerPrefs.GetInt("DragonknightSound") == 1);
			}
			else
			{
				PlayerPrefs.SetInt("DragonknightSound",1);
			}
			
			SettingsVelrevia.Music = true;
			if(PlayerPrefs.HasKey("DragonknightMusic"))
			{
				SettingsVelrevia.Music = (PlayerPrefs.GetInt("DragonknightMusic") == 1);
			}
			else
			{
				PlayerPrefs.SetInt("DragonknightMusic",1);
			}
			
			SettingsVelrevia.ShowFighting = true;
			if(PlayerPrefs.HasKey("DragonknightShowFights"))
			{
				SettingsVelrevia.ShowFighting = (PlayerPrefs.GetInt("DragonknightShowFights") == 1);
			}
			else
			{
				PlayerPrefs.SetInt("DragonknightShowFights",1);
			}
		}
	}
}
