using System.Linq;
using NorneLix;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>The rich-text engine (TextBlock and its kinds), MotionText and TextPic, driven from Lua.</summary>
public class TextEngineTests
{
	readonly Lua lua;

	// A FontData of 20 px (10 px per character in the stand-in's layout) with rich text.
	const string Font = @"
		local fd = UnityEngine.UI.FontData.New()
		fd.font = UnityEngine.Font.New('x'); fd.fontSize = 20; fd.lineSpacing = 0.5; fd.richText = true
		";

	public TextEngineTests()
	{
		TestEnv.Boot();
		lua = Lua.Inst;
	}

	/// <summary>
	/// Text fragments report their text, and other fragments such as graphics report their object
	/// name, e.g. graphicFragment_1_0.
	/// </summary>
	static string[] Texts(Transform line)
	{
		return line.Cast<Transform>().Select(f => f.GetComponent<Text>() != null ? f.GetComponent<Text>().text : f.name).ToArray();
	}

	static Vector2 Size(Transform t) { return ((RectTransform)t).sizeDelta; }

	static void Click(GameObject go, Vector2 position)
	{
		// The event carries only a position; the handler works out from it what was hit.
		ExecuteEvents.Execute(go, new PointerEventData(EventSystem.current) { position = position }, ExecuteEvents.pointerClickHandler);
	}

