/*
 * Declares the elements that attacks and effects are based on as shared static instances, and
 * builds an ID-keyed lookup of all six on first read.
 */
using System;
using System.Collections.Generic;
using BriveVia.Engine.Entity;

namespace SydeNia.Engine.Entity
{
	public static class Elements
	{
		private static object Lock = new Object();

		/// <summary>
		/// IDs are not contiguous: they run 0 to 4, then jump to 9 for Stealth, so an ID is a
		/// dictionary key and not a position in a list.
		/// </summary>
		public static Element Physical = new Element()
		{
			ElementID = 0,
			Name = "Physical",
		};

		public static Element All = new Element()
		{
			ElementID = 1,
			Name = "All",
		};

		public static Element Fire = new Element()
		{
			ElementID = 2,
			Name = "Fire",
		};

		public static Element Heal = new Element()
		{
			ElementID = 3,
			Name = "Heal",
		};

		/// <summary>
		/// The field name and the display Name differ: the field is Frost, but the Name is "Ice".
		/// </summary>
		public static Element Frost = new Element()
		{
			ElementID = 4,
			Name = "Ice",
		};

		public static Element Stealth = new Element()
		{
			ElementID = 9,
			Name = "Stealth",
		};

		private static Dictionary<int,Element> _ElementsByID = null;
		public static Dictionary<int,Element> ElementsByID
		{
			get
			{
				lock (Lock)
					if (_ElementsByID != null)
						return _ElementsByID;

				lock (Lock)
				{
					if (_ElementsByID != null)
						return _ElementsByID;

					_ElementsByID = new Dictionary<int, Element>();
					_ElementsByID.Add(Physical.ElementID, Physical);
					_ElementsByID.Add(All.ElementID, All);
					_ElementsByID.Add(Fire.ElementID, Fire);
					_ElementsByID.Add(Heal.ElementID, Heal);
					_ElementsByID.Add(Frost.ElementID, Frost);
					_ElementsByID.Add(Stealth.ElementID, Stealth);
					return _ElementsByID;
				}
			}
		}
	}
}
