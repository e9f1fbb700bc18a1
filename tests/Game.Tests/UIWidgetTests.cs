/*
 * Tests for the game's UI widgets. Each test builds a hierarchy with Ui.Build or Ui.Tree, where
 * the name prefix selects the widget component and a trailing '!' creates that node inactive, and
 * optionally sizes rect transforms in the setup callback. The widgets are then driven by pointer
 * events from Ui.Send and Ui.Click, by Lua chunks from Ui.Lua (whose extra arguments are bound to
 * a, b, c and d), and by player loop frames. Results are read from which children are active, from
 * rect and transform values, and from Lua globals. Dispose clears the built UI after every test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Game.UI;
using Game.UI.UIComponent;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using Xunit;

/// <summary>Each widget built from a named panel, reached from Lua through its wrap, driven by pointer
/// events and the player loop.</summary>
public class UIWidgetTests : IDisposable
{
	public UIWidgetTests() { TestEnv.Boot(); }

	public void Dispose() { Ui.Clear(); }

	/// <summary>
	/// Includes inactive descendants in the search but keeps only names whose own node is active,
	/// joined with commas in the order asked, so the result names the state children currently
	/// shown.
	/// </summary>
	static string On(GameObject root, params string[] names)
	{
		return string.Join(",", names.Where(n => root.GetComponentsInChildren<Transform>(true).Any(t => t.name == n && t.gameObject.activeSelf)));
	}

	[Fact]
	public void ContainerFindsChildrenAndFitsItsSizeToTheActiveOnes()
	{
		// Image_off is created inactive and oversized, so a correct fit must leave it out.
		GameObject box = Ui.Build("Container_box(Image_a Container_in(Label_deep) Image_off!)", f =>
		{
			Ui.Rt(f("Image_a"), 100, 30, 10, -20);
			Ui.Rt(f("Container_in"), 50, 40, 0, -60);
			Ui.Rt(f("Image_off"), 900, 900);
		});
		// GetChild accepts both a slash path and the short name without its prefix, and both find
		// Label_deep.
		object[] r = Ui.Lua("local p = a:GetChild('Container_in/Label_deep').name; a:RecalculateSize(); return p, a:GetChild('deep').name",
			box.GetComponent<KContainer>());
		Assert.Equal(new object[] { "Label_deep", "Label_deep" }, r);
		// Image_a reaches x 10 + 100 = 110 and Container_in reaches y 60 + 40 = 100 downward,
		// giving 110 x 100; the inactive 900 x 900 child adds nothing.
		Assert.Equal(new Vector2(110, 100), Ui.Rt(box).sizeDelta);
	}

	[Fact]
	public void ButtonStatesFollowThePointerAndAClickReachesLuaAndButtonOnClickOnce()
	{
		// Image_bg holds one child per visual state and Label_t one label per text state; only
		// normal and Label_normal start active.
		GameObject go = Ui.Build("Button_ok(Image_bg(normal over! down! disable!) Label_t(Label_normal Label_down!))");
		KButton button = go.GetComponent<KButton>();
		int baseClicks = 0;
		((Button)button).onClick.AddListener(() => baseClicks++);
		// handler is a typed delegate kept in a global so it can be removed later; it is added
		// twice, yet one click must count once.
		Ui.Lua(@"clicks, downs = 0, 0
			handler = DelegateFactory.UnityAction_Game_UI_UIComponent_KButton(function(btn) clicks = clicks + 1 end)
			a.onClick:AddListener(handler); a.onClick:AddListener(handler)
			a.onPointerDown:AddListener(function(btn, e) downs = downs + 1 end)", button);
		GameObject bg = Ui.F(go, "Image_bg"), label = Ui.F(go, "Label_t");
		string[] states = { "normal", "over", "down", "disable", "Label_normal", "Label_down" };

		Ui.Send(go, ExecuteEvents.pointerEnterHandler);
		Assert.Equal("over/Label_normal", On(bg, states) + "/" + On(label, states));
		Ui.Send(go, ExecuteEvents.pointerDownHandler);
		Assert.Equal("down/Label_down", On(bg, states) + "/" + On(label, states));
		Ui.Send(go, ExecuteEvents.pointerUpHandler);
		// After up and click the pointer is still inside, so the button returns to over.
		Ui.Send(go, ExecuteEvents.pointerClickHandler);
		Assert.Equal("over/Label_normal", On(bg, states) + "/" + On(label, states));
		Assert.Equal(new object[] { 1.0, 1.0 }, Ui.Lua("return clicks, downs"));
		// Button's own onClick also fires exactly once for the same click.
		Assert.Equal(1, baseClicks);
		Ui.Send(go, ExecuteEvents.pointerExitHandler);
		Assert.Equal("normal", On(bg, states));
		button.interactable = false;
		// Setting interactable false switches the background straight to disable without any
		// event.
		Assert.Equal("disable", On(bg, states));

		button.interactable = true;
		// After RemoveListener the Lua count stays 1 while Button's own listener keeps counting;
		// ChangeAllStateText sets every state label's text, checked on the two Texts after the
		// first one found.
		Ui.Lua("a.onClick:RemoveListener(handler); a.Label:ChangeAllStateText('OK')", button);
		Assert.Equal("OK,OK", string.Join(",", label.GetComponentsInChildren<Text>(true).Skip(1).Select(t => t.text)));
		Ui.Click(go);
		Assert.Equal(1.0, Ui.Lua("return clicks")[0]);
		Assert.Equal(2, baseClicks);

		// A plain Lua function, not made by DelegateFactory, can also be added and removed; two
		// clicks leave luaClicks at 1.
		Ui.Lua("luaClicks = 0; onLuaClick = function(btn) luaClicks = luaClicks + 1 end; a.onClick:AddListener(onLuaClick)", button);
		Ui.Click(go);
		Ui.Lua("a.onClick:RemoveListener(onLuaClick)", button);
		Ui.Click(go);
		Assert.Equal(1.0, Ui.Lua("return luaClicks")[0]);
	}

	[Fact]
	public void DelegateFactoryGivesEachTypedDelegateSoLuaCanRemoveWhatItAdded()
	{
		// Four event types with different argument lists; each needs the DelegateFactory method
		// named after its delegate type.
		KComponentEvent<KToggle, bool> toggled = new KComponentEvent<KToggle, bool>();
		KComponentEvent<KToggleGroup, int> selected = new KComponentEvent<KToggleGroup, int>();
		KComponentEvent<KScrollPage> paged = new KComponentEvent<KScrollPage>();
		KComponentEvent<KButton, PointerEventData> pointer = new KComponentEvent<KButton, PointerEventData>();
		// Each delegate is added twice, but one firing of all four events must raise n by only 4.
		object[] made = Ui.Lua(@"n = 0
			local f = function() n = n + 1 end
			dl = {}
			for _, m in ipairs({ 'UnityAction_Game_UI_UIComponent_KToggle_bool', 'UnityAction_Game_UI_UIComponent_KToggleGroup_int',
				'UnityAction_Game_UI_UIComponent_KScrollPage', 'UnityAction_Game_UI_UIComponent_KButton_UnityEngine_EventSystems_PointerEventData' }) do
				dl[#dl + 1] = DelegateFactory[m](f)
			end
			for i, ev in ipairs({ a, b, c, d }) do ev:AddListener(dl[i]); ev:AddListener(dl[i]) end
			return DelegateFactory.Action_GameObject(f), DelegateFactory.Action(f), DelegateFactory.UnityEngine_Events_UnityAction(f)",
			toggled, selected, paged, pointer);
		// Fires each event once with a null sender.
		Action fire = () => { toggled.Invoke(null, true); selected.Invoke(null, 1); paged.Invoke(null); pointer.Invoke(null, null); };
		fire();
		Assert.Equal(4.0, Ui.Lua("return n")[0]);

		((Action<GameObject>)made[0])(null);
		((Action)made[1])();
		((UnityAction)made[2])();
		// The three delegates made for Action<GameObject>, Action and UnityAction each add one, so
		// 4 becomes 7.
		Assert.Equal(7.0, Ui.Lua("return n")[0]);

		// Removing the same delegate objects stored in dl stops every event, so firing again
		// leaves n at 7.
		Ui.Lua("for i, ev in ipairs({ a, b, c, d }) do ev:RemoveListener(dl[i]) end", toggled, selected, paged, pointer);
		fire();
		Assert.Equal(7.0, Ui.Lua("return n")[0]);
	}

	[Fact]
	public void ToggleGroupKeepsOneOnAndRaisesItsIndexEventsInLua()
	{
		GameObject go = Ui.Build("ToggleGroup_tabs(Toggle_a(checkmark back) Toggle_b(checkmark back) Toggle_c(checkmark back))");
		GameObject a = Ui.F(go, "Toggle_a"), b = Ui.F(go, "Toggle_b"), c = Ui.F(go, "Toggle_c");
		Ui.Lua(@"log = ''
			a.onSelectedIndexChanged:AddListener(function(g, i) log = log .. '+' .. i end)
			a.onUnSelectedIndexChanged:AddListener(function(g, i) log = log .. '-' .. i end)
			b.onValueChanged:AddListener(function(t, on) log = log .. (on and 'B' or 'b') end)",
			go.GetComponent<KToggleGroup>(), b.GetComponent<KToggle>());

		// Clicking b logs +1 and B; clicking a logs -1, b and +0; clicking a again adds nothing
		// because the group keeps one toggle on.
		Ui.Click(b);
		Ui.Click(a);
		Ui.Click(a);
		Assert.Equal("+1B-1b+0", Ui.Lua("return log")[0]);
		// Only the selected toggle shows its checkmark; the others show back.
		Assert.Equal("checkmark/back/back", On(a, "checkmark", "back") + "/" + On(b, "checkmark", "back") + "/" + On(c, "checkmark", "back"));

		// Setting SelectedIndex from Lua turns c on and the others off.
		Assert.Equal(2.0, Ui.Lua("a.SelectedIndex = 2; return a.SelectedIndex", go.GetComponent<KToggleGroup>())[0]);
		Assert.Equal("False,False,True", string.Join(",", new[] { a, b, c }.Select(t => t.GetComponent<KToggle>().isOn)));
		Assert.Equal("checkmark", On(c, "checkmark", "back"));
	}

	[Fact]
	public void SliderFollowsThePointerScalingItsFillAndMovingItsHandle()
	{
		KSlider slider = null;
		GameObject go = Ui.Build("Container_s(Slider_v(Image_fill Image_handle))", f =>
		{
			// The slider is 200 wide with pivot and anchors at its left middle, so local x runs
			// from 0 to 200.
			RectTransform rt = Ui.Rt(f("Slider_v"), 200, 20);
			rt.pivot = rt.anchorMin = rt.anchorMax = new Vector2(0, 0.5f);
			Ui.Rt(f("Image_handle"), 20, 20);
			slider = f("Slider_v").AddComponent<KSlider>();
		});
		PlayerLoop.RunFrame();
		float seen = -1;
		slider.onValueChanged.AddListener((s, v) => seen = v);

		Ui.Send(slider.gameObject, ExecuteEvents.pointerDownHandler, 100);
		// The new value reaches the listener, the fill's x scale and the handle position, while
		// the slider's own scale stays at one.
		Assert.Equal(0.75f, seen);
		Assert.Equal(0.75f, Ui.F(go, "Image_fill").transform.localScale.x);
		Assert.Equal(Vector3.one, slider.transform.localScale);
		Assert.Equal(135f, Ui.F(go, "Image_handle").transform.localPosition.x, 3);
	}

	[Fact]
	public void ASliderChangeIsHeardByALuaListenerUntilItIsRemoved()
	{
		KSlider slider = null;
		Ui.Build("Container_s(Slider_v(Image_fill Image_handle))", f =>
		{
			RectTransform rt = Ui.Rt(f("Slider_v"), 200, 20);
			rt.pivot = rt.anchorMin = rt.anchorMax = new Vector2(0, 0.5f);
			slider = f("Slider_v").AddComponent<KSlider>();
		});
		PlayerLoop.RunFrame();
		Ui.Lua(@"heard = {}
			sliderHandler = DelegateFactory.UnityAction_Game_UI_UIComponent_KSlider_float(function(s, v) heard[#heard + 1] = v end)
			a.onValueChanged:AddListener(sliderHandler)", slider);
		// Only the first event is heard; after RemoveListener the event at 50 adds nothing,
		// leaving one entry, 0.75.
		Ui.Send(slider.gameObject, ExecuteEvents.pointerDownHandler, 100);
		Ui.Lua("a.onValueChanged:RemoveListener(sliderHandler)", slider);
		Ui.Send(slider.gameObject, ExecuteEvents.pointerDownHandler, 50);
		Assert.Equal(new object[] { 1.0, 0.75 }, Ui.Lua("return #heard, heard[1]"));
	}

	[Fact]
	public void AShrinkableButtonReachesLuaWithKButtonsMembers()
	{
		// The _shrink suffix gives a KShrinkableButton; Lua reaches the onClick it shares with
		// KButton, and the listener receives the button itself.
		GameObject go = Ui.Build("Container_c(Button_buy_shrink(Label_t))");
		GameObject button = Ui.F(go, "Button_buy_shrink");
		Ui.Lua("a.onClick:AddListener(function(btn) shrinkClicked = btn.name end)", button.GetComponent<KShrinkableButton>());
		Ui.Click(button);
		Assert.Equal("Button_buy_shrink", Ui.Lua("return shrinkClicked")[0]);
	}

	[Fact]
	public void ScrollViewMovesItsContentAndKeepsArrowsAndSliderInStep()
	{
		KSlider slider = null;
		// Mask and content are anchored top-left; content is 800 wide inside a 300 mask, so 500 of
		// it can scroll.
		GameObject go = Ui.Build("ScrollView_list_h(Image_mask(Container_content) Container_arrow(arrowPrev arrowNext) Slider_bar)", f =>
		{
			foreach (string n in new[] { "Image_mask", "Container_content" })
				Ui.Rt(f(n)).anchorMin = Ui.Rt(f(n)).anchorMax = Ui.Rt(f(n)).pivot = new Vector2(0, 1);
			Ui.Rt(f("Image_mask"), 300, 100);
			Ui.Rt(f("Container_content"), 800, 100);
			slider = f("Slider_bar").AddComponent<KSlider>();
		});
		KScrollView view = go.GetComponent<KScrollView>();
		PlayerLoop.RunFrame();
		// Runs a chunk on the view, lets one frame update it, then reports the active arrows and
		// the slider value without its sign.
		Func<string, string> scroll = lua =>
		{
			Ui.Lua(lua, view);
			PlayerLoop.RunFrame();
			return On(go, "arrowPrev", "arrowNext") + "|" + Mathf.Abs(slider.value);
		};

		Assert.Equal("arrowPrev,arrowNext|0.5", scroll("a:AdjustContentPosition(0.5)"));
		// Position 0.5 moves the content to 0.5 * 500 = 250 left, with both arrows shown.
		Assert.Equal(-250f, Ui.F(go, "Container_content").transform.localPosition.x);
		Assert.Equal("arrowPrev|1", scroll("a:AdjustContentPosition(1)"));
		// At the ends only one arrow shows: prev at position 1, next after a reset to the start.
		Assert.Equal("arrowNext|0", scroll("a:ResetContentPosition()"));
	}

	[Fact]
	public void ScrollPageTurnsByDragChangePageAndArrowsWithItsIndexFollowing()
	{
		// A 400-wide mask over 1200 of content gives three pages; the index labels show current
		// and total.
		GameObject go = Ui.Build("ScrollPage_shop(Image_mask(Container_content) Container_arrow(Button_arrowPrev Button_arrowNext) "
			+ "Container_index(Label_currentPage Label_totalPage))", f =>
		{
			Ui.Rt(f("Image_mask"), 400, 300);
			Ui.Rt(f("Container_content"), 1200, 300);
		});
		KScrollPage page = go.GetComponent<KScrollPage>();
		Transform content = Ui.F(go, "Container_content").transform;
		Ui.Lua("pages = ''; a.onPageChanged:AddListener(function(p) pages = pages .. p.Page end)", page);
		PlayerLoop.RunFrame();
		// Waits frames until the page stops moving, then reports content x, active arrows and the
		// page labels.
		Func<string> shown = () =>
		{
			Ui.Frames(() => !page.IsMoving);
			return content.localPosition.x + ":" + On(go, "Button_arrowPrev", "Button_arrowNext") + ":"
				+ Ui.F(go, "Label_currentPage").GetComponent<Text>().text + "/" + Ui.F(go, "Label_totalPage").GetComponent<Text>().text;
		};
		Assert.Equal("0:Button_arrowNext:1/3", shown());

		// Starts at 500, drags halfway, checks IsDragging, then ends the drag dx away from the
		// start.
		Action<float> drag = dx =>
		{
			Ui.Send(go, ExecuteEvents.beginDragHandler, 500);
			Ui.Send(go, ExecuteEvents.dragHandler, 500 + dx / 2);
			Assert.True(page.IsDragging);
			Ui.Send(go, ExecuteEvents.endDragHandler, 500 + dx);
		};
		// A 200 drag to the left turns to page 2 at x -400; a 60 drag leaves the page unchanged.
		drag(-200);
		Assert.Equal("-400:Button_arrowPrev,Button_arrowNext:2/3", shown());
		drag(-60);
		Assert.Equal("-400:Button_arrowPrev,Button_arrowNext:2/3", shown());

		// Asking for page 5 of 3 ends on the last page, x -800, with only the prev arrow.
		Ui.Lua("a:ChangePage(5)", page);
		Assert.Equal("-800:Button_arrowPrev:3/3", shown());
		Ui.Click(Ui.F(go, "Button_arrowPrev"));
		Assert.Equal("-400:Button_arrowPrev,Button_arrowNext:2/3", shown());
		// onPageChanged fired three times with Page 1, 2, 1 while the labels showed 2, 3, 2, so
		// Page counts from zero.
		Assert.Equal("121", Ui.Lua("return pages")[0]);
	}

	[Fact]
	public void ListLaysOutLuaDataSelectsOnClickAndRemovesItems()
	{
		KList list = null;
		// Container_item is the 100 x 40 item template that the list clones.
		GameObject go = Ui.Build("Container_list(Container_item(Label_name))", f =>
		{
			Ui.Rt(f("Container_item"), 100, 40);
			list = f("Container_list").AddComponent<KList>();
		});
		KListItem clicked = null;
		list.onItemClick.AddListener((l, item) => clicked = item);
		// The item callback receives each item and its data in order, and the completion callback
		// runs before SetDataList returns, so done is already true.
		object[] r = Ui.Lua(@"local data = List_string.New(); data:Add('a'); data:Add('b'); data:Add('c')
			local shown, done = '', false
			a:SetGap(5, 10); a:SetDirection(0, 2)
			a:SetDataList(data, function(item, d) shown = shown .. d .. item:GetChild('name').name end, 0, function() done = true end)
			return shown, done", list);
		Assert.Equal(new object[] { "aLabel_namebLabel_namecLabel_name", true }, r);
		Func<string> layout = () => string.Join(" ", list.ItemList.Select(it =>
		{
			Vector2 p = Ui.Rt(it.gameObject).anchoredPosition;
			return it.Data + "@" + (int)p.x + "," + (int)p.y;
		}));
		// Two items per row: b sits at 100 + 10 = 110, and c wraps to the next row at -(40 + 5) =
		// -45.
		Assert.Equal("a@0,0 b@110,0 c@0,-45", layout());

		Ui.Click(list.ItemList[1].gameObject);
		Assert.Same(list.ItemList[1], clicked);
		Assert.True(clicked.IsSelected);
		// Removing index 0 shifts the selected b from index 1 to 0 and lays the rest out again
		// from the origin.
		Assert.Equal(new object[] { 1.0, 0.0 }, Ui.Lua("local i = a.SelectedIndex; a:RemoveItemAt(0); return i, a.SelectedIndex", list));
		Assert.Equal("b", list.SelectedItem.Data);
		Assert.Equal("b@0,0 c@110,0", layout());
	}

	[Fact]
	public void ProgressBarShowsValueAndPercentByScaleOrByFill()
	{
		// hp shows its value by scaling a plain bar, mp by the fill amount of a horizontally
		// filled image.
		GameObject go = Ui.Build("Container_p(ProgressBar_hp(Image_bar) ProgressBar_mp(Image_barFill))", f =>
		{
			ImageWrapper fill = f("Image_barFill").GetComponent<ImageWrapper>();
			fill.type = Image.Type.Filled;
			fill.fillMethod = Image.FillMethod.Horizontal;
		});
		Func<string, KProgressBar> bar = n => Ui.F(go, n).GetComponent<KProgressBar>();
		// Value 0.456 reads as Percent 46, and Percent 30 sets the fill amount to 0.3.
		Assert.Equal(46.0, Ui.Lua("a.Value = 0.456; b.Percent = 30; return a.Percent", bar("ProgressBar_hp"), bar("ProgressBar_mp"))[0]);
		Assert.Equal(0.456f, Ui.F(go, "Image_bar").transform.localScale.x, 5);
		Assert.Equal(0.3f, Ui.F(go, "Image_barFill").GetComponent<Image>().fillAmount, 5);
		// A Percent above 100 gives a Value of 1, with the bar scale at 1.
		Assert.Equal(1.0, Ui.Lua("a.Percent = 150; return a.Value", bar("ProgressBar_hp"))[0]);
		Assert.Equal(1f, Ui.F(go, "Image_bar").transform.localScale.x);
	}

	[Fact]
	public void ParticleCompletesAfterItsLifetimeUnlessLoopedOrStopped()
	{
		GameObject fx = Ui.Build("Fx_star(Sparks)", f =>
		{
			// The 0.2 lifetime is what ends each play; the child's startSize of 2 is checked
			// against Scale at the end.
			f("Fx_star").AddComponent<ParticleWrapper>().lifetime = 0.2f;
			f("Sparks").AddComponent<ParticleSystem>().startSize = 2;
		});
		KParticle particle = fx.GetComponent<KParticle>();
		int done = 0, frames = 0;
		// The first completion's handler plays the effect once more.
		particle.onComplete.AddListener(p => { if (++done == 1) p.Play(); });
		particle.Play();
		// The first completion comes after 7 to 9 frames, and its handler's replay keeps the
		// object active.
		Ui.Frames(() => { frames++; return done > 0; });
		Assert.InRange(frames, 7, 9);
		Assert.True(fx.activeSelf);
		// The second completion, with no replay, ends at 14 to 18 frames in total and deactivates
		// the effect.
		Ui.Frames(() => { frames++; return done > 1; });
		Assert.InRange(frames, 14, 18);
		Assert.False(fx.activeSelf);

		// Play(true) loops, so 20 frames pass without completion or deactivation.
		particle.Play(true);
		PlayerLoop.RunFrames(20);
		Assert.True(fx.activeSelf);
		// Stop right after Play deactivates the effect without onComplete, so done stays 2.
		particle.Play();
		particle.Stop();
		PlayerLoop.RunFrames(20);
		Assert.Equal(2, done);
		Assert.False(fx.activeSelf);
		// Scale 0.5 halves the child's startSize from 2 to 1.
		particle.Scale = 0.5f;
		Assert.Equal(1f, Ui.F(fx, "Sparks").GetComponent<ParticleSystem>().startSize);
	}

	[Fact]
	public void PressScaleAndShrinkButtonsTweenWhilePressed()
	{
		GameObject go = Ui.Build("Container_b(Button_close Button_buy_shrink)");
		GameObject scale = Ui.F(go, "Button_close"), shrink = Ui.F(go, "Button_buy_shrink");
		// Each check lets 10 frames of tweening pass before reading the x scales.
		Func<string> sizes = () => { PlayerLoop.RunFrames(10); return scale.transform.localScale.x.ToString("0.00") + "," + shrink.transform.localScale.x.ToString("0.00"); };
		Ui.Send(scale, ExecuteEvents.pointerDownHandler);
		Ui.Send(shrink, ExecuteEvents.pointerDownHandler);
		// While pressed, Button_close grows to 1.05 and the _shrink button shrinks to 0.90; both
		// return to 1.00 after release.
		Assert.Equal("1.05,0.90", sizes());
		Ui.Send(scale, ExecuteEvents.pointerUpHandler);
		Ui.Send(shrink, ExecuteEvents.pointerUpHandler);
		Assert.Equal("1.00,1.00", sizes());
	}

	[Fact]
	public void DummyButtonGetsAnInvisibleHitAreaThatTakesRaysAndClicks()
	{
		GameObject canvas = Ui.Tree("Canvas(Hit Image_x)");
		canvas.AddComponent<Canvas>();
		GraphicRaycaster raycaster = canvas.AddComponent<GraphicRaycaster>();
		// KDummyButton adds a KButtonHitArea to Hit but not to Image_x; Hit's area has no
		// vertices, so it draws nothing.
		KDummyButton button = Ui.F(canvas, "Hit").AddComponent<KDummyButton>();
		Ui.F(canvas, "Image_x").AddComponent<KDummyButton>();
		Assert.Null(Ui.F(canvas, "Image_x").GetComponent<KButtonHitArea>());
		// Image_x is moved to 500, 500 so it lies outside the ray at 40, 10.
		Ui.Rt(Ui.F(canvas, "Image_x"), 10, 10, 500, 500);
		PlayerLoop.RunFrame();
		Assert.Empty(Ui.F(canvas, "Hit").GetComponent<KButtonHitArea>().canvasRenderer.vertices);

		List<RaycastResult> hits = new List<RaycastResult>();
		// The invisible hit area still takes the ray, and Hit is the only object hit.
		raycaster.Raycast(Ui.Ptr(40, 10), hits);
		Assert.Equal("Hit", string.Join(",", hits.Select(h => h.gameObject.name)));
		int clicks = 0;
		button.onClick.AddListener(() => clicks++);
		Ui.Click(hits[0].gameObject);
		Assert.Equal(1, clicks);
	}

	[Fact]
	public void SortOrderedAgentsTakeOrdersInHierarchyOrderOnTheNextLateUpdate()
	{
		// C starts inactive; A and C get Canvases and B's child Fx gets a MeshRenderer.
		GameObject root = Ui.Tree("Root(A B(Fx) C!)");
		GameObject a = Ui.F(root, "A"), c = Ui.F(root, "C");
		Canvas ca = a.AddComponent<Canvas>(), cc = c.AddComponent<Canvas>();
		MeshRenderer mesh = Ui.F(root, "Fx").AddComponent<MeshRenderer>();
		// Agents are added in the order C, B, A, but orders follow the hierarchy: A gets 0 with
		// overrideSorting on, B's mesh gets 1, and the inactive C keeps its 9.
		foreach (GameObject go in new[] { c, Ui.F(root, "B"), a }) go.AddComponent<SortOrderedRendererAgent>();
		SortOrderedRendererAgent.UI_ROOT = root;
		cc.sortingOrder = ca.sortingOrder = mesh.sortingOrder = 9;
		PlayerLoop.RunFrame();
		Assert.Equal("0,True,1,9", ca.sortingOrder + "," + ca.overrideSorting + "," + mesh.sortingOrder + "," + cc.sortingOrder);
		c.SetActive(true);
		// Once C is active, the next frame gives it order 2 after A and B.
		PlayerLoop.RunFrame();
		Assert.Equal(2, cc.sortingOrder);

		SortOrderedRendererAgent.UI_ROOT = null;
		int mark = TestEnv.LogMark();
		SortOrderedRendererAgent.RebuildAll();
		PlayerLoop.RunFrame();
		// Without UI_ROOT, RebuildAll logs the expected error on the following frame.
		Assert.Contains("必须设定UI根节点", TestEnv.LogSince(mark));
	}

	[Fact]
	public void ObjectPoolReusesReleasedElementsAndLogsADoubleRelease()
	{
		// The first callback runs on Get, the second on Release; a returned list is cleared and
		// then gets a 0 when taken again.
		ObjectPool<List<int>> pool = new ObjectPool<List<int>>(l => l.Add(0), l => l.Clear());
		List<int> first = pool.Get();
		pool.Get().Add(7);
		first.Add(5);
		pool.Release(first);
		// Two lists were created, one is still out and one waits in the pool.
		Assert.Equal("2,1,1", pool.TotalCount + "," + pool.ActiveCount + "," + pool.InactiveCount);
		Assert.Same(first, pool.Get());
		Assert.Equal(new[] { 0 }, first);
		pool.Release(first);
		int mark = TestEnv.LogMark();
		// Releasing a list already in the pool logs the expected message.
		pool.Release(first);
		Assert.Contains("重复回收", TestEnv.LogSince(mark));
	}

	[Fact]
	public void RichTextLaysOutEmoticonUnderlineAndLinkAndALinkClickReachesOnClick()
	{
		GameObject go = Ui.Tree("Chat!");
		RichText text = go.AddComponent<RichText>();
		text.font = new Font("x");
		Ui.Rt(go, 300, 100);
		// The emoticon text xy maps to the sprite name smile; the sprite callback is set only
		// around SetActive, where the lookup happens.
		text.m_EmoticonStr.Add("xy");
		text.m_EmoticonStrName.Add("smile");
		text.m_EmoticonObj.Add(null);
		// The sprite covers the right half of the 64 x 64 texture, starting at x 32.
		RichText.OnSpriteCallBack = n => n == "smile" ? Sprite.Create(new Texture2D(64, 64), new Rect(32, 0, 32, 32), Vector2.zero) : null;
		go.SetActive(true);
		RichText.OnSpriteCallBack = null;
		string[] got = null;
		text.OnClick = args => got = args;
		text.text = "ab[xy]c<u>de</u><a href=item,5>fg</a>";
		PlayerLoop.RunFrame();

		List<UIVertex> v = text.canvasRenderer.vertices;
		// Eight glyph quads (a, b, the emoticon, c, d, e, f, g) plus two extra quads of four
		// vertices each.
		Assert.Equal(8 * 4 + 2 * 4, v.Count);
		// The emoticon quad carries uv1 from the sprite rect starting at half the texture width;
		// the plain glyph c has uv1 zero.
		Assert.Equal(new Vector2(0.5f, 0.5f), v[2 * 4].uv1);
		Assert.Equal(Vector2.zero, v[3 * 4].uv1);
		// The extra vertices from index 32 start 2 units left of d and reach 2 units right of e,
		// around the underlined text.
		Assert.Equal(v[4 * 4].position.x - 2, v[8 * 4].position.x, 3);
		Assert.Equal(v[5 * 4 + 1].position.x + 2, v[8 * 4 + 5].position.x, 3);

		// The midpoint of f's first vertex and g's third lies inside the link; clicking there
		// gives the href split on commas.
		Vector2 link = (v[6 * 4].position + v[7 * 4 + 2].position) / 2;
		ExecuteEvents.Execute(go, Ui.Ptr(link.x, link.y), ExecuteEvents.pointerClickHandler);
		Assert.Equal(new[] { "item", "5" }, got);
		// A click at a's x on the same line hits no link and passes an empty array to OnClick.
		ExecuteEvents.Execute(go, Ui.Ptr(v[2].position.x, link.y), ExecuteEvents.pointerClickHandler);
		Assert.Empty(got);
	}

	[Fact]
	public void EventTriggerListenerForwardsPointerEventsToLua()
	{
		GameObject go = Ui.Tree("Trigger");
		Ui.Lua(@"seen = ''
			local l = EventTriggerListener.Get(a)
			l.onDown = function(g) seen = seen .. 'down:' .. g.name .. ' ' end
			l.onClick = function(g) seen = seen .. 'click' end", go);
		// Ui.Click sends a down and then a click, so the listener's Lua functions log in that
		// order with the object's name.
		Ui.Click(go);
		Assert.Equal("down:Trigger click", Ui.Lua("return seen")[0]);
	}
}
