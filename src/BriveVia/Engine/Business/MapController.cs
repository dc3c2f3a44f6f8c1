/*
 * Base for maps that load themselves, copy themselves and turn a clicked position into a block,
 * with ID-keyed block lookup over the inherited BlocksByBlockID and a serialisable form holding
 * Blocks.
 */
using System;
using BriveVia.Engine.Data;
using BriveVia.Engine.Entity;
using BriveVia.Engine.Constant;
using System.Xml.Serialization;
using UnityEngine;

namespace BriveVia.Engine.Business
{
    [Serializable]
    public abstract class MapController : Map
    {
	    
        public abstract void Load();

        public virtual Block TranlateVector3ClickToBlock(Vector3 v)
        {
            // The base version only logs and returns null for no block; subclasses can override
            // it.
            Lo.g("base.TranlateVector3ClickToBlock v", v);
            return null;
        }

        public virtual int TranlateVector3ClickToBlockID(Vector3 v)
        {
            // Here -1 is the no-block result.
            Lo.g("base.TranlateVector3ClickToBlockID v", v);
            return -1;
        }

        public abstract MapController Copy();

        public  Map GetMap()
        {
            return this;
        }

        public Block GetBlock(int ID)
        {
            Block b = null;
            // An unknown ID gives null instead of throwing.
            if (this.BlocksByBlockID.TryGetValue(ID, out b))
            {
                return b;
            }
            return null;
        }

        public void SetBlock(int ID, Block block)
        {
            // Indexer assignment adds a new ID or replaces the block already stored under it.
            this.BlocksByBlockID[ID] = block;
        }

        public MapSerializable ToSerial()
        {
            Lo.g("ToSerial");
            return new MapSerializable()
            {
                Blocks = this.Blocks,
            };
        }
    }
}
