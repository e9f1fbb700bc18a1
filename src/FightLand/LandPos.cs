namespace FightLand {
    /// <summary>A cell position in land coordinates (x to the right, y up, row 0 at the bottom).</summary>
    public class LandPos {
        public int x;
        public int y;

        public LandPos(int x, int y) {
            this.x = x;
            this.y = y;
        }
    }
}
