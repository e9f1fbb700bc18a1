namespace FightLand {
    /// <summary>
    /// Outcome of Land.walk_on_land: steps not walked (blocked), steps walked, and where the
    /// walker ended.
    /// </summary>
    public class WalkOnLandResult {
        public int remain_step;
        public int walk_times;
        public LandPos target_pos;

        public WalkOnLandResult(int remain_step, int walk_times, LandPos target_pos) {
            this.remain_step = remain_step;
            this.walk_times = walk_times;
            this.target_pos = target_pos;
        }
    }
}
