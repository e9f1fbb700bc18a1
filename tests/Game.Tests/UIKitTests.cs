/*
 * Tests the UI kit's builder, wrappers and label pool on object trees built by the Ui helper.
 * Ui.Tree parses nested names in parentheses, gives each node a 100x30 RectTransform, and adds
 * TextWrapper or ImageWrapper by name prefix. It records the roots so Clear can destroy them and
 * run a frame between tests. Ui.Build places the tree under a Panel, lets prep add components, and
 * only then adds PanelBuilder, which chooses kit components from the name prefixes. Ui.Lua runs a
 * Lua body with arguments a to e, which is how the tests hand objects to Lua.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CustomUIComponents;
using Game.UI;
using Game.UI.UIComponent;
using NorneLix;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>Trees of UI objects as prefabs hold them, pointer events as the EventSystem sends them, Lua calls.</summary>
static class Ui
{
	/// <summary>
	/// Only roots are recorded; children go when their root is destroyed.
	/// </summary>
	static readonly List<GameObject> made = new List<GameObject>();

	/// <summary>"Name(Child Child!(Grand))": '!' marks an inactive object; each is 100x30; a Label* gets a
	/// TextWrapper with a font, an Image* an ImageWrapper.</summary>
	public static GameObject Tree(string spec, GameObject parent = null)
	{
		// The index is shared by every recursive Node call through ref, so each call resumes where
		// the last stopped.
		int i = 0;
		return Node(spec, ref i, parent);
	}

	static GameObject Node(string s, ref int i, GameObject parent)
	{
		// A name runs until the next '(', ' ' or ')', so names may contain commas but not those
		// characters.
		int start = i;
		while (i < s.Length && "( )".IndexOf(s[i]) < 0) i++;
		string name = s.Substring(start, i - start);
		GameObject go = new GameObject(name.TrimEnd('!'), typeof(RectTransform));
		// Only nodes without a parent are recorded for Clear.
		if (parent != null) go.transform.SetParent(parent.transform, false); else made.Add(go);
		Rt(go).sizeDelta = new Vector2(100, 30);
		if (name.StartsWith("Label")) go.AddComponent<TextWrapper>().font = new Font("x");
		else if (name.StartsWith("Image")) go.AddComponent<ImageWrapper>();
		if (i < s.Length && s[i] == '(')
		{
			// Parses children separated by single spaces until the closing ')', which the i++
			// after the loop skips. For example, "A(B C)" gives A with children B and C.
			do { i++; Node(s, ref i, go); } while (s[i] == ' ');
			i++;
		}
		// Deactivation comes after the children are attached.
		if (name.EndsWith("!")) go.SetActive(false);
		return go;
	}

	/// <summary>As a prefab loads: the tree under a panel whose PanelBuilder builds it by name; prep adds
	/// what the prefab itself carries (and sets sizes) first.</summary>
	public static GameObject Build(string spec, Action<Func<string, GameObject>> prep = null)
	{
		GameObject panel = Tree("Panel");
		GameObject go = Tree(spec, panel);
		// prep receives a finder scoped to the built tree.
		if (prep != null) prep(n => F(go, n));
		// PanelBuilder is added after prep, so it sees what prep added; Fx_star becomes a
		// KParticle because a ParticleWrapper is already there.
		panel.AddComponent<PanelBuilder>();
		return go;
	}

	public static GameObject F(GameObject root, string name)
	{
		// Includes inactive objects and returns the first match in hierarchy order; First throws
		// if no object has the name.
		return root.GetComponentsInChildren<Transform>(true).First(t => t.name == name).gameObject;
	}

	public static RectTransform Rt(GameObject go, float w = -1, float h = 0, float x = 0, float y = 0)
	{
		RectTransform rt = (RectTransform)go.transform;
		// The default w of -1 leaves both size and position unchanged.
		if (w >= 0) { rt.sizeDelta = new Vector2(w, h); rt.anchoredPosition = new Vector2(x, y); }
		return rt;
	}

	public static PointerEventData Ptr(float x = 0, float y = 0)
	{
		return new PointerEventData(null) { position = new Vector2(x, y), button = PointerEventData.InputButton.Left };
	}

	public static void Send<T>(GameObject go, ExecuteEvents.EventFunction<T> f, float x = 0, float y = 0) where T : IEventSystemHandler
	{
		ExecuteEvents.Execute(go, Ptr(x, y), f);
	}

	public static void Click(GameObject go)
	{
		// Sends down, up and then click, in the order a real press produces them.
		Send(go, ExecuteEvents.pointerDownHandler);
		Send(go, ExecuteEvents.pointerUpHandler);
		Send(go, ExecuteEvents.pointerClickHandler);
	}

	/// <summary>Runs a Lua function body with the arguments a..e and returns its results.</summary>
	public static object[] Lua(string body, params object[] args)
	{
		// The body is wrapped in a function with parameters a to e, so any arguments past the
		// fifth are ignored.
		LuaFunction f = (LuaFunction)NorneLix.Lua.Inst.DoString("return function(a, b, c, d, e) " + body + " end")[0];
		return NorneLix.Lua.Inst.CallFunction(f, args);
	}

	public static void Frames(Func<bool> until, int max = 300)
	{
		// Stops after max frames without failing; the caller's assertion reports a timeout.
		for (int i = 0; i < max && !until(); i++) PlayerLoop.RunFrame();
	}

	public static void Clear()
	{
		foreach (GameObject go in made) UnityEngine.Object.Destroy(go);
		made.Clear();
		// The frame lets the destroys take effect before the next test.
		PlayerLoop.RunFrame();
	}
}

/// <summary>The kit's builder registry, wrappers and label pool. (KButton, KList and KScrollPage
/// are tested through Lua in UIWidgetTests.)</summary>
public class UIKitTests : IDisposable
{
	public UIKitTests() { TestEnv.Boot(); }

	public void Dispose() { Ui.Clear(); }

	static string Last(GameObject root, string name)
	{
		// The last component is the one the builder added, so its type shows what the name led to.
		return Ui.F(root, name).GetComponents<Component>().Last().GetType().Name;
	}

	[Fact]
	public void APanelGetsItsComponentsByNamePrefixAndAHiddenPartWhenShown()
	{
		GameObject main = Ui.Build("Container_main(Button_ok(Image_bg(normal down!)) Button_close Button_buy_shrink Image_icon "
			+ "Image_bg_static Image_mask(Label_tip) Input_name_line,multisubmit(Image_board Label_text) ToggleGroup_tabs(Toggle_a Toggle_b) "
			+ "ProgressBar_hp(Image_bar) Fx_star Container_item(Label_in) Misc(Label_deep) Container_later!(Label_late))",
			f => f("Fx_star").AddComponent<ParticleWrapper>());

		// Container_item and Misc stay RectTransform, and a Label under Container_item keeps
		// TextWrapper while one under Misc becomes StateText. The inactive Container_later gets
		// KDeferredComponent, and its Label_late is not built yet.
		string[] expect = { "Container_main:KContainer", "Button_ok:KButton", "Image_bg:StateImage", "Button_close:KScaleButton",
			"Button_buy_shrink:KShrinkableButton", "Image_icon:StateImage", "Image_bg_static:ImageWrapper", "Image_mask:ImageWrapper",
			"Label_tip:StateText", "Input_name_line,multisubmit:InputField", "ToggleGroup_tabs:KToggleGroup", "Toggle_b:KToggle",
			"ProgressBar_hp:KProgressBar", "Image_bar:StateImage", "Fx_star:KParticle", "Container_item:RectTransform", "Label_in:TextWrapper",
			"Misc:RectTransform", "Label_deep:StateText", "Container_later:KDeferredComponent", "Label_late:TextWrapper" };
		foreach (string e in expect)
			Assert.Equal(e, e.Split(':')[0] + ":" + Last(main, e.Split(':')[0]));

		InputField input = Ui.F(main, "Input_name_line,multisubmit").GetComponent<InputField>();
		// The ',multisubmit' part of the name sets MultiLineSubmit, and the Label_text child
		// becomes the text component.
		Assert.Equal(InputField.LineType.MultiLineSubmit, input.lineType);
		Assert.Same(Ui.F(main, "Label_text").GetComponent<Text>(), input.textComponent);
		// The validator runs for each character as the text is set: index 0 returns c - 32 ('a' 97
		// becomes 'A' 65), and the later character becomes 'z'.
		Ui.Lua("a.onValidateInput = function(text, i, c) if i == 0 then return c - 32 end return 'z' end a.text = 'ab'", input);
		Assert.Equal("Az", input.text);

		// Activating the deferred container builds it and its children at that point.
		Ui.F(main, "Container_later").SetActive(true);
		Assert.Equal("KContainer", Last(main, "Container_later"));
		Assert.Equal("StateText", Last(main, "Label_late"));
	}

	[Fact]
	public void WrappersResolveFontTextSpriteAndMaterialByKeysSetFromLua()
	{
		GameObject root = Ui.Tree("Root(Label_a Image_b)");
		TextWrapper text = Ui.F(root, "Label_a").GetComponent<TextWrapper>();
		ImageWrapper image = Ui.F(root, "Image_b").GetComponent<ImageWrapper>();
		Font font = new Font("main");
		Sprite sprite = Sprite.Create(new Texture2D(4, 4), new Rect(0, 0, 4, 4), Vector2.zero);
		Material mat = new Material(Shader.Find("UI/Default"));

		// The hooks are assigned from Lua. After the lookup for 'none' finds nothing, the font and
		// sprite from 'main' and 'icon' stay, while fontKey records 'none'.
		Ui.Lua(@"Game.UI.TextWrapper.GetFont = function(k) if k == 'main' then return c end return nil end
			Game.UI.TextWrapper.GetLanguage = function(id) return 'lang' .. id end
			Game.UI.ImageWrapper.GetSprite = function(k) if k == 'icon' then return d end return nil end
			Game.UI.ImageWrapper.GetMaterial = function(k) return e end
			a.fontKey = 'main'; a.langId = 7; b.spriteKey = 'icon'; b.materialKey = 'grey'
			a.fontKey = 'none'; b.spriteKey = 'none'", text, image, font, sprite, mat);
		Assert.Same(font, text.font);
		Assert.Equal("lang7", text.text);
		Assert.Equal("none", text.fontKey);
		Assert.Same(sprite, image.sprite);
		Assert.Same(mat, image.material);

		// Setting the hooks to nil from Lua clears the static delegates, so later tests start
		// without them.
		Ui.Lua("Game.UI.TextWrapper.GetFont = nil; Game.UI.TextWrapper.GetLanguage = nil; Game.UI.ImageWrapper.GetSprite = nil; Game.UI.ImageWrapper.GetMaterial = nil");
		Assert.Null(TextWrapper.GetFont);
	}

	[Fact]
	public void LabelPoolLaysOutATextFromItsPooledLabels()
	{
		GameObject root = Ui.Tree("Pool(Label_tmpl)");
		LabelPool pool = root.AddComponent<LabelPool>();
		// '01' lists the default characters; the text '1021' also needs a '2'.
		Ui.Lua("a.default_chars_str = '01'; a.gap = 2; a:set_tmpl_go(b); a.text = '1021'", pool, Ui.F(root, "Label_tmpl"));

		Func<string> shown = () => string.Concat(root.GetComponentsInChildren<Text>().OrderBy(t => t.rectTransform.anchoredPosition.x)
			.Select(t => t.text + "@" + t.rectTransform.anchoredPosition.x + " "));
		// Each label sits 9 px after the previous one, counting the gap of 2.
		Assert.Equal("1@0 0@9 2@18 1@27 ", shown());

		pool.text = "00";
		Assert.Equal("0@0 0@9 ", shown());
		// The child count stays at 6 after the shorter text, so unused labels are kept rather than
		// destroyed.
		Assert.Equal(6, root.transform.childCount);
	}
}
