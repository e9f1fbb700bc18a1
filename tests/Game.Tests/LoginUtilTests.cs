/*
 * Calls LoginUtil's PHP POST and web GET requests from Lua against a local LoginServer. The tests
 * pump frames until Lua flags change, then check callback values, call counts and the requests the
 * server recorded. RunUntil checks its Lua condition before each frame, sleeping 2 ms between
 * frames, and reports whether the condition became true within the limit.
 */
using System.Threading;
using NorneLix;
using UnityEngine;
using Xunit;

/// <summary>
/// LoginUtil as Lua reaches it (ManagerFactory.Instance:LoginMgr()), against the sign-in web service
/// stand-in (stubs/LoginServer) on 127.0.0.1.
/// </summary>
public class LoginUtilTests
{
	readonly Lua lua;

	public LoginUtilTests()
	{
		TestEnv.Boot();
		lua = Lua.Inst;
	}

	internal static bool RunUntil(string luaCondition, int frames = 5000)
	{
		for (int i = 0; i < frames; i++)
		{
			// true.Equals treats nil or any non-boolean result as not yet met.
			if (true.Equals(Lua.Inst.DoString("return " + luaCondition)[0])) return true;
			PlayerLoop.RunFrame();
			Thread.Sleep(2);
		}
		return false;
	}

	[Fact]
	public void PhpPostIsRetriedUntilAnsweredAndReportsAFailureAfterItsLastTry()
	{
		using (LoginServer server = new LoginServer())
		{
			// The first two tries get 500 and the third succeeds: three POSTs, one callback.
			server.Answer("/login.php", 500, "busy");
			server.Answer("/login.php", 500, "busy");
			server.Answer("/login.php", 200, "{\"uid\":\"7\",\"name\":\"\\u5f20\"}");
			lua.DoString("base = '" + server.Url + "'");
			lua.DoString(@"php = { nlogin = 0, ndown = 0 }
				ManagerFactory.Instance:LoginMgr():RequestPHPData(base .. '/login.php', { user = 'ann', pwd = 'q b&c', sid = 7 },
					function(t) php.login = t; php.nlogin = php.nlogin + 1 end)");
			Assert.True(RunUntil("php.login ~= nil"));
			lua.DoString(@"ManagerFactory.Instance:LoginMgr():RequestPHPData(base .. '/down.php', { user = 'bob' },
					function(t) php.down = t; php.ndown = php.ndown + 1 end)");
			Assert.True(RunUntil("php.down ~= nil"));
			// The extra frames show no late second callback arrives.
			PlayerLoop.RunFrames(10);
			object[] r = lua.DoString("return php.login.is_ok, php.login.msg, php.login.url, php.down.is_ok, php.down.msg, php.nlogin, php.ndown");
			Assert.Equal(new object[] { true, "{\"uid\":\"7\",\"name\":\"张\"}", server.Url + "/login.php", false, "404 Not Found", 1.0, 1.0 }, r);

			var posts = server.Requests("/login.php");
			Assert.Equal(3, posts.Count);
			Assert.All(posts, p =>
			{
				Assert.Equal("POST", p.Method);
				Assert.Equal("ann", p.Form["user"]);
				Assert.Equal("q b&c", p.Form["pwd"]);
				Assert.Equal("7", p.Form["sid"]);
			});
			Assert.Equal(4, server.Requests("/down.php").Count);
		}
	}

	[Fact]
	public void FailedRequestsAreReportedOnceAndOfflineAtOnce()
	{
		using (LoginServer server = new LoginServer())
		{
			server.Answer("/page", 200, "server list");
			lua.DoString("base = '" + server.Url + "'");
			lua.DoString(@"web = { ok = {}, err = 0 }
				ManagerFactory.Instance:LoginMgr():RequestWebData(base .. '/missing', function(s) web.ok[#web.ok + 1] = s end, function() web.err = web.err + 1 end)");
			Assert.True(RunUntil("web.err > 0"));
			lua.DoString(@"ManagerFactory.Instance:LoginMgr():RequestWebData(base .. '/page', function(s) web.ok[#web.ok + 1] = s end, function() web.err = web.err + 1 end)");
			Assert.True(RunUntil("#web.ok > 0"));
			PlayerLoop.RunFrames(10);
			Assert.Equal(new object[] { 1.0, 1.0, "server list" }, lua.DoString("return web.err, #web.ok, web.ok[1]"));
			// The missing page is tried 4 times, yet its error callback runs just once.
			Assert.Equal(4, server.Requests("/missing").Count);
			Assert.All(server.Requests(null), q => Assert.Equal("GET", q.Method));

			// While unreachable, both requests report failure at once and send nothing, so the
			// total stays 4 + 1 = 5.
			Application.internetReachability = NetworkReachability.NotReachable;
			try
			{
				lua.DoString(@"local lu = ManagerFactory.Instance:LoginMgr()
					lu:RequestPHPData(base .. '/page', { user = 'ann' }, function(t) web.offline = t end)
					lu:RequestWebData(base .. '/page', function(s) web.ok[#web.ok + 1] = s end, function() web.err = web.err + 1 end)");
			}
			finally
			{
				// Restored in finally so later tests run with the network reachable again.
				Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			}
			Assert.Equal(new object[] { false, 2.0, 1.0 }, lua.DoString("return web.offline.is_ok, web.err, #web.ok"));
			Assert.Equal(5, server.Requests(null).Count);
		}
	}
}
