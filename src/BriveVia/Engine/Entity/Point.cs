/*
 * Serializable 3D point with float X, Y and Z written as XML attributes x, y and z. Points compare
 * by exact component values, so a Point can serve as a dictionary or set key. Equals, the == and
 * != operators and GetHashCode all agree on that value equality. Copy makes a new instance, and
 * each arithmetic operator returns a new Point rather than changing an operand.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;
using BriveVia.Engine.Constant;

namespace BriveVia.Engine.Entity {
    [Serializable]
	public class Point : IEquatable<Point> {

		[XmlAttribute("x")]
		public float X { get; set; }
		[XmlAttribute("y")]
		public float Y { get; set; }
		[XmlAttribute("z")]
		public float Z { get; set; }

		public Point() { }

		/// <summary>
		/// The two-coordinate form fixes Z at 0, so (3,4) equals (3,4,0).
		/// </summary>
		public Point(float x, float y) {
			X = x;
			Y = y;
			Z = 0;
		}

		public Point(float x, float y, float z) {
			X = x;
			Y = y;
			Z = z;
		}

		public override int GetHashCode() {
			// Sums the scaled components, so equal points always give equal hashes; e.g. (2,3,4)
			// gives 2000000 + 3000 + 4 = 2003004, and the int cast cuts off any fraction.
			return (int)((X * 1000000) + (Y * 1000) + Z);
		}

		public override bool Equals(object o) {
			if (ReferenceEquals(this, null) && ReferenceEquals(o, null)) {
				return true;
			}
			if (ReferenceEquals(this, null)) {
				return false;
			}
			if (ReferenceEquals(o, null)) {
				return false;
			}
			return this.X == ((Point)o).X && this.Y == ((Point)o).Y && this.Z == ((Point)o).Z;
		}

		public bool Equals(Point o) {
			if (ReferenceEquals(this, null) && ReferenceEquals(o, null)) {
				return true;
			}
			if (ReferenceEquals(this, null)) {
				return false;
			}
			if (ReferenceEquals(o, null)) {
				return false;
			}
			return this.X == o.X && this.Y == o.Y && this.Z == o.Z;
		}

		public Point Copy() {
			if (ReferenceEquals(this, null)) {
				return null;
			}
			return new Point(this.X, this.Y, this.Z);
		}

		/// <summary>
		/// Keeps X and Y but replaces Z, so (5,6,2).Copy(0) gives (5,6,0).
		/// </summary>
		public Point Copy(int overrideZ) {
			if (ReferenceEquals(this, null)) {
				return null;
			}
			return new Point(this.X, this.Y, overrideZ);
		}

		public static bool operator ==(Point left, Point right) {
			if (ReferenceEquals(left, null) && ReferenceEquals(right, null)) {
				return true;
			}
			if (ReferenceEquals(left, null)) {
				return false;
			}
			if (ReferenceEquals(right, null)) {
				return false;
			}
			return left.X == right.X && left.Y == right.Y && left.Z == right.Z;
		}

		public static bool operator !=(Point left, Point right) {
			if (ReferenceEquals(left, null) && ReferenceEquals(right, null)) {
				return false;
			}
			if (ReferenceEquals(left, null)) {
				return true;
			}
			if (ReferenceEquals(right, null)) {
				return true;
			}
			return !(left.X == right.X && left.Y == right.Y && left.Z == right.Z);
		}

		public static Point operator +(Point left, Point right) {
			return new Point() {
				X = left.X + right.X,
				Y = left.Y + right.Y,
				Z = left.Z + right.Z
			};
		}
		/// <summary>
		/// Adds 1 to all three components at once, so (1,1,0)++ gives (2,2,1).
		/// </summary>
		public static Point operator ++(Point left) {
			return new Point() {
				X = left.X + 1,
				Y = left.Y + 1,
				Z = left.Z + 1
			};
		}

		public static Point operator -(Point left, Point right) {
            // This == is the overloaded operator, so a null operand yields a null result instead
            // of an exception.
            if (left == null)
            {
                return null;
            }

            if (right == null) {
                return null;
            }
			return new Point() {
				X = left.X - right.X,
				Y = left.Y - right.Y,
				Z = left.Z - right.Z
			};
		}

		public static Point operator --(Point left) {
			return new Point() {
				X = left.X - 1,
				Y = left.Y - 1,
				Z = left.Z - 1
			};
        }

        /// <summary>
        /// Maps a cell of a maxX by maxY grid to the cell opposite it through the centre, keeping
        /// Z; with maxX 10 and maxY 8, (2,3) becomes (7,4).
        /// </summary>
        public Point Rotate180Degrees2D(int maxX, int maxY)
        {
            return new Point(maxX - 1 - X, maxY - 1 - Y, Z);
        }
        

		public override string ToString() {
			return string.Format("({0}:{1}:{2})", X, Y, Z);
		}
	}
}
