using System;
using UnityEngine;

namespace FightLand {
    /// <summary>
    /// Destructible 2-D battle terrain over a LandData grid (land x to the right, y up, row 0 at
    /// the bottom). Cells outside the grid read as empty. A walker stands in an empty cell
    /// resting on a solid one; "ground" under a column is the solid cell it would land on.
    /// </summary>
    public class Land {
        public LandData _land_data;
        // Second result of find_land_cross_point (its y); -1 when nothing was crossed.
        public int temporary_y;

        /// <summary>Uses land_data as this land's grid and makes this the LandKeeper's land.</summary>
        public void init(LandData land_data) {
            _land_data = land_data;
            temporary_y = 0;
            LandKeeper.land = this;
        }

        int width { get { return _land_data == null ? 0 : _land_data.land_size.width; } }
        int height { get { return _land_data == null ? 0 : _land_data.land_size.height; } }

        // Land cells per world unit, 1 where the factor was never set.
        float factor_x { get { return _land_data == null || _land_data.world_to_land_factor.x == 0f ? 1f : _land_data.world_to_land_factor.x; } }
        float factor_y { get { return _land_data == null || _land_data.world_to_land_factor.y == 0f ? 1f : _land_data.world_to_land_factor.y; } }

        public byte get_data(int x, int y) {
            return _land_data == null ? LandData.EMPTY : _land_data.get_data(x, y);
        }

        public void set_data(int x, int y, byte v) {
            if (_land_data != null)
                _land_data.set_data(x, y, v);
        }

        /// <summary>The cell holding world point (wx, wy); may lie outside the grid.</summary>
        public LandPos world_to_land_pos(float wx, float wy) {
            float left = _land_data == null ? 0f : _land_data.land_border.left;
            float bottom = _land_data == null ? 0f : _land_data.land_border.bottom;
            return new LandPos((int)Math.Floor((wx - left) * factor_x), (int)Math.Floor((wy - bottom) * factor_y));
        }

        /// <summary>World centre of cell (x, y), z = 0.</summary>
        public Vector3 land_to_world_pos(int x, int y) {
            float left = _land_data == null ? 0f : _land_data.land_border.left;
            float bottom = _land_data == null ? 0f : _land_data.land_border.bottom;
            return new Vector3(left + (x + 0.5f) / factor_x, bottom + (y + 0.5f) / factor_y, 0f);
        }

        public bool is_land_empty(byte v) {
            return v == LandData.EMPTY;
        }

        public bool is_land_pos_empty(int x, int y) {
            return is_land_empty(get_data(x, y));
        }

        /// <summary>Solid cells other than HARD (255) can be destroyed.</summary>
        public bool is_land_can_destroy(byte v) {
            return v != LandData.EMPTY && v != LandData.HARD;
        }

        public bool is_land_pos_can_destroy(int x, int y) {
            return is_land_can_destroy(get_data(x, y));
        }

        /// <summary>
        /// An impact at (x, y) with the given radius in cells: every destructible cell whose
        /// distance to (x, y) is at most radius becomes empty (radius 0: only that cell).
        /// </summary>
        public void land_pos_impact(int x, int y, byte radius) {
            int r = radius;
            for (int dy = -r; dy <= r; dy++)
                for (int dx = -r; dx <= r; dx++)
                    if (dx * dx + dy * dy <= r * r && is_land_pos_can_destroy(x + dx, y + dy))
                        set_data(x + dx, y + dy, LandData.EMPTY);
        }

        /// <summary>
        /// Walks from (x, y) up to step cells in direction dir (its sign: -1 left, +1 right),
        /// each step as can_walk_ahead allows (climbing at most climb cells), then dropping to the
        /// ground of the new column. Stops when blocked, or after dropping out of the bottom of
        /// the land (target y = -1). remain_step = step - walk_times.
        /// </summary>
        public WalkOnLandResult walk_on_land(int x, int y, int dir, int step, int climb) {
            if (step < 0)
                step = 0;
            int times = 0;
            while (times < step) {
                int ny;
                if (!step_ahead(x, y, dir, climb, out ny))
                    break;
                x += Math.Sign(dir);
                y = ny;
                times++;
                if (y < 0)
                    break;
            }
            return new WalkOnLandResult(step - times, times, new LandPos(x, y));
        }

        /// <summary>
        /// Where something at (x, y) touches the ground: inside solid land it rises to the first
        /// empty cell above; in the air it falls to the empty cell resting on the first solid cell
        /// below. Null when the column is outside the grid or has no ground below.
        /// </summary>
        public LandPos get_touch(int x, int y) {
            if (_land_data == null || x < 0 || x >= width)
                return null;
            if (!is_land_pos_empty(x, y)) {
                while (!is_land_pos_empty(x, y))
                    y++;
                return new LandPos(x, y);
            }
            int ny = drop(x, y);
            return ny < 0 ? null : new LandPos(x, ny);
        }