	[Fact]
	public void TextBlockWrapsTaggedTextAndAGraphicIntoLines()
	{
		object[] r = lua.DoString(Font + @"
			local b = Game.TextEngine.TextBlock.New('\\[g\\]', 100, fd, Color.New(1, 0, 0, 1))
			b:show('<color=#00ff00>abcdefghijkl</color>[g]<b>mn\nop</b>')
			local go = b.GameObject
			local ok, err = pcall(b.show, b, '<b>x</i>')
			return b, go, b.GraphicPattern, ok, err");
		GameObject root = (GameObject)r[1];
		Transform[] lines = root.transform.Cast<Transform>().ToArray();
		Assert.Equal(3, lines.Length);
		Assert.Equal(new[] { "<color=#00ff00>abcdefghij</color>" }, Texts(lines[0]));
		Assert.Equal(new[] { "<color=#00ff00>kl</color>", "graphicFragment_1_0", "<b>mn</b>" }, Texts(lines[1]));
		// The newline after "mn" ends the line, so "op" starts the third.
		Assert.Equal(new[] { "<b>op</b>" }, Texts(lines[2]));
		// The lines step 30 px apart, so the third sits at y -60 and the three together are 90
		// high.
		Assert.Equal(new Vector2(100, 90), Size(root.transform));
		Assert.Equal(new Vector2(0, -60), ((RectTransform)lines[2]).anchoredPosition);
		// 'mn' starts at x 20, right after the 20 px of 'kl', so the graphic fragment took no
		// width here.
		Assert.Equal(new Vector2(20, 0), ((RectTransform)lines[1].GetChild(2)).anchoredPosition);
		// The color passed to New applies to the fragments.
		Assert.Equal(Color.red, lines[0].GetChild(0).GetComponent<Text>().color);
		Assert.Equal(@"\[g\]", r[2]);
		// Mismatched tags make show raise an error, which pcall catches as false plus the message.
		Assert.Equal(false, r[3]);
		Assert.Contains("Html validation failed", (string)r[4]);

		// The same block is reused. A width of 50 fits 5 characters, so 'abcdefg' needs two lines
		// and a height of 60, and the new font color applies to them.
		LuaFunction again = (LuaFunction)lua.DoString(@"return function(b)
			b:SetBlockWidth(50); b:SetFontColor(Color.New(0, 0, 1, 1)); b:show('<color=red>abcdefg</color>')
			return b.GameObject end")[0];
		root = (GameObject)lua.CallFunction(again, r[0])[0];
		Assert.Equal(new Vector2(50, 60), Size(root.transform));
		Assert.Equal(Color.blue, root.transform.GetChild(1).GetChild(0).GetComponent<Text>().color);
		LuaFunction clear = (LuaFunction)lua.DoString("return function(b) b:clear() return b.GameObject == nil end")[0];
		// clear sets GameObject to nil right away, but the old root only reads as destroyed after
		// the next frame.
		Assert.Equal(true, lua.CallFunction(clear, r[0])[0]);
		PlayerLoop.RunFrame();
		Assert.True(root == null);
	}

	[Fact]
	public void TextBlockWithAnEmojiLaysOutAndFinishesAndTheEmojiCycles()
	{
		object[] r = lua.DoString(Font + @"
			local old = TextBlockNoLink.GRAPHIC_PATTERN
			TextBlockNoLink.GRAPHIC_PATTERN = '\\[e\\d{1,2}\\]'
			local b = TextBlockNoLink.New(100, fd, Color.New(0, 0, 0, 1))
			TextBlockNoLink.GRAPHIC_PATTERN = old
			b:show('abcdefg[e7]hij')
			return b.GameObject");
		GameObject root = (GameObject)r[0];
		Transform[] lines = root.transform.Cast<Transform>().ToArray();
		// 'abcdefg' takes 70 px, and adding the 32 px emoji would make 102, which is over 100, so
		// the emoji starts the second line.
		Assert.Equal(2, lines.Length);
		Transform emoji = lines[1].GetChild(0);
		Assert.Equal(new Vector2(32, 32), Size(emoji));
		Assert.Equal(new[] { "graphicFragment_1_0", "hij" }, Texts(lines[1]));
		// The taller emoji sets the line height; the text sits on the bottom of the line.
		Assert.Equal(new Vector2(70, 62), Size(root.transform));
		// 'hij' starts after the 32 px emoji; y -2 puts its 30 px run at the bottom of the 32 px
		// line.
		Assert.Equal(new Vector2(32, -2), ((RectTransform)lines[1].GetChild(1)).anchoredPosition);

		EmojiPlayer player = emoji.GetComponent<EmojiPlayer>();
		Assert.Equal(new[] { "e7" }, player.spriteNames);
		// A second sprite name is added so the per-frame cycling can be seen; each frame moves one
		// name on and wraps at the end.
		player.spriteNames = new[] { "e7", "e8" };
		Image image = emoji.GetComponent<Image>();
		string seen = "";
		for (int i = 0; i < 4; i++)
		{
			PlayerLoop.RunFrame();
			seen += image.sprite.name + " ";
		}
		Assert.Equal("e7 e8 e7 e8 ", seen);
		Object.Destroy(root);
	}

	[Fact]
	public void DemoTextBlockLinkClickCallsOnClickLinkAndShowsEmoji()
	{
		object[] r = lua.DoString(Font + @"
			local old = DemoTextBlock.GRAPHIC_PATTERN
			DemoTextBlock.GRAPHIC_PATTERN = old .. '|\\[e\\d{1,2}\\]'
			local b = DemoTextBlock.New(200, fd, Color.New(0, 0, 0, 1))
			DemoTextBlock.GRAPHIC_PATTERN = old
			b.onClickLink = function(p) clickedLink = p end
			b:show('go to [link_42:_:Shop]] now[e3]')
			return b.GameObject");
		GameObject root = (GameObject)r[0];
		Transform link = root.transform.GetChild(0).GetChild(1);
		Assert.Equal("Shop", link.GetComponent<Text>().text);
		// 'Shop' is 4 characters, so 40 px wide, and 30 px is the line height.
		Assert.Equal(new Vector2(40, 30), Size(link));
		Assert.Equal(new[] { "e3" }, root.transform.GetChild(0).GetChild(3).GetComponent<EmojiPlayer>().spriteNames);
		Click(link.gameObject, Vector2.zero);
		// The click handler passes the number in link_42 to onClickLink.
		Assert.Equal("42", lua.DoString("return clickedLink")[0]);
		Object.Destroy(root);
	}

	[Fact]
	public void DemoTextBlockAnimatesAnEmojiWithSeveralFramesInTheData()
	{
		// Assets/Resources/Emoji/emoji.txt gives [e1] the frames e1_0, e1_1 and e1_2.
		object[] r = lua.DoString(Font + @"
			local old = DemoTextBlock.GRAPHIC_PATTERN
			DemoTextBlock.GRAPHIC_PATTERN = '\\[e\\d{1,2}\\]'
			local b = DemoTextBlock.New(200, fd, Color.New(0, 0, 0, 1))
			DemoTextBlock.GRAPHIC_PATTERN = old
			b:show('[e1]')
			return b.GameObject");
		GameObject root = (GameObject)r[0];
		Image image = root.transform.GetChild(0).GetChild(0).GetComponent<Image>();
		string seen = "";
		for (int i = 0; i < 4; i++)
		{
			PlayerLoop.RunFrame();
			seen += image.sprite.name + " ";
		}
		// Each frame shows the next of the three frames and then wraps back to e1_0.
		Assert.Equal("e1_0 e1_1 e1_2 e1_0 ", seen);
		Object.Destroy(root);
	}

	[Fact]
	public void MotionTextLinksGetTheirOwnHitAreasAndEmojiGetOverlays()
	{
		GameObject go = new GameObject("motion");
		go.AddComponent<RectTransform>().sizeDelta = new Vector2(200, 100);
		go.AddComponent<MotionText>();
		go.GetComponent<Text>().font = new UnityEngine.Font("x");
		go.GetComponent<Text>().fontSize = 20;
		LuaFunction gen = (LuaFunction)lua.DoString(@"return function(mt, text)
			text.text = '<a=k1>AB</a> or <a=k2>CD</a> $12'
			mt.onHrefClick:AddListener(function(k) clickedHref = k end)
			mt:Generate()
			return text.text end")[0];
		object[] r = lua.CallFunction(gen, go.GetComponent<MotionText>(), go.GetComponent<Text>());
		// Generate rewrites the text, replacing each <a=…> link with its bracketed label.
		Assert.StartsWith("[AB] or [CD] ", (string)r[0]);
		Transform link0 = go.transform.Find("link_0"), link1 = go.transform.Find("link_1");
		Assert.NotNull(link1);
		Assert.Equal(30, Size(link0).x);
		Assert.Equal(-20, link1.localPosition.x);
		Click(link1.gameObject, Vector2.zero);
		// Clicking link_1's hit area reports its key, k2.
		Assert.Equal("k2", lua.DoString("return clickedHref")[0]);
		// "$12" became a transparent run of 3 placeholders (24 px sprite, 10 px each), overlaid by the sprite.
		Assert.EndsWith("<color='#00000000'>___</color>", (string)r[0]);
		Transform motion = go.transform.Find("motion12");
		Assert.Equal(new Vector2(24, 24), Size(motion));
		Assert.Equal(new Vector3(45, 30, 0), motion.localPosition);
		Object.Destroy(go);
	}

	[Fact]
	public void TextPicPlacesAQuadImageAndReportsALinkClick()
	{
		GameObject go = new GameObject("pic");
		go.AddComponent<RectTransform>().sizeDelta = new Vector2(200, 100);
		TextPic pic = go.AddComponent<TextPic>();
		pic.font = new UnityEngine.Font("x");
		pic.fontSize = 20;
		LuaFunction set = (LuaFunction)lua.DoString(@"return function(tp)
			tp.onHrefClick:AddListener(function(k) clickedPic = k end)
			tp.text = 'ab<quad name=star abname=x size=20 width=1 />c<a href=shop>buy</a>'
			end")[0];
		lua.CallFunction(set, pic);
		// A frame is run before the quad's object can be found and placed.
		PlayerLoop.RunFrame();
		Transform star = go.transform.Find("star");
		Assert.Equal(new Vector2(-70, 40), ((RectTransform)star).anchoredPosition);
		Assert.Equal(new Vector2(20, 20), Size(star));
		// A click on the quad's position reports no link; the one at x -35 lands on 'buy' and
		// reports its href.
		Click(go, new Vector2(-70, 40));
		Assert.Equal("nil", lua.DoString("return tostring(clickedPic)")[0]);
		Click(go, new Vector2(-35, 40));
		Assert.Equal("shop", lua.DoString("return clickedPic")[0]);
		Object.Destroy(go);
	}
}
