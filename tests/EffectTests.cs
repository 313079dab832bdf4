/*
 * Attaches each small effect script to a fresh object and checks its result after simulated time.
 * The effects are UV scroll, shader fade, spin, random turn and scale, random clip and speed, and
 * timed removal. Two more tests cover the drag-to-spin model and the non-public RaycastFunct
 * helper, which is reached through reflection.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class EffectTests
{
	/// <summary>
	/// Makes a named object through Scenes.Make, attaches T and returns that component.
	/// </summary>
	static T Effect<T>(string name) where T : MonoBehaviour, new() { return Scenes.Make(name).AddComponent<T>(); }

	[Fact]
	public void Job23_TheEffectsScrollFadeSpinScaleAnimateAndGo()
	{
		Play.Game();
		SM_UVScroller scroller = Effect<SM_UVScroller>("Scroller");
		SM_TransRimShaderFader fader = Effect<SM_TransRimShaderFader>("Fader");
		SM_rotateThis spinner = Effect<SM_rotateThis>("Spinner");
		SM_randomRotation turned = Effect<SM_randomRotation>("Turned");
		SM_randomScale scaled = Effect<SM_randomScale>("Scaled");
		SM_animRandomizer animated = Effect<SM_animRandomizer>("Animated");
		animated.animList = new[] { new AnimationClip { name = "a" }, new AnimationClip { name = "b" } };
		SM_animSpeedRandomizer sped = Effect<SM_animSpeedRandomizer>("Sped");
		sped.animation.clip = new AnimationClip { name = "idle" };
		GameObject timed = Effect<SM_destroyThisTimed>("Timed").gameObject;
		TimedObjectDestructor destructor = Effect<TimedObjectDestructor>("Destructor");
		destructor.detachChildren = true;
		GameObject child = Scenes.Make("Dete", destructor.gameObject);

		Host.Run(1f);
		// After one second the main texture offset must be 0.5 in y and _AllPower must be -4 (2
		// minus 6). The last argument gives the decimal places compared.
		Assert.Equal(0.5f, scroller.renderer.materials[0].textureOffsets["_MainTex"].y, 1);
		Assert.Equal(2f - 6f, fader.renderer.material.floats["_AllPower"], 0);
		Assert.Equal(90f, spinner.transform.eulerAngles.x, 0);
		Assert.InRange(turned.transform.eulerAngles.y, -360f, 360f);
		Vector3 scale = scaled.transform.localScale;
		Assert.InRange(scale.x, 1f, 2f);
		Assert.Equal(scale.x, scale.z);
		Assert.Contains(animated.animation.lastPlayed, new[] { "a", "b" });
		Assert.InRange(animated.animation[animated.animation.lastPlayed].speed, 0.7f, 1.5f);
		Assert.InRange(sped.animation["idle"].speed, 0.7f, 1.5f);
		// The TimedObjectDestructor is gone after 1 second, but with detachChildren set its child
		// survives without a parent. SM_destroyThisTimed outlasts 1 second and is gone by 5.1.
		Assert.True(destructor == null);
		Assert.True(child != null && child.transform.parent == null);
		Assert.False(timed == null);
		Host.Run(4.1f);
		Assert.True(timed == null);
	}

	[Fact]
	public void Effects_TheModelSpinsOnADragAndAHoldStopsIt()
	{
		Play.Game();
		ExampleScene_ModelSpin model = Effect<ExampleScene_ModelSpin>("Model");
		// After 3 seconds a 50-pixel drag turns the model 10 degrees in one step. With the touch
		// still held, two more steps add 9.5 degrees in all and a further step adds nothing.
		Host.Run(3f);
		Host.Touch(model.gameObject);
		Host.Step();
		Host.MoveTouch(0, new Vector2(50, 0));
		Host.Step();
		float spun = model.transform.eulerAngles.y;
		Assert.Equal(10f, spun, 3);
		Host.Step();
		Host.Step();
		Assert.Equal(spun + 9.5f, model.transform.eulerAngles.y, 3);
		Host.Step();
		Assert.Equal(spun + 9.5f, model.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void Effects_TheRaycastHelperNamesWhatIsUnderAScreenPoint()
	{
		Play.Game();
		ZnovaSkripta znova = Effect<ZnovaSkripta>("Znova");
		znova.Kamera = Camera.main;
		// RaycastFunct is non-public, so it is fetched with the Instance and NonPublic flags. A
		// point on Meta returns that name, and a point 300 pixels above it returns an empty
		// string.
		MethodInfo raycast = typeof(ZnovaSkripta).GetMethod("RaycastFunct", BindingFlags.Instance | BindingFlags.NonPublic);
		GameObject target = Scenes.Make("Meta");
		Assert.Equal("Meta", raycast.Invoke(znova, new object[] { Host.ScreenPoint(target) }));
		Assert.Equal(string.Empty, raycast.Invoke(znova, new object[] { Host.ScreenPoint(target) + new Vector3(0, 300, 0) }));
	}
}
