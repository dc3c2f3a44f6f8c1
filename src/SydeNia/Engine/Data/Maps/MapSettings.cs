/*
 * Holds fixed settings for named map layouts on an 8 by 8 board, with one nested static class per
 * layout. Each layout pairs compile-time limits on how many tiles of each terrain kind may be
 * placed with a list of indices to remove from starting points and a preset terrain array. A
 * preset fills every tile with a default (ReplaceWithRandom in every layout but Plains, which uses
 * Grass), paints fixed water, bridge or mountain tiles over it, and writes the castle tiles last.
 * Indices run row by row, so index = row * 8 + column; for example, 59 is row 7, column 3. Each
 * preset array is built on first read and then cached.
 */
using BriveVia.Engine.Entity;
using TerrainTypes = SydeNia.Engine.Entity.TerrainTypes;

namespace SydeNia.Engine.Data.Maps
{
    /// <summary>
    /// Every nested class declares the same members: eight Max limits, RemoveFromStartingPoints and
    /// PresetTerrains.
    /// </summary>
    public static class MapSettings
    {
        /// <summary>
        /// Only the four castle tiles are fixed here, and the other 60 tiles are left as
        /// ReplaceWithRandom.
        /// </summary>
        public static class Normal
        {
            /// <summary>
            /// Because these limits are const, their values are copied into any referencing
            /// assembly when it compiles, so a change there takes effect only after that code is
            /// rebuilt.
            /// </summary>
            public const int MaxForests = 18;
            public const int MaxHills = 6;
            public const int MaxForestHills = 0;
            public const int MaxWaters = 0;
            /// <summary>
            /// The forest, hill and grass limits sum to 18 + 6 + 40 = 64, the full tile count of
            /// the board.
            /// </summary>
            public const int MaxGrass = 40;
            public const int MaxVolcanoAuto = 0;
            public const int MaxMountainAuto = 0;
            public const int MaxCastleAuto = 0;
            /// <summary>
            /// Backing store for PresetTerrains, null until the first read builds it.
            /// </summary>
            private static TerrainType[] _PresetTerrains;
            /// <summary>
            /// Null rather than an empty array, so any reader has to check for null before
            /// iterating.
            /// </summary>
            public static int[] RemoveFromStartingPoints = null;
            /// <summary>
            /// The getter returns the same cached array on every call, so writing into it changes
            /// the preset seen by every later caller.
            /// </summary>
            public static TerrainType[] PresetTerrains
            {
                get
                {
                    // Once the array has been built, later reads skip rebuilding it.
                    if (_PresetTerrains != null)
                        return _PresetTerrains;
                    // 8 * 8 gives 64 tiles, which matches the loop bound below.
                    _PresetTerrains = new TerrainType[8 * 8];
                    for (int i = 0; i < 64; i++)
                        _PresetTerrains[i] = TerrainTypes.ReplaceWithRandom;
                    // The castles are written after the fill so they replace the default. Indices
                    // 3 and 4 are columns 3 and 4 of row 0, and 59 and 60 are the same columns of
                    // row 7, so the two sides mirror each other across the board.
                    _PresetTerrains[3] = TerrainTypes.CastlePlayer1;
                    _PresetTerrains[4] = TerrainTypes.CastlePlayer1;
                    _PresetTerrains[59] = TerrainTypes.CastlePlayer2;
                    _PresetTerrains[60] = TerrainTypes.CastlePlayer2;
                    return _PresetTerrains;
                }
            }
        }
        /// <summary>
        /// Every tile is preset to Grass instead of ReplaceWithRandom, so apart from the castles
        /// the whole board is fixed. All limits except MaxGrass are zero.
        /// </summary>
        public static class Plains
        {
            public const int MaxForests = 0;
            public const int MaxHills = 0;
            public const int MaxForestHills = 0;
            public const int MaxWaters = 0;
            /// <summary>
            /// 60 grass tiles plus the four castle tiles make 64.
            /// </summary>
            public const int MaxGrass = 60;
            public const int MaxVolcanoAuto = 0;
            public const int MaxMountainAuto = 0;
            public const int MaxCastleAuto = 0;
            private static TerrainType[] _PresetTerrains;
            public static int[] RemoveFromStartingPoints = null;
            public static TerrainType[] PresetTerrains
            {
                get
                {
                    if (_PresetTerrains != null)
                        return _PresetTerrains;
                    _PresetTerrains = new TerrainType[8 * 8];
                    for (int i = 0; i < 64; i++)
                        _PresetTerrains[i] = TerrainTypes.Grass;
                    _PresetTerrains[3] = TerrainTypes.CastlePlayer1;
                    _PresetTerrains[4] = TerrainTypes.CastlePlayer1;
                    _PresetTerrains[59] = TerrainTypes.CastlePlayer2;
                    _PresetTerrains[60] = TerrainTypes.CastlePlayer2;
                    return _PresetTerrains;
                }
            }
        }
        /// <summary>
        /// The preset matches Normal, with four castles and the rest ReplaceWithRandom. Only the
        /// limits differ: more forest and hills, and less grass.
        /// </summary>
        public static class Forest
        {
            /// <summary>
            /// 40 + 8 + 16 = 64, the full tile count.
            /// </summary>
            public const int MaxForests = 40;
            public const int MaxHills = 8;
            public const int MaxForestHills = 0;
            public const int MaxWaters = 0;
            public const int MaxGrass = 16;
            public const int MaxVolcanoAuto = 0;
            public const int MaxMountainAuto = 0;
            public const int MaxCastleAuto = 0;
            private static TerrainType[] _PresetTerrains;
            public static int[] RemoveFromStartingPoints = null;
            public static TerrainType[] PresetTerrains
            {
                get
                {
                    if (_PresetTerrains != null)
                        return _PresetTerrains;
                    _PresetTerrains = new TerrainType[8 * 8];
                    for (int i = 0; i < 64; i++)
                        _PresetTerrains[i] = TerrainTypes.ReplaceWithRandom;
                    _PresetTerrains[3] = TerrainTypes.CastlePlayer1;
                    _PresetTerrains[4] = TerrainTypes.CastlePlayer1;
                    _PresetTerrains[59] = TerrainTypes.CastlePlayer2;
                    _PresetTerrains[60] = TerrainTypes.CastlePlayer2;
                    return _PresetTerrains;
                }
            }
        }
        /// <summary>
        /// A 4 by 4 block of water covers rows 2 to 5 and columns 2 to 5 in the middle of the
        /// board.
        /// </summary>
        public static class Lake
        {
            public const int MaxForests = 20;
            public const int MaxHills = 8;
            public const int MaxForestHills = 0;
            public const int MaxWaters = 0;
            public const int MaxGrass = 20;
            public const int MaxVolcanoAuto = 0;
            public const int MaxMountainAuto = 0;
            public const int MaxCastleAuto = 0;
            /// <summary>
            /// These are the top and bottom rows of the water block, rows 2 and 5. The middle water
            /// rows, 26 to 29 and 34 to 37, are not listed.
            /// </summary>
            public static int[] RemoveFromStartingPoints = new int[] { 
                18, 19, 20, 21, 
                42, 43, 44, 45
            };
            private static TerrainType[] _PresetTerrains = null;
            public static TerrainType[] PresetTerrains
            {
                get
                {
                    if (_PresetTerrains != null)
                        return _PresetTerrains;
                    _PresetTerrains = new TerrainType[8 * 8];
                    for (int i = 0; i < 64; i++)
                        _PresetTerrains[i] = TerrainTypes.ReplaceWithRandom;
                    // Each loop fills columns 2 to 5 of one row: 18 = 2 * 8 + 2 and 21 = 2 * 8 +
                    // 5, and each following row starts 8 later.
                    for (int i = 18; i <= 21; i++)
                        _PresetTerrains[i] = TerrainTypes.Water;
                    for (int i = 26; i <= 29; i++)
                        _PresetTerrains[i] = TerrainTypes.Water;
                    for (int i = 34; i <= 37; i++)
                        _PresetTerrains[i] = TerrainTypes.Water;
                    for (int i = 42; i <= 45; i++)
                        _PresetTerrains[i] = TerrainTypes.Water;
                    // The castles sit on rows 0 and 7, so they never overlap the water on rows 2
                    // to 5.
                    _PresetTerrains[3] = TerrainTypes.CastlePlayer1;
                    _PresetTerrains[4] = TerrainTypes.CastlePlayer1;
                    _PresetTerrains[59] = TerrainTypes.CastlePlayer2;
                    _PresetTerrains[60] = TerrainTypes.CastlePlayer2;
                    return _PresetTerrains;
                }
            }
        }
        /// <summary>
        /// Water crosses the board as a stepped band, from the left edge on row 2 to the right edge
        /// on row 5.
        /// </summary>
        public static class Stream
        {
            public const int MaxForests = 24;
            public const int MaxHills = 4;
            public const int MaxForestHills = 0;
            public const int MaxWaters = 0;
            public const int MaxGrass = 20;
            public const int MaxVolcanoAuto = 0;
            public const int MaxMountainAuto = 0;
            public const int MaxCastleAuto = 0;
            /// <summary>
            /// These are the stream's end tiles on rows 2 and 5, at the left and right board edges.
            /// </summary>
            public static int[] RemoveFromStartingPoints = new int[] { 16, 17, 46, 47 };
            private static TerrainType[] _PresetTerrains = null;
            public static TerrainType[] PresetTerrains
            {
                get
                {
                    if (_PresetTerrains != null)
                        return _PresetTerrains;
                    _PresetTerrains = new TerrainType[8 * 8];
                    for (int i = 0; i < 64; i++)
                        _PresetTerrains[i] = TerrainTypes.ReplaceWithRandom;
                    // Row 2 gets columns 0 to 1, row 3 gets 24 to 29 (columns 0 to 5), row 4 gets
                    // 34 to 39 (columns 2 to 7), and row 5 gets 46 to 47 (columns 6 to 7). Rows 3
                    // and 4 share columns 2 to 5, so the band stays connected.
                    for (int i = 16; i <= 17; i++)
                        _PresetTerrains[i] = TerrainTypes.Water;
                    for (int i = 24; i <= 29; i++)
                        _PresetTerrains[i] = TerrainTypes.Water;
                    for (int i = 34; i <= 39; i++)
                        _PresetTerrains[i] = TerrainTypes.Water;
                    for (int i = 46; i <= 47; i++)
                        _PresetTerrains[i] = TerrainTypes.Water;
                    _PresetTerrains[3] = TerrainTypes.CastlePlayer1;
                    _PresetTerrains[4] = TerrainTypes.CastlePlayer1;
                    _PresetTerrains[59] = TerrainTypes.CastlePlayer2;
                    _PresetTerrains[60] = TerrainTypes.CastlePlayer2;
                    return _PresetTerrains;
                }
            }
        }
        /// <summary>
        /// Water lies on rows 3 and 4 at columns 0 to 2 and 5 to 7. A two-wide bridge in columns 3
        /// and 4 runs through the gap from row 2 to row 5.
        /// </summary>
        public static class Bridge
        {
            public const int MaxForests = 8;
            public const int MaxHills = 4;
            public const int MaxForestHills = 0;
            public const int MaxWaters = 0;
            public const int MaxGrass = 36;
            public const int MaxVolcanoAuto = 0;
            public const int MaxMountainAuto = 0;
            public const int MaxCastleAuto = 0;
            /// <summary>
            /// These are the bridge tiles on rows 2 and 5, the ends of the bridge outside the water
            /// rows.
            /// </summary>
            public static int[] RemoveFromStartingPoints = new int[] { 19, 20, 43, 44 };
            private static TerrainType[] _PresetTerrains = null;
            public static TerrainType[] PresetTerrains
            {
                get
                {
                    if (_PresetTerrains != null)
                        return _PresetTerrains;
                    _PresetTerrains = new TerrainType[8 * 8];
                    for (int i = 0; i < 64; i++)
                        _PresetTerrains[i] = TerrainTypes.ReplaceWithRandom;
                    // 24 to 26 and 32 to 34 are columns 0 to 2 of rows 3 and 4. The loops for 29
                    // to 31 and 37 to 39 cover the right side, columns 5 to 7.
                    for (int i = 24; i <= 26; i++)
                        _PresetTerrains[i] = TerrainTypes.Water;
                    for (int i = 32; i <= 34; i++)
                        _PresetTerrains[i] = TerrainTypes.Water;
                    for (int i = 29; i <= 31; i++)
                        _PresetTerrains[i] = TerrainTypes.Water;
                    for (int i = 37; i <= 39; i++)
                        _PresetTerrains[i] = TerrainTypes.Water;
                    // No bridge index falls in a water range, so writing after the water replaces
                    // only ReplaceWithRandom tiles. 27, 28, 35 and 36 fill columns 3 and 4 between
                    // the two water blocks.
                    _PresetTerrains[19] = TerrainTypes.Bridge;
                    _PresetTerrains[20] = TerrainTypes.Bridge;
                    _PresetTerrains[27] = TerrainTypes.Bridge;
                    _PresetTerrains[28] = TerrainTypes.Bridge;
                    _PresetTerrains[35] = TerrainTypes.Bridge;
                    _PresetTerrains[36] = TerrainTypes.Bridge;
                    _PresetTerrains[43] = TerrainTypes.Bridge;
                    _PresetTerrains[44] = TerrainTypes.Bridge;
                    _PresetTerrains[3] = TerrainTypes.CastlePlayer1;
                    _PresetTerrains[4] = TerrainTypes.CastlePlayer1;
                    _PresetTerrains[59] = TerrainTypes.CastlePlayer2;
                    _PresetTerrains[60] = TerrainTypes.CastlePlayer2;
                    return _PresetTerrains;
                }
            }
        }
        /// <summary>
        /// Two mountain ridges reach in from the left and right edges across rows 2 to 5 and leave
        /// a pass down the middle. Columns 2 to 5 stay open on rows 2 and 5, and columns 3 to 4 on
        /// rows 3 and 4.
        /// </summary>
        public static class MountainPass
        {
            /// <summary>
            /// The forest, hill and grass limits sum to 16 + 16 + 8 = 40, the number of tiles left
            /// as ReplaceWithRandom: 64 minus 20 preset mountains minus 4 castle tiles.
            /// </summary>
            public const int MaxForests = 16;
            public const int MaxHills = 16;
            public const int MaxForestHills = 0;
            public const int MaxWaters = 0;
            public const int MaxGrass = 8;
            /// <summary>
            /// This is the only layout with nonzero MaxVolcanoAuto and MaxMountainAuto, and
            /// MaxCastleAuto is zero in every layout.
            /// </summary>
            public const int MaxVolcanoAuto = 4;
            public const int MaxMountainAuto = 24;
            public const int MaxCastleAuto = 0;
            /// <summary>
            /// The ridge ends on rows 2 and 5: 16, 17, 22, 23 and 40, 41, 46, 47 are mountains; 18,
            /// 21, 42 and 45 are the pass tiles next to them.
            /// </summary>
            public static int[] RemoveFromStartingPoints = new int[] { 16, 17, 18, 21, 22, 23, 40, 41, 42, 45, 46, 47 };
            private static TerrainType[] _PresetTerrains = null;
            public static TerrainType[] PresetTerrains
            {
                get
                {
                    if (_PresetTerrains != null)
                        return _PresetTerrains;
                    _PresetTerrains = new TerrainType[8 * 8];
                    // i <= 63 covers the same 64 tiles as i < 64 in the other layouts.
                    for (int i = 0; i <= 63; i++)
                        _PresetTerrains[i] = TerrainTypes.ReplaceWithRandom;
                    // The left ridge is two tiles wide on rows 2 and 5 and three wide on rows 3
                    // and 4, giving 2 + 3 + 3 + 2 = 10 tiles.
                    for (int i = 16; i <= 17; i++)
                        _PresetTerrains[i] = TerrainTypes.Mountain;
                    for (int i = 24; i <= 26; i++)
                        _PresetTerrains[i] = TerrainTypes.Mountain;
                    for (int i = 32; i <= 34; i++)
                        _PresetTerrains[i] = TerrainTypes.Mountain;
                    for (int i = 40; i <= 41; i++)
                        _PresetTerrains[i] = TerrainTypes.Mountain;
                    // The right ridge mirrors the left one at the opposite edge, adding another 10
                    // tiles.
                    for (int i = 22; i <= 23; i++)
                        _PresetTerrains[i] = TerrainTypes.Mountain;
                    for (int i = 29; i <= 31; i++)
                        _PresetTerrains[i] = TerrainTypes.Mountain;
                    for (int i = 37; i <= 39; i++)
                        _PresetTerrains[i] = TerrainTypes.Mountain;
                    for (int i = 46; i <= 47; i++)
                        _PresetTerrains[i] = TerrainTypes.Mountain;
                    // The castles are written last, and the ridges only touch rows 2 to 5, so no
                    // mountain is replaced.
                    _PresetTerrains[3] = TerrainTypes.CastlePlayer1;
                    _PresetTerrains[4] = TerrainTypes.CastlePlayer1;
                    _PresetTerrains[59] = TerrainTypes.CastlePlayer2;
                    _PresetTerrains[60] = TerrainTypes.CastlePlayer2;
                    return _PresetTerrains;
                }
            }

        }
    }
}
