/*
 * Drives colour, rendering, effect, motion, dress-up and debug components through the player loop,
 * the GUI click queue and Lua, then reads back materials, transforms, shader globals and drawn
 * text. xUnit builds a new instance for every test, so the constructor boots the environment each
 * time and Dispose destroys whatever that test recorded in made. Go creates the objects, Mat gives
 * one a renderer with a fresh material to inspect, and LuaCall runs a Lua function expression with
 * C# arguments. Frames step 1/30 s, as the movement figures below bear out.
 */
using System;
using System.Collections.Generic;
using NorneLix;
using UnityEngine;
using Xunit;

// Colour and rendering helpers, effects, dress-up and debug tools, driven by the player loop,
// the GUI device and Lua.
public class GraphicsToolsTests : IDisposable
{
	/// <summary>
	/// Top-level objects only; a child is destroyed together with its root, so recording it as well
	/// is not needed.
	/// </summary>
	readonly List<GameObject> made = new List<GameObject>();

	/// <summary>
	/// Runs before every test, because xUnit constructs the class once per test.
	/// </summary>
	public GraphicsToolsTests() { TestEnv.Boot(); }

	public void Dispose()
	{
		// The null check uses Unity's overloaded ==, which skips objects the test already
		// destroyed, such as the female model replaced in the dress test.
		foreach (GameObject g in made) if (g != null) UnityEngine.Object.DestroyImmediate(g);
	}

