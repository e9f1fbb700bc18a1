using System.IO;
using NorneLix;
using Xunit;

/// <summary>
/// The battle terrain, driven as the game's scripts drive it: Lua calling the registered
/// FightLand.LandData / FightLand.Land wraps on the shipped Assets/FightLand/sample.land
/// (32x16; bedrock row y=0; soil up to y=5; a hill peaking at (20,9); a ledge of 2 on row 11, x 3..8).
/// </summary>
public class FightLandTests
{
	// Loads the sample into ld, makes land over it, and gives s(...) to join results into one string.
	const string Prelude = @"
		local function s(...) local t = {...} for i = 1, select('#', ...) do t[i] = tostring(t[i]) end return table.concat(t, ' ') end
		local ld = FightLand.LandData.New()
		fl_done = nil
		ld:load('FightLand/sample.land', function(ok) fl_done = ok end)
		local land = FightLand.Land.New()
		land:init(ld)
	";

	static string Run(string lua)
	{
		TestEnv.Boot();
		object[] r = Lua.Inst.DoString(Prelude + lua, "FightLandTests");
		Assert.NotNull(r);
		return (string)r[0];
	}

	[Fact]
	public void LandSizeIsReadAndSetFromLua()
	{
		Assert.Equal("32 16 5 16", Run(@"local size = ld.land_size
			local before = s(size.width, size.height)
			size.width = 5
			ld.land_size = size
			return before .. ' ' .. s(ld.land_size.width, ld.land_size.height)"));
	}

	[Fact]
	public void LoadReadsTheGridAndCallsBackIntoLua()
	{
		Assert.Equal("true FightLand/sample.land 32 255 1 0 1 0 2 0 true true false 7",
			Run(@"ld:set_data(2, 10, 7)
			return s(fl_done, ld.bfile_path, ld.world_width, ld:get_data(0, 0), ld:get_data(31, 5), ld:get_data(31, 6),
				ld:get_data(20, 9), ld:get_data(20, 10), land:get_data(3, 11), ld:get_data(9, 11),
				ld:is_beyond_valid_data(32, 0), ld:is_beyond_valid_data(0, -1), ld:is_beyond_valid_data(31, 15), land:get_data(2, 10))"));

		// A grid shorter than its header says, and a missing file: done(false), logged, nothing loaded.
		string bad = Path.Combine(TestEnv.WorkDir, "short.land");
		File.WriteAllBytes(bad, new byte[] { 4, 0, 0, 0, 4, 0, 0, 0, 1, 1, 1, 1, 1, 1, 1, 1 });
		int mark = TestEnv.LogMark();
		Assert.Equal("false false true",
			Run(@"local r = {}
			for _, p in ipairs({ '" + bad + @"', 'FightLand/none.land' }) do
				local d = FightLand.LandData.New()
				d:load(p, function(ok) r[#r + 1] = ok end)
				if #r == 2 then return s(r[1], r[2], d:is_beyond_valid_data(0, 0)) end
			end"));
		string log = TestEnv.LogSince(mark);
		Assert.Contains("bad land size 4x4", log);
		Assert.Contains("none.land", log);
	}

	[Fact]
	public void WorldAndCellConvertBothWays()
	{
		// The border is set before the load: 16x8 world units for 32x16 cells, two cells per unit.
		Assert.Equal("2 16 8 0 0 -1 8 0.25 0.25 31 15",
			Run(@"local b = FightLand.LandData.LandBorder.New()
			b.left = -8 b.right = 8 b.bottom = -4 b.top = 4
			local d = FightLand.LandData.New()
			d.land_border = b
			d:load('FightLand/sample.land', nil)
			land:init(d)
			local p, o, out = land:world_to_land_pos(0.3, 0.1), land:world_to_land_pos(-8, -4), land:world_to_land_pos(-8.1, 0)
			local v, e = land:land_to_world_pos(16, 8), land:land_to_world_pos(31, 15)
			local back = land:world_to_land_pos(e.x, e.y)
			return s(d.world_to_land_factor.x, p.x, p.y, o.x, o.y, out.x, out.y, v.x, v.y, back.x, back.y)"));
	}

	[Fact]
	public void WalkCrossesFlatGroundAndStopsAtAWall()
	{
		// Flat: 5 of 5 steps. The hill's foot at x=17 is a wall without climb (2 walked, 8 left);
		// with a climb of 1 the walker goes up to the peak and down the far side.
		Assert.Equal("5 0 5 6 | 2 8 16 6 false | 5 0 21 9 | 2 3 0 6",
			Run(@"local function w(...) local r = land:walk_on_land(...) return s(r.walk_times, r.remain_step, r.target_pos.x, r.target_pos.y) end
			return w(0, 6, 1, 5, 0) .. ' | ' .. w(14, 6, 1, 10, 0) .. ' ' .. tostring(land:can_walk_ahead(16, 6, 1, 0))
				.. ' | ' .. w(16, 6, 1, 5, 1) .. ' | ' .. w(2, 6, -1, 5, 0)"));
	}

	[Fact]
	public void ImpactEmptiesDestroyableCellsAndLeavesBedrock()
	{
		// Radius 2 around (10,1): soil within reach is emptied in the LandData itself; bedrock stays.
		Assert.Equal("0 0 0 0 0 255 1 1 false true",
			Run(@"land:land_pos_impact(10, 1, 2)
			return s(ld:get_data(10, 1), ld:get_data(10, 3), ld:get_data(12, 1), ld:get_data(8, 1), ld:get_data(11, 2),
				ld:get_data(10, 0), ld:get_data(12, 2), ld:get_data(10, 4), land:is_land_pos_can_destroy(10, 0), land:is_land_pos_can_destroy(10, 4))"));
	}
}
