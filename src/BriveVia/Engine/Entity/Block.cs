/*
 * Represents one map cell, identified by BlockID. Only the ID, terrain type ID and HasTerrain flag
 * are written to XML, under the short names d, t and u. The resolved TerrainType, the effect
 * fields, the position and the links are XmlIgnore, so code must fill them in after loading.
 * Equality, hashing and both operators compare BlockID alone, so two distinct objects with the
 * same ID count as the same block in dictionaries, sets and == tests.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
namespace BriveVia.Engine.Entity
{
    [Serializable]
    public class Block
    {
        public Block()
        {
        }

        [XmlIgnore]
        public List<int> ConnectedToBlockIDs { get; set; }

        [XmlAttribute("d")]
        public int BlockID { get; set; }

        [XmlIgnore]
        public TerrainType Terrain { get; set; }

        [XmlAttribute("t")]
        public int TerrainTypeID { get; set; }

        [XmlAttribute("u")]
        public bool HasTerrain { get; set; }

        [XmlIgnore]
        public int UnderEffectID { get; set; }

        [XmlIgnore]
        public bool HasUnderEffectID { get; set; }

        [XmlIgnore]
        public bool StartingPoint { get; set; }

        /// <summary>
        /// Not serialized, so a deserialized block holds the zero vector until this is set.
        /// </summary>
        [XmlIgnore]
        public Vector3 ToVector3 { get; set; }

        [XmlIgnore]
        public Vector3 ToVector3Adjusted
        {
            get
            {
                // Adds the terrain's vertical offset to Y only: ToVector3 (2, 0, 5) with an
                // adjustment of 0.5 gives (2, 0.5, 5). Terrain must be set first, or reading this
                // throws NullReferenceException.
                return new Vector3(ToVector3.x, ToVector3.y + Terrain.YLevelAdjustment, ToVector3.z);
            }
        }

        /// <summary>
        /// Taken from the BlockID, which Equals compares, so equal blocks hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return BlockID;
        }

        public override bool Equals(object o)
        {
            // If both are null, return true.
            if (System.Object.ReferenceEquals(this, null) && System.Object.ReferenceEquals(o, null))
            {
                return true;
            }

            if (System.Object.ReferenceEquals(this, null))
            {
                return false;
            }
            if (System.Object.ReferenceEquals(o, null))
            {
                return false;
            }
            // A non-null argument that is not a Block makes this cast throw InvalidCastException
            // instead of returning false.
            Block b = (Block)o;
            return BlockID == b.BlockID;
        }

        public override string ToString()
        {
            return string.Format("b[{0} {1}]", BlockID, Terrain);
        }

        public static bool operator ==(Block left, Block right)
        {
            // If both are null, return true.
            if (System.Object.ReferenceEquals(left, null) && System.Object.ReferenceEquals(right, null))
            {
                return true;
            }

            // ReferenceEquals is used for the null checks because writing left == null here would
            // call this operator again and recurse without end.
            if (System.Object.ReferenceEquals(left, null))
            {
                return false;
            }
            if (System.Object.ReferenceEquals(right, null))
            {
                return false;
            }

            return left.BlockID == right.BlockID;
        }

        public static bool operator !=(Block left, Block right)
        {
            // If both are null, return false.
            if (System.Object.ReferenceEquals(left, null) && System.Object.ReferenceEquals(right, null))
            {
                return false;
            }

            if (System.Object.ReferenceEquals(left, null))
            {
                return true;
            }
            if (System.Object.ReferenceEquals(right, null))
            {
                return true;
            }

            // Mirrors operator == case by case, so a != b is always the negation of a == b,
            // including when either side is null.
            return !(left.BlockID == right.BlockID);
        }

    }
}
