/*
 * Checks the procedure tools. Dragged tools follow the pointer and snap back. Each tool dropped on
 * its target starts an animation whose event method ends the step. Trigger drops change the
 * mother's lip sprite. The cutter and marker travel along a line. Scene.Packets gives a current
 * and next packet pair that a step hands over, which Scene.Swapped checks. Sound is observed with
 * Scene.Playing, so a step that stops a sound must follow the one that started it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The procedure scenes.
public class ProcedureTests
{
	/// <summary>
	/// Compares only x and y, each to three decimal places; z is ignored.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.Equal(expected.x, actual.x, 3);
		Assert.Equal(expected.y, actual.y, 3);
	}

	[Fact]
	public void DragToolsFollowThePointerAndSnapBack()
	{
		Scene.Begin(4);
		Drag_object tool = Scene.Tool("cotton");
		tool.HintObject = Scene.Hidden("hint");
		tool.Partical = Scene.Hidden("particle");
		Drag_Telrara sugar = Scene.Add<Drag_Telrara>("strip", 3, -3);
		sugar.spriteToChange = new Sprite[] { new Sprite(), new Sprite() };
		sugar.sugaritem = Scene.Hidden("sugar");
		sugar.indicator = Scene.Add("indicator");
		control_moves arrow = Scene.Add<control_moves>("right", -3, 3);
		arrow.msg = "right";
		arrow.moving_obj = Scene.Add("probe", null, 4.7f);
		Scene.Open();
		// The cotton tool dragged to (1, 1) sits at (1, 2.5), a y offset of 1.5 from the pointer.
		// On release it snaps back to (0, -3) and hides the hint and particle again.
		Scene.Drag(tool, new Vector2(1, 1));
		Near(new Vector3(1, 2.5f, 0), tool.transform.position);
		Assert.True(tool.HintObject.activeSelf && tool.Partical.activeSelf);
		Assert.True(Scene.Playing(SoundName.buttonpress));
		Input.Release();
		Engine.Step();
		Near(new Vector3(0, -3, 0), tool.transform.position);
		Assert.False(tool.HintObject.activeSelf || tool.Partical.activeSelf);

		// The sugar strip follows with no offset. While dragged it shows sprite 1 and the sugar
		// item and hides the indicator. It returns to its spawn point (3, -3) with sprite 0.
		Scene.Drag(sugar, new Vector2(0, 0));
		Near(new Vector3(0, 0, 0), sugar.transform.position);
		Assert.Same(sugar.spriteToChange[1], sugar.GetComponent<SpriteRenderer>().sprite);
		Assert.True(sugar.sugaritem.activeSelf);
		Assert.False(sugar.indicator.activeSelf);
		Input.Release();
		Engine.Step();
		Near(new Vector3(3, -3, 0), sugar.transform.position);
		Assert.Same(sugar.spriteToChange[0], sugar.GetComponent<SpriteRenderer>().sprite);

		// Holding the arrow moves the probe from 4.7 to between 4.9 and 5.01 in 0.2 seconds. After
		// release its x must stay put.
		Input.Press(Camera.main.WorldToScreenPoint(arrow.transform.position));
		Engine.Run(0.2f);
		float x = arrow.moving_obj.transform.position.x;
		Assert.InRange(x, 4.9f, 5.01f);
		Input.Release();
		Engine.Step();
		Assert.Equal(x, arrow.moving_obj.transform.position.x);
	}

	[Fact]
	public void EachToolDropStepEndsOnItsAnimationEvent()
	{
		Scene.Begin(4);
		Drag_object tool = Scene.Tool("tool");
		Cotton_scripts_f wipe = Scene.Add<Cotton_scripts_f>("skin", -3, 5);
		GameObject[] packets = Scene.Packets();
		wipe.CurrentPacket = packets[0];
		wipe.NextPacket = packets[1];
		wipe.Cotton_Icon = Scene.Add("cottonIcon");
		wipe.Cotton_tool = Scene.Part("cotton");
		wipe.Cotton_medicine = Scene.Hidden("medicine");
		wipe.Cotton_Hint = Scene.Add("hint");
		Cotton_Scripts_f clean = Scene.Add<Cotton_Scripts_f>("clean", -3, 2);
		GameObject[] cleanPackets = Scene.Packets();
		clean.currentPacket = cleanPackets[0];
		clean.nextPacket = cleanPackets[1];
		clean.cotton = Scene.Part("cotton");
		clean.medicien = Scene.Part("medicine");
		clean.cotton_icon = Scene.Add("cottonIcon");
		clean.line = Scene.Hidden("line");
		clean.indication = Scene.Add("indication");
		Item_Script_f spray = Scene.Add<Item_Script_f>("spray", 0, 2);
		spray.Item = Scene.Part("item");
		spray.Item_Icon = Scene.Add("itemIcon");
		spray.Hint_Item = Scene.Add("itemHint");
		Injection_Braker_Scripts_f breaker = Scene.Add<Injection_Braker_Scripts_f>("breaker", 3, 2);
		GameObject[] breakPackets = Scene.Packets();
		breaker.CurrentPacket = breakPackets[0];
		breaker.NextPacket = breakPackets[1];
		breaker.Braker_Tool = Scene.Part("brakerTool");
		breaker.Braker_Icon = Scene.Add("brakerIcon");
		breaker.Braker_Tool_Hint = Scene.Add("brakerHint");
		breaker.Brake_topPart = Scene.Part("top");
		breaker.injection_Icon = Scene.Add("injectionIcon");
		breaker.Brake_Injection = Scene.Hidden("brokenInjection");
		Injection_Completion_f injection = Scene.Add<Injection_Completion_f>("arm", 0, 5);
		injection.CompleteInjection = Scene.Hidden("injection");
		injection.CompleteInjection_Icon = Scene.Add("injIcon");
		injection.CompleteInjection_Hint = Scene.Add("injHint");
		injection.gameObject.AddComponent<SceneEnded_Telrara>().dealyTime = 1;
		Scene.Open();

		// Each drop starts its step: the icon and hint hide and the tool animator or sprite
		// switches on. The test then calls the animation-event method itself, which stops the step
		// sound or swaps the packets.
		Scene.Drop(tool, wipe);
		Assert.True(Scene.Playing(SoundName.cotton));
		Assert.False(wipe.Cotton_Icon.activeSelf || wipe.Cotton_Hint.activeSelf);
		Assert.True(wipe.Cotton_tool.GetComponent<Animator>().enabled && wipe.Cotton_medicine.activeSelf);
		wipe.SendMessage("AfterAnimation");
		Assert.False(Scene.Playing(SoundName.cotton));
		Scene.Swapped(packets);

		Scene.Drop(tool, clean);
		Assert.True(Scene.Playing(SoundName.cotton));
		Assert.True(clean.medicien.GetComponent<SpriteRenderer>().enabled);
		clean.SendMessage("ForNextPacket");
		Scene.Swapped(cleanPackets);
		Assert.True(clean.line.activeSelf);
		// ForNextPacket also shows the line and fires the Task_Complition effect.
		Assert.True(Scene.Effect("Task_Complition"));

		Scene.Drop(tool, spray);
		Assert.True(spray.Item.GetComponent<Animator>().enabled);
		Assert.False(spray.Item_Icon.activeSelf || spray.Hint_Item.activeSelf);
		// The spray sound is started by hand so After_Anim has a sound to stop.
		ProjectManager.PlaySound(SoundName.spray, true);
		spray.After_Anim();
		Assert.False(Scene.Playing(SoundName.spray));

		Scene.Drop(tool, breaker);
		Assert.True(breaker.Braker_Tool.GetComponent<Animator>().enabled);
		Assert.False(breaker.Braker_Icon.activeSelf || breaker.Braker_Tool_Hint.activeSelf);
		breaker.After_Animation();
		Scene.Swapped(breakPackets);
		Assert.True(breaker.Brake_Injection.activeSelf && breaker.Brake_topPart.GetComponent<SpriteRenderer>().enabled);
		Assert.True(Scene.Playing(SoundName.injection_break));

		// The injection step has two events. AfterAnim plays the injection sound. AfterAnim13,
		// with the SceneEnded_Telrara dealyTime of 1, leads to CharacterSelection within 1.1
		// seconds.
		Scene.Drop(tool, injection);
		Assert.True(injection.CompleteInjection.activeSelf);
		Assert.False(injection.CompleteInjection_Icon.activeSelf);
		injection.AfterAnim();
		Assert.True(Scene.Playing(SoundName.injection));
		injection.AfterAnim13();
		Engine.Run(1.1f);
		Assert.Equal("CharacterSelection", Application.loadedLevelName);
	}

	[Fact]
	public void TriggerDropsChangeTheMothersLipsAndShowTheNextObject()
	{
		Scene.Begin(4);
		MomyAnimationController mom = Scene.Mom();
		Drag_object spoon = Scene.Tool("spoon");
		// Each target is a trigger. The mouth's msg picks lips[LipAnim.MouthOpen], and waitTime 1
		// brings lips[0] back, which is checked at 1.05 seconds.
		collisionDetector_Telrara mouth = Scene.Add<collisionDetector_Telrara>("mouth", 0, 2);
		mouth.GetComponent<Collider2D>().isTrigger = true;
		mouth.msg = "MouthOpen";
		mouth.waitTime = 1;
		mouth.ObjectToBeActivate = Scene.Hidden("glass");
		mouth.SugarIndiactor = Scene.Part("sugarIndicator");
		mouth.SugarIndiactor.GetComponent<SpriteRenderer>().enabled = true;
		collisionDetector_Telrara arm = Scene.Add<collisionDetector_Telrara>("arm", -3, 2);
		arm.GetComponent<Collider2D>().isTrigger = true;
		arm.msg = "ouch";
		arm.waitTime = 1;
		Drag_object needle = Scene.Tool("needle", -3);
		Drag_object glass = Scene.Tool("glassTool", 3);
		collisionDetectorHa hand = Scene.Add<collisionDetectorHa>("hand", 3, 2);
		hand.GetComponent<Collider2D>().isTrigger = true;
		hand.ObjectToBeActivate = new GameObject[] { Scene.Hidden("a"), Scene.Hidden("b") };
		Scene.Open();
		// Dropping the spoon hides both the spoon and the mouth, shows the glass and turns off the
		// sugar indicator's renderer.
		Scene.Drop(spoon, mouth);
		SpriteRenderer lips = mom.lipExpression.GetComponent<SpriteRenderer>();
		Assert.Same(mom.lips[(int)LipAnim.MouthOpen], lips.sprite);
		Assert.False(spoon.gameObject.activeSelf || mouth.gameObject.activeSelf);
		Assert.True(mouth.ObjectToBeActivate.activeSelf);
		Assert.False(mouth.SugarIndiactor.GetComponent<SpriteRenderer>().enabled);
		Engine.Run(1.05f);
		Assert.Same(mom.lips[0], lips.sprite);
		Scene.Drop(needle, arm);
		Assert.Same(mom.lips[(int)LipAnim.Ouch], lips.sprite);
		Engine.Run(1.05f);
		Assert.Same(mom.lips[0], lips.sprite);

		// collisionDetectorHa activates every entry of its array, hides itself and plays dragdrop.
		Scene.Drop(glass, hand);
		Assert.True(Scene.Playing(SoundName.dragdrop));
		Assert.False(hand.gameObject.activeSelf);
		Assert.True(hand.ObjectToBeActivate[0].activeSelf && hand.ObjectToBeActivate[1].activeSelf);
	}

	[Fact]
	public void CutterAndMarkerSwapPacketsAtTheLinesEnd()
	{
		Scene.Begin(4);
		Drag_object cutterIcon = Scene.Tool("cutterIcon");
		Drag_Cutter_f cutter = Scene.Add<Drag_Cutter_f>("cutter", 0, 2);
		GameObject[] packets = Scene.Packets();
		cutter.Current_Packet = packets[0];
		cutter.Next_Packet = packets[1];
		cutter.Cutter_icon = cutterIcon.gameObject;
		cutter.Cutter = Scene.Part("cutterTool");
		cutter.indication = Scene.Hidden("indication");
		cutter.indication1 = Scene.Add("indication1");
		cutter.Marker_line_Packet = Scene.Add("markerLine");
		cutter.first_layer_Packet = Scene.Hidden("firstLayer");
		Marker_Script_f marker = Scene.Add<Marker_Script_f>("marker", 0, -6);
		GameObject[] markPackets = Scene.Packets();
		marker.Current_Packet = markPackets[0];
		marker.Next_Packet = markPackets[1];
		marker.Marker_icon = Scene.Part("markerIcon");
		marker.Marker = Scene.Part("markerTool");
		marker.indication = Scene.Add("markIndication");
		Scene.Open();

		// Dropping the icon shows the cutter sprite and swaps the two indications. Dragging the
		// cutter starts the cut sound and the first layer. Moving the pointer on to x -4 leaves
		// the cutter at -2.82, where the packets swap, the marker line hides and the cutter sprite
		// turns off. Release stops the sound.
		Scene.Drop(cutterIcon, cutter);
		Assert.True(cutter.Cutter.GetComponent<SpriteRenderer>().enabled);
		Assert.False(cutter.Cutter_icon.GetComponent<SpriteRenderer>().enabled);
		Assert.True(cutter.indication.activeSelf);
		Assert.False(cutter.indication1.activeSelf);
		Scene.Drag(cutter, new Vector2(-1, 2));
		Assert.True(cutter.first_layer_Packet.activeSelf);
		Assert.True(Scene.Playing(SoundName.skin_cut));
		Assert.True(packets[0].activeSelf);
		Input.Move(Camera.main.WorldToScreenPoint(new Vector3(-4, 2, 0)));
		Engine.Step();
		Assert.Equal(-2.82f, cutter.transform.position.x);
		Scene.Swapped(packets);
		Assert.False(cutter.Marker_line_Packet.activeSelf);
		Assert.False(cutter.Cutter.GetComponent<SpriteRenderer>().enabled);
		Input.Release();
		Engine.Step();
		Assert.False(Scene.Playing(SoundName.skin_cut));

		// The marker follows the same pattern to the right, ending at x 2.84 with its packets
		// swapped. Release stops the marker sound.
		Scene.Drop(Scene.Tool("markerDrop", 4, -3), marker);
		Assert.True(marker.Marker.GetComponent<SpriteRenderer>().enabled);
		Assert.False(marker.indication.activeSelf);
		Scene.Drag(marker, new Vector2(4, -6));
		Assert.Equal(2.84f, marker.transform.position.x);
		Scene.Swapped(markPackets);
		Input.Release();
		Engine.Step();
		Assert.False(Scene.Playing(SoundName.marker));
	}
}
