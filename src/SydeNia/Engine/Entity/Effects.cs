/*
 * Declares the status effects as shared static instances, so far only Stun, and builds an ID-keyed
 * lookup of them on first read.
 */
using System;
using System.Collections.Generic;
using BriveVia.Engine.Entity;
using static BriveVia.Engine.Constant.WESS;

namespace SydeNia.Engine.Entity
{
	public static class Effects
	{
		private static object Lock = new Object();

		/// <summary>
		/// Lasts 2 turns and breaks on attack; it records the shield bash as the number 5 rather
		/// than a reference to Attacks.RookShieldBash, so setting up Effects never reads Attacks,
		/// whose own setup reads Effects.Stun.
		/// </summary>
		public static Effect Stun = new Effect()
		{
			EffectID = 1, 
			BasedOnElement = Elements.Physical,
			Name = "Stun",
			DescribeUnderEffect = "STUNNED",
			AttackID = 5,
			Auraed = null,
			BonusBaneStat = StatTypes.Stun,
			BonusBaneStatExtra = 0,
			BonusBaneValue = 0,
			BreaksOnAttack = true,
			LastsForTurns = 2,
		};

		private static Dictionary<int,Effect> _EffectsByID = null;
		public static Dictionary<int,Effect> EffectsByID
		{
			get
			{
				lock (Lock)
					if (_EffectsByID != null)
						return _EffectsByID;

				lock (Lock)
				{
					if (_EffectsByID != null)
						return _EffectsByID;

					_EffectsByID = new Dictionary<int,Effect>();
					_EffectsByID.Add(Effects.Stun.EffectID, Effects.Stun);
				}

				return _EffectsByID;
			}
		}
	}
}
