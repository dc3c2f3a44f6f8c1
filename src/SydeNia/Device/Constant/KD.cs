using UnityEngine;
using BriveVia.Device.Business;
using SydeNia.Device.Scene;
using SydeNia.Engine.Host;
using SydeNia.Device.Scene.Units;
using SydeNia.Device.Business;

namespace SydeNia.Device.Constant
{
	public static class KD
	{
		/// <summary>
		/// Set once the instance has been built. From then on the getter returns the stored
		/// instance instead of constructing another.
		/// </summary>
		static bool AdControlLoaded = false;
		static AdsCanvas _AdControl;
		public static AdsCanvas AD
		{
			get
			{
				if(AdControlLoaded)
				{
					return _AdControl;
				}
				else
				{
					_AdControl = new AdsCanvas();
					AdControlLoaded = true;
					return _AdControl;
				}
			}
		}

		/// <summary>
		/// Same lazy pattern as AD: the first read of GameControl builds the instance, and every
		/// later read returns it.
		/// </summary>
		static bool GameControlLoaded = false;
		static GameControl _GameControl;
		public static GameControl GameControl
		{
			get
			{
				if(GameControlLoaded)
				{
					return _GameControl;
				}
				else
				{
					_GameControl = new GameControl();
					GameControlLoaded = true;
					return _GameControl;
				}
			}
		}

		static TerrainSceneController _TerrainPlacementer;
		public static TerrainSceneController TerrainPlacementer
		{
			get { return _TerrainPlacementer; }
			set { _TerrainPlacementer = value; }
		}

		/// <summary>
		/// The MultiplayerExt instance. Tutorial.Run cancels all network activity through this
		/// slot.
		/// </summary>
		static MultiplayerExt _WWW;
		public static MultiplayerExt WWW
		{
			get { return _WWW; }
			set { _WWW = value; }
		}

		static MainSceneController _MainScene;
		public static MainSceneController MainScene
		{
			get { return _MainScene; }
			set { _MainScene = value; }
		}

		static Ability _UnitAbility;
		public static Ability UnitAbility
		{
			get { return _UnitAbility; }
			set { _UnitAbility = value; }
		}

		static Placement _UnitPlacement;
		public static Placement UnitPlacement
		{
			get { return _UnitPlacement; }
			set { _UnitPlacement = value; }
		}

		static AnimationExt _UnitAnimation;
		public static AnimationExt UnitAnimation
		{
			get { return _UnitAnimation; }
			set { _UnitAnimation = value; }
		}

		static MapSceneController _MapDisplay;
		public static MapSceneController MapDisplayControl
		{
			get { return _MapDisplay; }
			set { _MapDisplay = value; }
		}

		static AudioSource _AudioSource;
		public static AudioSource AudioSource
		{
			get { return _AudioSource; }
			set { _AudioSource = value; }
		}

		/// <summary>
		/// Tutorial.Yes starts the tutorial through this slot instead of calling Run on itself, so
		/// this slot must be assigned before Yes is clicked.
		/// </summary>
		static Tutorial _Tutorial;
		public static Tutorial Tutorial
		{
			get { return _Tutorial; }
			set { _Tutorial = value; }
		}
	}
}