        /// <summary>
        /// Whether a walker at (x, y) can step one cell in direction dir (its sign): the next
        /// column must be inside the grid and have an empty cell at y or at most climb cells above.
        /// </summary>
        public bool can_walk_ahead(int x, int y, int dir, int climb) {
            int ny;
            return step_ahead(x, y, dir, climb, out ny);
        }

        /// <summary>Signed angle in degrees from a to b, counter-clockwise positive, in (-180, 180]; 0 for a zero vector.</summary>
        public static double vector_angle(Vector2 a, Vector2 b) {
            double cross = (double)a.x * b.y - (double)a.y * b.x;
            double dot = (double)a.x * b.x + (double)a.y * b.y;
            return Math.Atan2(cross, dot) * 180.0 / Math.PI;
        }

        /// <summary>
        /// Slope of the ground around (x, y), in degrees (world units; positive rising to the
        /// right): the surface (get_touch) at columns x - range and x + range (clamped to the grid,
        /// range at least 1; a column without ground counts as height y), angle from (1, 0).
        /// </summary>
        public double get_angle(int x, int y, int range) {
            if (width <= 0)
                return 0;
            if (range < 1)
                range = 1;
            int xl = Math.Max(0, Math.Min(width - 1, x - range));
            int xr = Math.Max(0, Math.Min(width - 1, x + range));
            if (xl == xr)
                return 0;
            LandPos pl = get_touch(xl, y);
            LandPos pr = get_touch(xr, y);
            int yl = pl == null ? y : pl.y;
            int yr = pr == null ? y : pr.y;
            return vector_angle(new Vector2(1f, 0f), new Vector2((xr - xl) / factor_x, (yr - yl) / factor_y));
        }

        /// <summary>
        /// Follows the cells of the segment (x0, y0) to (x1, y1) (Bresenham, both ends included)
        /// and returns the x of the first point with a solid cell within radius of it, its y going
        /// to temporary_y; -1 (and temporary_y = -1) when the segment crosses no land.
        /// </summary>
        public int find_land_cross_point(int x0, int y0, int x1, int y1, int radius) {
            int dx = Math.Abs(x1 - x0), sx = x0 < x1 ? 1 : -1;
            int dy = -Math.Abs(y1 - y0), sy = y0 < y1 ? 1 : -1;
            int err = dx + dy;
            int x = x0, y = y0;
            while (true) {
                if (touches_land(x, y, radius)) {
                    temporary_y = y;
                    return x;
                }
                if (x == x1 && y == y1)
                    break;
                int e2 = 2 * err;
                if (e2 >= dy) { err += dy; x += sx; }
                if (e2 <= dx) { err += dx; y += sy; }
            }
            temporary_y = -1;
            return -1;
        }

        /// <summary>
        /// Stamps other (a crater shape) onto this land with its cell (pivot_x, pivot_y) on
        /// (x, y): under every non-empty cell of other, a destructible cell here becomes empty.
        /// </summary>
        public void destory_by_other_land_data(LandData other, int x, int y, int pivot_x, int pivot_y) {
            if (other == null || other.land_data == null)
                return;
            for (int j = 0; j < other.land_size.height; j++)
                for (int i = 0; i < other.land_size.width; i++) {
                    if (other.get_data(i, j) == LandData.EMPTY)
                        continue;
                    int tx = x - pivot_x + i, ty = y - pivot_y + j;
                    if (is_land_pos_can_destroy(tx, ty))
                        set_data(tx, ty, LandData.EMPTY);
                }
        }

        // One step from (x, y) towards dir; ny is the new y after dropping to the ground (-1 when
        // there is none).
        bool step_ahead(int x, int y, int dir, int climb, out int ny) {
            ny = y;
            int nx = x + Math.Sign(dir);
            if (dir == 0 || nx < 0 || nx >= width)
                return false;
            for (int k = 0; k <= Math.Max(climb, 0); k++) {
                if (is_land_pos_empty(nx, y + k)) {
                    ny = drop(nx, y + k);
                    return true;
                }
            }
            return false;
        }

        // From empty cell (x, y), fall to the empty cell resting on solid ground; -1 if none.
        int drop(int x, int y) {
            if (y > height)
                y = height;
            while (y > 0 && is_land_pos_empty(x, y - 1))
                y--;
            return y > 0 ? y : -1;
        }

        bool touches_land(int x, int y, int radius) {
            int r = Math.Max(radius, 0);
            for (int dy = -r; dy <= r; dy++)
                for (int dx = -r; dx <= r; dx++)
                    if (dx * dx + dy * dy <= r * r && !is_land_pos_empty(x + dx, y + dy))
                        return true;
            return false;
        }
    }
}
