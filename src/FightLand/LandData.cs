// Land data file format (*.land), little-endian:
//   offset 0: int32 width   (cells along x, > 0)
//   offset 4: int32 height  (cells along y, > 0)
//   offset 8: width*height bytes, the grid, row by row: row 0 is the bottom row (land y = 0),
//             and cell (x, y) is byte 8 + y*width + x. Extra bytes after the grid are ignored.
// Cell values: 0 = empty (air); 255 = solid and indestructible; 1..254 = solid and destructible.
// A relative path given to load() is taken from Application.dataPath (the Assets folder), so
// "FightLand/sample.land" reads Assets/FightLand/sample.land; a leading "file://" is dropped.
using System;
using System.IO;
using UnityEngine;
using NorneLix;

namespace FightLand {
    /// <summary>
    /// The terrain grid of a battle: one byte per cell, plus where the grid lies in the world.
    /// land_border gives the world rectangle the grid covers: left/right are the world x of land
    /// x = 0 and x = width, bottom/top the world y of land y = 0 and y = height.
    /// </summary>
    public class LandData {
        public const byte EMPTY = 0;
        public const byte HARD = 255;

        public struct LandBorder {
            public float left;
            public float right;
            public float top;
            public float bottom;
        }

        public struct LandSize {
            public int width;
            public int height;
        }

        public string bfile_path;
        public LandBorder land_border;
        public LandSize land_size;
        public byte[] land_data;
        // Land cells per world unit along x and y.
        public Vector2 world_to_land_factor;
        public float world_width;
        public float world_height;

        /// <summary>
        /// Reads the land file at path (format at the top of this file), then calls done(true), or
        /// done(false) after logging the reason when the file is missing or malformed (the data is
        /// then left as it was). If land_border was not set beforehand (right &lt;= left or
        /// top &lt;= bottom) it becomes left = 0, bottom = 0, right = width, top = height, i.e.
        /// one world unit per cell. world_width, world_height and world_to_land_factor are
        /// derived from land_border and the size.
        /// </summary>
        public void load(string path, LuaFunction done) {
            bool ok = false;
            try {
                string full = path;
                if (full.StartsWith("file://"))
                    full = full.Substring(7);
                if (!Path.IsPathRooted(full))
                    full = Path.Combine(Application.dataPath, full);
                byte[] bytes = File.ReadAllBytes(full);
                if (bytes.Length < 8)
                    throw new InvalidDataException("land file too short: " + full);
                int w = BitConverter.ToInt32(bytes, 0);
                int h = BitConverter.ToInt32(bytes, 4);
                if (!BitConverter.IsLittleEndian) {
                    w = (int)((uint)bytes[0] | (uint)bytes[1] << 8 | (uint)bytes[2] << 16 | (uint)bytes[3] << 24);
                    h = (int)((uint)bytes[4] | (uint)bytes[5] << 8 | (uint)bytes[6] << 16 | (uint)bytes[7] << 24);
                }
                if (w <= 0 || h <= 0 || (long)w * h > bytes.Length - 8)
                    throw new InvalidDataException("bad land size " + w + "x" + h + " in " + full);
                byte[] grid = new byte[w * h];
                Buffer.BlockCopy(bytes, 8, grid, 0, grid.Length);

                bfile_path = path;
                land_data = grid;
                land_size.width = w;
                land_size.height = h;
                if (land_border.right <= land_border.left || land_border.top <= land_border.bottom) {
                    land_border.left = 0f;
                    land_border.bottom = 0f;
                    land_border.right = w;
                    land_border.top = h;
                }
                world_width = land_border.right - land_border.left;
                world_height = land_border.top - land_border.bottom;
                world_to_land_factor = new Vector2(w / world_width, h / world_height);
                ok = true;
            } catch (Exception e) {
                Debugger.LogError("LandData.load " + path + ": " + e.Message);
            }
            if (done != null)
                Lua.Inst.CallFunctionWithoutRet(done, ok);
        }

        /// <summary>True when (x, y) is outside the grid, or no grid is loaded.</summary>
        public bool is_beyond_valid_data(int x, int y) {
            return land_data == null || x < 0 || y < 0 || x >= land_size.width || y >= land_size.height
                || y * land_size.width + x >= land_data.Length;
        }

        /// <summary>The cell at (x, y); EMPTY outside the grid.</summary>
        public byte get_data(int x, int y) {
            if (is_beyond_valid_data(x, y))
                return EMPTY;
            return land_data[y * land_size.width + x];
        }

        /// <summary>Writes the cell at (x, y); ignored outside the grid.</summary>
        public void set_data(int x, int y, byte v) {
            if (is_beyond_valid_data(x, y))
                return;
            land_data[y * land_size.width + x] = v;
        }
    }
}