	/// <summary>
	/// A parented object is left out of made because destroying its root in Dispose removes it too.
	/// </summary>
	GameObject Go(string name, GameObject parent = null)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform; else made.Add(g);
		return g;
	}

	/// <summary>
	/// The renderer type is a parameter so one helper serves MeshRenderer and SkinnedMeshRenderer.
	/// The material is returned so assertions read that very instance rather than going through
	/// Renderer.material, which in Unity makes a copy.
	/// </summary>
	static Material Mat<R>(GameObject g, string shader = "Ix/Diffuse") where R : Renderer
	{
		Material m = new Material(Shader.Find(shader));
		g.AddComponent<R>().sharedMaterial = m;
		return m;
	}

	/// <summary>
	/// Default tolerance is 1e-3, wide enough for float maths such as 19.9f / 99.9f.
	/// </summary>
	static void Near(float want, float got, float tol = 1e-3f) { Assert.InRange(got, want - tol, want + tol); }

	/// <summary>
	/// DoString evaluates "return fn", so fn must be a Lua expression that yields a function. Its
	/// first result is called with args, and Lua's return values come back as an object array, with
	/// numbers as doubles.
	/// </summary>
	static object[] LuaCall(string fn, params object[] args)
	{
		return Lua.Inst.CallFunction((LuaFunction)Lua.Inst.DoString("return " + fn)[0], args);
	}

	[Fact]
	public void HsvcUtilFromLuaWritesTheMaskMatrixAndGreyGetsHueZero()
	{
		Material m = new Material(Shader.Find("Ix/Hsvc"));
		// Passing nil as the material must not raise an error, or the whole call fails and no
		// results come back.
		object[] r = LuaCall(@"function(m)
			HsvcUtil.SetMatrix(m, 2, 0, -100, 51, 0)
			HsvcUtil.SetMatrix(nil, 2, 0, 0, 0, 0)
			local g, p = HsvcUtil.RGB2HSV(0.5, 0.5, 0.5), HsvcUtil.RGB2HSV(1, 0, 0.5)
			return g.x, g.y, g.z, p.x end", m);
		Matrix4x4 k = m.GetMatrix("L_ColorMatrixMask2");
		// Saturation -100 gives every row the luma weights; brightness 51 adds 51/255.
		Near(0.3086f, k.m00); Near(0.6094f, k.m01); Near(0.3086f, k.m10); Near(0.2f, k.m03);
		// Grey has zero saturation, so its hue is 0. For (1, 0, 0.5), red is the maximum and the
		// delta is 1, so hue = 60 * (0 - 0.5) = -30, which wraps to 330.
		Assert.Equal(new object[] { 0.0, 0.0, 0.5, 330.0 }, r);

		// Contrast 50 doubles the channels about the middle; hue 180 turns red to -0.574 of itself.
		Matrix4x4 c = IzHSVC.GenerateHSVCMatrix(180, 0, 0, 50);
		Near(-1.148f, c.m00); Near(-63.5f / 255, c.m03);
	}

	[Fact]
	public void HsvTransformConvertsGreyAndHue360()
	{
		// Equal channels give hue and saturation 0 and a value equal to the channel level.
		Assert.Equal(new Vector3(0, 0, 0.5f), HsvTransform.RGB2HSV(new Color(0.5f, 0.5f, 0.5f)));
		// Hue 360 wraps round to pure red, with alpha filled in as 1.
		Assert.Equal(new Color(1, 0, 0, 1), HsvTransform.HSV2RGB(360, 1, 1));
		Vector3 hsv = HsvTransform.RGB2HSV(new Color(1, 0.5f, 0));
		// Orange goes to HSV and back unchanged, which checks that the two conversions are
		// inverses away from the wrap point.
		Assert.Equal(new Color(1, 0.5f, 0, 1), HsvTransform.HSV2RGB(hsv.x, hsv.y, hsv.z));
	}

	[Fact]
	public void HsvcComponentsRecolourTheRenderersBelowThem()
	{
		GameObject root = Go("hsvc");
		Material part = Mat<MeshRenderer>(Go("part", root));
		// Only mask B is desaturated. Its m01 takes the luma weight, while mask R keeps the
		// identity value 0.
		root.AddComponent<IzForHSVCColorTransform>()._MaskB_S = -100;

		GameObject model = Go("model");
		Material body = Mat<MeshRenderer>(Go("body", model)), hair = Mat<MeshRenderer>(Go("hair", model));
		// On its first frame the GUI marks body as the current part. Body gets mask properties,
		// and hair gets none until it is chosen.
		Go("gui").AddComponent<HsvcGui>();
		PlayerLoop.RunFrame();
		Near(0.6094f, part.GetMatrix("L_ColorMatrixMaskB").m01);
		Near(0f, part.GetMatrix("L_ColorMatrixMaskR").m01);
		Assert.True(body.HasProperty("L_ColorMatrixMask6"));
		Assert.False(hair.HasProperty("L_ColorMatrixMask1"));
		Assert.Contains("当前部位：body", GUI.Drawn);

		// Clicks are queued by button label, and the two frames that follow handle the hair choice
		// and the rotate button.
		GUI.QueueClick("hair");
		GUI.QueueClick("rotate");
		PlayerLoop.RunFrames(2);
		Assert.True(hair.HasProperty("L_ColorMatrixMask1"));
		Assert.Contains("当前部位：hair", GUI.Drawn);
		// After the rotate click the model's yaw reads 13 degrees.
		Near(13f, model.transform.eulerAngles.y);
	}

	[Fact]
	public void UVAnimationStepsTheFlipBookAndScrollsOnceAfterItsDelay()
	{
		GameObject g = Go("flipbook"), s = Go("scroll");
		// Unity defers a component's start-up callbacks on an inactive object, so the fields set
		// below are in place before activation applies them.
		g.SetActive(false); s.SetActive(false);
		Mat<MeshRenderer>(g); Mat<MeshRenderer>(s);
		IzUVAnimation a = g.AddComponent<IzUVAnimation>(), b = s.AddComponent<IzUVAnimation>();
		a._XUnitNum = 4; a._YUnitNum = 2; a._PlayMode = IzUVAnimation.PLAY_MODE.LOOP;
		b._OffsetPerSecond = 15; b._Delay = 0.05f;
		g.SetActive(true); s.SetActive(true);
		Material ga = g.GetComponent<Renderer>().sharedMaterial, sa = s.GetComponent<Renderer>().sharedMaterial;
		// A 4-by-2 sheet gives each tile a scale of 1/4 by 1/2.
		Assert.Equal(new Vector2(0.25f, 0.5f), ga.GetTextureScale("_MainTex"));
		// While its delay runs, the scrolling renderer stays hidden.
		Assert.False(s.GetComponent<Renderer>().enabled);

		PlayerLoop.RunFrames(11);  // frame 3 of 8: last column, top row
		// Index 3 is column 3 (x = 3/4) of the first row. That row sits at y = 0.5, because rows
		// count down from the top of the texture.
		Assert.Equal(new Vector2(0.75f, 0.5f), ga.GetTextureOffset("_MainTex"));
		Assert.Equal(new Vector2(1, 0), sa.GetTextureOffset("_MainTex"));
		Assert.True(s.GetComponent<Renderer>().enabled);
		PlayerLoop.RunFrames(3);   // frame 4: bottom row
		Assert.Equal(new Vector2(0, 0), ga.GetTextureOffset("_MainTex"));
		PlayerLoop.RunFrames(15);  // frame 9 loops to 1
		// In LOOP mode an 8-tile sheet wraps, so this index shows the same tile as index 1: (0.25,
		// 0.5).
		Assert.Equal(new Vector2(0.25f, 0.5f), ga.GetTextureOffset("_MainTex"));
	}

	[Fact]
	public void RenderQueueComponentsSetTheirQueues()
	{
		GameObject g = Go("queued");
		Material skin = Mat<SkinnedMeshRenderer>(Go("skin", g));
		// MatRenderQueue sits on the parent yet sets the queue of the SkinnedMeshRenderer on its
		// child, and also writes the Queue tag checked below.
		g.AddComponent<MatRenderQueue>().render_queue = 3100;
		GameObject c = Go("ctrl");
		Material m = Mat<MeshRenderer>(c);
		c.AddComponent<RenderQueueCtrl>().RenderQueueLayer = 2450;
		PlayerLoop.RunFrame();
		Assert.Equal(3100, skin.renderQueue);
		// GetTag with searchFallbacks true reads the tag as the material reports it.
		Assert.Equal("Transparent+3100", skin.GetTag("Queue", true));
		Assert.Equal(2450, m.renderQueue);
	}

	[Fact]
	public void ProjectShadowAimsAtTheCastersInRangeAndView()
	{
		GameObject cam = Go("shadow view");
		// The camera sits 20 units behind the origin. The far caster at z = 150 is excluded, as
		// the bounds assertion shows.
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.transform.position = new Vector3(0, 0, -20);
		GameObject main = Go("hero"), near = Go("pet"), far = Go("far");
		// Giving each caster a 2-unit box collider gives it bounds to measure.
		foreach (GameObject g in new[] { main, near, far }) g.AddComponent<BoxCollider>().size = new Vector3(2, 2, 2);
		near.transform.position = new Vector3(3, 0, 0);
		far.transform.position = new Vector3(0, 0, 150);

		IxProjectShadow shadow = new IxProjectShadow();
		try
		{
			shadow.Create(256, 256);
			// Create publishes the shadow texture as a global under the class's name constant.
			Assert.NotNull(Shader.GetGlobalTexture(IxProjectShadow.PROJECT_SHADOW_TEXTURE_NAME));
			shadow.SetCastDir(new Vector3(0, -1, 1));
			shadow.SetMainCaster(main);
			shadow.SetCasters(new List<GameObject> { main, near, far });
			shadow.RenderShadow();
			// Bounds of hero and pet only: their centre (1.5, 0, 0) is the middle of the shadow map.
			Vector3 p = Shader.GetGlobalMatrix(IxProjectShadow.PROJECT_SHADOW_MATRIX_NAME).MultiplyPoint(new Vector3(1.5f, 0, 0));
			// The matrix maps the centre of hero and pet's joint bounds to x = y = 0, the middle
			// of the map.
			Near(0, p.x); Near(0, p.y); Near(19.9f / 99.9f, p.z);
		}
		finally { shadow.Release(); }
	}

	/// <summary>
	/// Builds a one-triangle mesh at (0,0,0), (1,0,0) and (0,1,0), placed at x. Every part gets a
	/// material named "stone", so the parts' materials share a name.
	/// </summary>
	static GameObject Part(GameObject g, float x)
	{
		Mesh mesh = new Mesh();
		mesh.vertices = new[] { Vector3.zero, Vector3.right, Vector3.up };
		mesh.triangles = new[] { 0, 1, 2 };
		g.AddComponent<MeshFilter>().sharedMesh = mesh;
		Mat<MeshRenderer>(g).name = "stone";
		g.transform.position = new Vector3(x, 0, 0);
		return g;
	}

	[Fact]
	public void StaticCombineMergesEveryTaggedSubtreeAtAnyDepth()
	{
		GameObject root = Go("level"), a = Go("a", root), t1 = Go("t1", a), t2 = Go("t2", a);
		// The tagged objects sit two levels under root, beneath the untagged a, so combining must
		// search below the first level.
		t1.tag = t2.tag = "Batch";
		MeshFilter p1 = Part(Go("p1", t1), 0).GetComponent<MeshFilter>(), p2 = Part(Go("p2", t2), 5).GetComponent<MeshFilter>();
		MeshFilter loose = Part(Go("loose", root), 9).GetComponent<MeshFilter>();
		IzMisc.StaticCombineMesh(root, "Batch");
		Assert.Same(p1.sharedMesh, p2.sharedMesh);
		// Two 3-vertex triangles merge into a single 6-vertex mesh, shared by both filters.
		Assert.Equal(6, p1.sharedMesh.vertexCount);
		// Vertex 4 is the second triangle's (1,0,0) moved by p2's x of 5, giving 6. This shows the
		// combined vertices are in world space.
		Assert.Equal(new Vector3(6, 0, 0), p1.sharedMesh.vertices[4]);
		Assert.Same(p1.GetComponent<Renderer>().sharedMaterial, p2.GetComponent<Renderer>().sharedMaterial);
		// An untagged part outside the tagged subtrees keeps its own 3-vertex mesh.
		Assert.Equal(3, loose.sharedMesh.vertexCount);
	}

	[Fact]
	public void IzMiscReplacesShadersSetsLayersAndMeasuresColliders()
	{
		GameObject root = Go("set"), skip = Go("skip", root), cut = Go("cut", root);
		Mat<MeshRenderer>(root, "Old");
		Mat<MeshRenderer>(skip, "Other");
		Mat<MeshRenderer>(cut, "Ix AlphaCutOff Leaf");
		// Only materials using "Old" are swapped, so skip keeps "Other". The next call maps the
		// alpha-cut-off leaf shader to its transparent version.
		IzMisc.ReplaceShader(root, "Old", "New");
		IzMisc.ReplaceAllAlphaCutOffShader(root);
		// The predicate excludes skip by name, so its layer stays 0.
		IzMisc.SetAllLayer(root, 9, go => go.name != "skip");
		Assert.Equal("New", root.GetComponent<Renderer>().sharedMaterial.shader.name);
		Assert.Equal("Other", skip.GetComponent<Renderer>().sharedMaterial.shader.name);
		Assert.Equal("Ix Transparent Leaf", cut.GetComponent<Renderer>().sharedMaterial.shader.name);
		Assert.Equal(new[] { 9, 0, 9 }, new[] { root.layer, skip.layer, cut.layer });

		GameObject box = Go("box");
		box.transform.localScale = new Vector3(2, 1, 1);
		BoxCollider bc = box.AddComponent<BoxCollider>();
		bc.size = new Vector3(2, 4, 6);
		// The extent is half the collider size scaled by the transform: (2*2/2, 4/2, 6/2) = (2, 2,
		// 3).
		Assert.Equal(new Vector3(2, 2, 3), IzMisc.GetExtendByRawCollider(bc));
		Camera cam = Go("eye").AddComponent<Camera>();
		bc.enabled = false;
		box.transform.position = new Vector3(0, 0, 10);
		// The default camera looks along +z from the origin, so z = 10 is in view and z = -10 is
		// behind it. The final assertion shows the check leaves a disabled collider disabled.
		Assert.True(IzMisc.IsObjectInViewFrustum(cam, box));
		box.transform.position = new Vector3(0, 0, -10);
		Assert.False(IzMisc.IsObjectInViewFrustum(cam, box));
		Assert.False(bc.enabled);
	}

	[Fact]
	public void DirectLightAndLightMapAssetFromLua()
	{
		GameObject l = Go("sun");
		l.transform.localPosition = Vector3.one;
		l.AddComponent<DirectLight>();
		PlayerLoop.RunFrame();
		// One frame after start, the light at (1,1,1) has set the global _DirectLight vector.
		Assert.Equal(new Vector4(0.5f, 0.5f, 0.5f, 0.5f), Shader.GetGlobalVector("_DirectLight"));

		// A Lua table assigned to the array field becomes a 2-element C# array. Reading the field
		// back returns that same array.
		object[] r = LuaCall("function(t) local a = LightMapAsset.New() a.lightMapFar = { t, t } return a, a.lightMapFar end", new Texture2D(4, 4));
		Assert.Equal(2, ((LightMapAsset)r[0]).lightMapFar.Length);
		Assert.Same(((LightMapAsset)r[0]).lightMapFar, r[1]);
	}

	[Fact]
	public void EffectsShowHideAndScrollOnTheirTimers()
	{
		GameObject d = Go("delay"), kid = Go("kid", d), life = Go("life"), uv = Go("uv");
		EffectDelay delay = d.AddComponent<EffectDelay>();
		// Children of the delay object stay hidden for 0.1 s: still hidden after 2 frames, shown
		// after 10.
		delay.delayTime = 0.1f;
		life.AddComponent<EffectLife>().life = 0.1f;
		Material m = Mat<MeshRenderer>(uv);
		Texture2D tex = new Texture2D(4, 4);
		tex.wrapMode = TextureWrapMode.Clamp;
		m.mainTexture = tex;
		uv.AddComponent<EffectUV>().scrollSpeedX = 0.3f;
		EffectWrapMode wrap = uv.AddComponent<EffectWrapMode>();
		PlayerLoop.RunFrames(2);
		Assert.False(kid.activeSelf);
		Assert.True(life.activeSelf);
		// While EffectWrapMode is active the texture wraps as Repeat. After it is destroyed and
		// the object deactivated, the texture is Clamp again and the scroll offset is back at 0.
		Assert.Equal(TextureWrapMode.Repeat, tex.wrapMode);
		PlayerLoop.RunFrames(8);
		Assert.True(kid.activeSelf);
		Assert.False(life.activeSelf);
		// Ten frames are 1/3 s, so a speed of 0.3 gives an offset of 0.1.
		Near(0.1f, m.mainTextureOffset.x);
		life.SetActive(true);
		PlayerLoop.RunFrame();
		// Re-enabled, the life object is still active a frame later, so its 0.1 s count does not
		// end at once.
		Assert.True(life.activeSelf);
		// restart hides the delayed children again straight away.
		delay.restart();
		Assert.False(kid.activeSelf);
		UnityEngine.Object.Destroy(wrap);
		uv.SetActive(false);
		PlayerLoop.RunFrame();
		Assert.Equal(TextureWrapMode.Clamp, tex.wrapMode);
		Assert.Equal(0f, m.mainTextureOffset.x);
	}

	[Fact]
	public void MotionComponentsMoveTurnAndAim()
	{
		GameObject mover = Go("mover"), cam = Go("follow"), hero = Go("hero"), walker = Go("walker"), dbg = Go("dbg", hero);
		EffectMove move = mover.AddComponent<EffectMove>();
		move.worldSpace = true;
		move.translationValue = new Vector3(3, 0, 0);
		mover.AddComponent<EffectRotation>();
		mover.AddComponent<AutoRotation>().angle_y = 90;  // -3 a frame against EffectRotation's +12
		cam.AddComponent<CameraFollow>().character = hero;
		hero.transform.position = new Vector3(5, 0, 0);
		Camera eye = Go("eye").AddComponent<Camera>();
		eye.transform.position = new Vector3(0, 0, -10);
		dbg.transform.localPosition = new Vector3(0, 2, 0);
		dbg.AddComponent<DebugTransform>().uiCamera = eye;
		walker.transform.position = new Vector3(40, 0, 40);
		RandomRun run = walker.AddComponent<RandomRun>();
		run.Run();
		float d0 = Vector3.Distance(run.mEndPos, walker.transform.position);

		PlayerLoop.RunFrames(10);
		// Moving 3 units per second in world space for 1/3 s gives x = 1.
		Near(1f, mover.transform.position.x);
		// The net turn is 12 - 3 = 9 degrees a frame, and 10 frames give 90.
		Near(90f, mover.transform.eulerAngles.y, 0.01f);
		// The follower at the origin turns to the hero at x = 5, so its forward points along +x.
		Near(1f, cam.transform.forward.x);
		DebugTransform dt = dbg.GetComponent<DebugTransform>();
		// World position is the hero's (5,0,0) plus the local (0,2,0). Screen depth is the 10
		// units from the camera at z = -10.
		Assert.Equal(new Vector3(5, 2, 0), dt.world_pos);
		Assert.Equal(new Vector3(0, 2, 0), dt.local_pos);
		Near(10f, dt.screen_pos.z);
		// In 1/3 s the walker has come 2/3 units closer to its end point, which puts its speed at
		// 2 units a second, and it faces that point.
		Near(d0 - 2f / 3, Vector3.Distance(run.mEndPos, walker.transform.position));
		Near(1f, Vector3.Dot(walker.transform.forward, (run.mEndPos - walker.transform.position).normalized));
	}

	[Fact]
	public void ProcessModelColliderFadesWhileATriggerOverlaps()
	{
		GameObject model = Go("npc");
		Material skin = Mat<SkinnedMeshRenderer>(Go("skin", model)), prop = Mat<MeshRenderer>(Go("prop", model));
		model.AddComponent<ProcessModelCollider>();
		// One frame runs before any trigger so the component has its renderers ready. Entering
		// sets _Alpha to 0.3 on both renderer types, and exiting restores 1.
		PlayerLoop.RunFrame();
		Collider eye = Go("camera trigger").AddComponent<SphereCollider>();
		model.SendMessage("OnTriggerEnter", eye);
		Assert.Equal(new[] { 0.3f, 0.3f }, new[] { skin.GetFloat("_Alpha"), prop.GetFloat("_Alpha") });
		model.SendMessage("OnTriggerExit", eye);
		Assert.Equal(new[] { 1f, 1f }, new[] { skin.GetFloat("_Alpha"), prop.GetFloat("_Alpha") });
	}

	[Fact]
	public void DressGuiLoadsTheModelOfTheChosenSex()
	{
		Go("dress").AddComponent<DressGui>();
		PlayerLoop.RunFrame();
		Assert.Equal(2, GUI.Drawn.FindAll(t => t == "female").Count);  // its button and the current-sex label
		// The cloned model is added to made so Dispose destroys it. After the male click it reads
		// as null, because switching sex destroyed it.
		GameObject female = GameObject.Find("female(Clone)");
		made.Add(female);
		GUI.QueueClick("male");
		PlayerLoop.RunFrame();
		GameObject male = GameObject.Find("male(Clone)");
		made.Add(male);
		Assert.True(female == null);
		// The male model is loaded turned 180 degrees about y.
		Near(180f, male.transform.eulerAngles.y);
		int mark = TestEnv.LogMark();
		GUI.QueueClick("change suit");
		PlayerLoop.RunFrame();
		Assert.Equal(2, GUI.Drawn.FindAll(t => t == "male").Count);
		// The suit change is visible only in the log, and the current-sex label still shows male.
		Assert.Contains("cur_suit=hero002", TestEnv.LogSince(mark));
	}

	[Fact]
	public void SceneTestGuiSpawnsDressedRunnersAndStopsTheirAnimators()
	{
		Go("Camera");
		GameObject hero = Go("hero"), host = Go("scene test");
		hero.AddComponent<RandomRun>();
		hero.AddComponent<Animator>();
		// The host is inactive while characterGo is assigned, so the reference is set before
		// activation. Activating then hides the template hero.
		host.SetActive(false);
		host.AddComponent<SceneTestGui>().characterGo = hero;
		host.SetActive(true);
		Assert.False(hero.activeSelf);

		GUI.QueueClick("add player");
		PlayerLoop.RunFrames(2);
		GameObject clone = GameObject.Find("hero(Clone)");
		made.Add(clone);
		Assert.Contains("当前角色数量：1", GUI.Drawn);
		// The one child is the model that DressPlayer adds. Play Or Stop then disables the clone's
		// Animator.
		Assert.Equal(1, clone.transform.childCount);  // DressPlayer's model
		Assert.True(clone.activeSelf);
		GUI.QueueClick("Play Or Stop");
		PlayerLoop.RunFrame();
		Assert.False(clone.GetComponent<Animator>().enabled);
	}

	[Fact]
	public void DebugOverlaysDrawFpsWithLuaPingAndTheReporterLog()
	{
		// Replaces the Lua module entry so the Fps overlay reads a ping of 87.5. The finally block
		// puts the saved entry back.
		Lua.Inst.DoString("saved_net = package.loaded['Network.Network'] package.loaded['Network.Network'] = { ping_val = 87.5 }");
		try
		{
			Go("fps").AddComponent<Fps>();
			GameObject rep = Go("reporter");
			rep.AddComponent<Reporter>();
			rep.AddComponent<ReporterGUI>();
			Debug.Log("reporter line");
			// Over 32 frames the Fps overlay shows 30.0 with no models, and the Reporter overlay
			// shows the logged line.
			PlayerLoop.RunFrames(32);
			Assert.Contains("帧数:30.0 模型数:0 延迟:87.5", GUI.Drawn);
			Assert.Contains("[Log] reporter line", GUI.Drawn);
		}
		finally { Lua.Inst.DoString("package.loaded['Network.Network'] = saved_net"); }
	}

	[Fact]
	public void FxEditorDataFromLuaFreezesItsSettingsAtStart()
	{
		FxEditorData fx = Go("fx editor").AddComponent<FxEditorData>();
		// Lua can reach a field through its Chinese member name as well as through ai.
		object[] r = LuaCall("function(c) c['怪物模型'] = 'boss01' c.ai = 'ai_test' return c['怪物模型'] end", fx);
		Assert.Equal("boss01", r[0]);
		PlayerLoop.RunFrame();
		// The statics were taken on the first frame, so this later change to ai does not reach
		// EditorAI.
		fx.ai = "later";
		r = Lua.Inst.DoString("return FxEditorData.IsOpenFxEditor, FxEditorData.MonsterModel, FxEditorData.EditorAI");
		Assert.Equal(new object[] { true, "boss01", "ai_test" }, r);
	}
}
