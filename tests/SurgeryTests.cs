/*
 * Scene-level checks for the surgery stage of the labour game: peeling the skin layer with two
 * separator tools, stitching, suctioning blood, the blood pressure and sugar check chain, the baby
 * delivery and the ways a scene ends. Every test starts from Scene.Begin(4), wires the behaviour's
 * public fields to placeholder objects, calls Scene.Open and then drives input through Scene.Tap
 * and Scene.Drop. Waits go through Engine.Run, and each timed assertion is placed just before and
 * just after the moment the behaviour is expected to act.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Layers, stitches, suction, the check-up chain, the delivery and the scene's end.
public class SurgeryTests
{
	[Fact]
	public void TwoSeparatorToolsPeelBothSidesOfTheLayer()
	{
		Scene.Begin(4);
		Drag_object icon = Scene.Tool("separatorIcon");
		// Both tools get the same wiring. The msg values "tool" and "tool1" decide whether a tool
		// plays the right-side step or the left-side step.
		Skin_Seprate_Script_f right = Scene.Add<Skin_Seprate_Script_f>("right", -2, 2);
		Skin_Seprate_Script_f left = Scene.Add<Skin_Seprate_Script_f>("left", 2, 2);
		// The left tool starts with its collider off, so the right side must go first. The first
		// drop on the left, further down, must leave indicator8 hidden.
		left.GetComponent<BoxCollider2D>().enabled = false;
		GameObject[] packets = Scene.Packets();
		GameObject layer = Scene.Part("layer"), layerLeft = Scene.Part("layerLeft");
		GameObject indicator8 = Scene.Hidden("indicator8"), indicator9 = Scene.Hidden("indicator9");
		foreach (Skin_Seprate_Script_f tool in new Skin_Seprate_Script_f[] { right, left })
		{
			tool.Skin_S_T = right.gameObject;
			tool.Skin_S_T1 = left.gameObject;
			tool.Skin_S_T_icon = icon.gameObject;
			tool.first_layer = layer;
			tool.first_layer_left = layerLeft;
			tool.Indicator8 = indicator8;
			tool.Indicator9 = indicator9;
			tool.Current_Packet = packets[0];
			tool.Next_Packet = packets[1];
		}
		right.msg = "tool";
		left.msg = "tool1";
		Scene.Open();
		Scene.Drop(icon, left);
		Assert.False(indicator8.activeSelf);
		Scene.Drop(icon, right);
		Assert.True(indicator8.activeSelf && !icon.GetComponent<BoxCollider2D>().enabled);
		Scene.Tap(right);
		Assert.True(layer.GetComponent<Animator>().enabled);
		Assert.False(right.GetComponent<BoxCollider2D>().enabled);
		// packet_tool is called by hand, at the point where the peel on the right is done. The
		// test expects it to hand input over to the left tool and the icon and to clear the right
		// indicator.
		right.packet_tool();
		Assert.True(left.GetComponent<BoxCollider2D>().enabled && icon.GetComponent<BoxCollider2D>().enabled);
		Assert.False(indicator8.activeSelf || Scene.Playing(SoundName.remove_layer));
		Scene.Drop(icon, left);
		Assert.True(indicator9.activeSelf && !icon.gameObject.activeSelf);
		Scene.Tap(left);
		Assert.True(layerLeft.GetComponent<Animator>().enabled);
		// packet_tool1 finishes the left side. Only after both sides are peeled does the packet
		// pair move on.
		left.packet_tool1();
		Scene.Swapped(packets);
		Assert.False(indicator9.activeSelf || left.GetComponent<BoxCollider2D>().enabled);
	}

	[Fact]
	public void NineStitchesAndFourSuctionsEndTheirSteps()
	{
		// A visit left after one stitch and one suction.
		Scene.Begin(4);
		Drag_object needle = Scene.Tool("needle");
		Stitches_Script_f early = Scene.Add<Stitches_Script_f>("stitch", 0, 2);
		early.msg = "1";
		early.Stithches = Scene.Hidden("thread");
		Scene.Add("stitches-layer1");
		Sucking_script_f spill = Scene.Add<Sucking_script_f>("blood", 3, 2);
		spill.msg = "blood1";
		spill.blood1 = Scene.Part("blood1");
		Scene.Open();
		Scene.Drop(needle, early);
		Scene.Drop(needle, spill);
		Scene.Begin(4);
		needle = Scene.Tool("needle");
		GameObject[] packets = Scene.Packets();
		GameObject icon = Scene.Add("stitchIcon");
		GameObject thread = Scene.Hidden("thread");
		Stitches_Script_f[] stitches = new Stitches_Script_f[9];
		for (int i = 0; i < 9; i++)
		{
			// The nine stitches sit at x = 1.5i - 6, from -6 for the first to 6 for the ninth.
			// Each has a numbered msg and its own "stitches-layer" object, which must be gone once
			// that stitch is sewn.
			stitches[i] = Scene.Add<Stitches_Script_f>("stitch" + (i + 1), 1.5f * i - 6, 2);
			stitches[i].msg = "" + (i + 1);
			stitches[i].Current_Packet = packets[0];
			stitches[i].Next_Packet = packets[1];
			stitches[i].Stithches_icon = icon;
			stitches[i].Stithches = thread;
			Scene.Add("stitches-layer" + (i + 1));
		}
		Sucking_script_f suction = Scene.Add<Sucking_script_f>("blood", 0, -1);
		suction.msg = "blood1";
		suction.blood1 = Scene.Part("blood1");
		suction.blood2 = Scene.Part("blood2");
		suction.blood3 = Scene.Part("blood3");
		suction.blood4 = Scene.Part("blood4");
		suction.Suck_toolIcon = Scene.Add("suckIcon");
		suction.Suck_tool = Scene.Hidden("suckTool");
		suction.secondLayer = Scene.Add("secondLayer");
		suction.cut1 = Scene.Add("cut1");
		GameObject[] suctionPackets = Scene.Packets();
		suction.CurrentPacket = suctionPackets[0];
		suction.nextPacket = suctionPackets[1];
		List<Component> spots = new List<Component> { suction };
		for (int i = 2; i <= 4; i++)
		{
			// The other three blood spots are copies of the wired suction, so they share its
			// blood, tool and packet references. They land at x = 2i - 6, so i = 2, 3 and 4 give
			// -2, 0 and 2, all at y 3.5, and are told apart only by msg "blood2" to "blood4".
			Sucking_script_f spot = ((GameObject)Object.Instantiate(suction.gameObject, new Vector3(2 * i - 6, 3.5f, 0), Quaternion.identity)).GetComponent<Sucking_script_f>();
			spot.msg = "blood" + i;
			spots.Add(spot);
		}
		Scene.Open();
		Scene.Tap(stitches[0]);
		Assert.True(thread.activeSelf);
		// One drop is made on the first stitch before the loop, so that stitch gets two drops in
		// all. The loop then checks that the packet stays put until all nine are done.
		Scene.Drop(needle, stitches[0]);
		for (int i = 0; i < 9; i++)
		{
			Assert.True(packets[0].activeSelf);
			Scene.Drop(needle, stitches[i]);
			Assert.Null(GameObject.Find("stitches-layer" + (i + 1)));
		}
		Scene.Swapped(packets);
		Assert.False(icon.activeSelf);

		Scene.Tap(suction);
		Assert.True(suction.Suck_tool.activeSelf);
		Assert.False(suction.Suck_toolIcon.activeSelf);
		foreach (Component spot in spots)
			Scene.Drop(needle, spot);
		// After the fourth spot, blood4's animator must hold "moveNext3" as its first trigger.
		Assert.Equal("moveNext3", suction.blood4.GetComponent<Animator>().triggers[0]);
		// The packets must still be unchanged at 1.45 s and have changed by 1.65 s.
		Engine.Run(1.45f);
		Assert.True(suctionPackets[0].activeSelf);
		Engine.Run(0.2f);
		Scene.Swapped(suctionPackets);
		Assert.False(suction.secondLayer.activeSelf || suction.cut1.activeSelf);
	}

	[Fact]
	public void TappingALayerOrThePacketButtonMovesOn()
	{
		Scene.Begin(4);
		// Tapping the layer hides Layer1 and shows Layer2 and Layer3. NextPacket_Script_f on its
		// own handles the packet change, hides the skin and shows the indication.
		Second_layer_Script_f layer = Scene.Add<Second_layer_Script_f>("layer", -2, 0);
		layer.Layer1 = Scene.Add("layer1");
		layer.Layer2 = Scene.Hidden("layer2");
		layer.Layer3 = Scene.Hidden("layer3");
		NextPacket_Script_f next = Scene.Add<NextPacket_Script_f>("done", 2, 0);
		GameObject[] packets = Scene.Packets();
		next.currentPacket = packets[0];
		next.nextPacket = packets[1];
		next.skinLayer = Scene.Add("skin");
		next.Indication = Scene.Hidden("indication");
		Scene.Open();
		Scene.Tap(layer);
		Assert.False(layer.Layer1.activeSelf);
		Assert.True(layer.Layer2.activeSelf && layer.Layer3.activeSelf);
		Assert.True(Scene.Playing(SoundName.puch));
		Scene.Tap(next);
		Scene.Swapped(packets);
		Assert.False(next.skinLayer.activeSelf);
		Assert.True(next.Indication.activeSelf && Scene.Playing(SoundName.buttonpress));
		Assert.True(Scene.Effect("Task_Complition"));
	}

	[Fact]
	public void FourBloodPressureClicksThenTheBloodSampleLeadOnToTheNextTasks()
	{
		Scene.Begin(4);
		MomyAnimationController mom = Scene.Mom();
		ClickEvents_Telrara check = Scene.Add<ClickEvents_Telrara>("check", 3, 3);
		// NexTObjectToActivate sits on the same object as the check, so the check chain ends by
		// turning on whatever NextObject points at.
		NexTObjectToActivate next = check.gameObject.AddComponent<NexTObjectToActivate>();
		next.NextObject = Scene.Hidden("sugarTest");
		check.niddle = Scene.Part("niddle");
		check.Bpframe1 = Scene.Hidden("frame1");
		check.bloodsample = Scene.Hidden("sample");
		ButtonClicked pump = Scene.Add<ButtonClicked>("frame2", -2, -2);
		pump.TragetObject = check.gameObject;
		// The pump forwards its tap as a "BpClicked" message to the check object.
		pump.SendMessageToTraget = "BpClicked";
		check.Bpframe2 = pump.gameObject;
		Scene.Open();
		for (int i = 0; i < 4; i++)
		{
			Scene.Tap(pump);
			if (i == 0)
			{
				// Only the first click is checked for the Ouch lip sprite, the needle animation,
				// frame1 and the B_P sound.
				Assert.Same(mom.lips[(int)LipAnim.Ouch], mom.lipExpression.GetComponent<SpriteRenderer>().sprite);
				Assert.True(check.niddle.GetComponent<Animator>().enabled && check.Bpframe1.activeSelf);
				Assert.True(Scene.Playing(SoundName.B_P));
			}
			Engine.Run(0.3f);
		}
		// Four clicks, each followed by 0.3 s, take 1.2 s and leave the pump's collider disabled.
		// The sugar test is still hidden then, and shown after another 0.5 s.
		Assert.False(pump.GetComponent<BoxCollider2D>().enabled);
		Assert.False(next.NextObject.activeSelf);
		Engine.Run(0.5f);
		Assert.True(next.NextObject.activeSelf);
		Assert.True(Scene.Playing(SoundName.sprinkle));

		// NextObject is pointed at a new object, so the second half of the chain can be seen apart
		// from the sugar test.
		next.NextObject = Scene.Hidden("nextTask");
		check.SendMessage("BloodSampleOn");
		Assert.True(check.bloodsample.activeSelf);
		// BloodSampleOn keeps the check object alive past 4.9 s and turns it off by 5.1 s, then
		// moves on.
		Engine.Run(4.9f);
		Assert.True(check.gameObject.activeSelf);
		Engine.Run(0.2f);
		Assert.False(check.gameObject.activeSelf);
		Assert.True(next.NextObject.activeSelf);
	}

	[Fact]
	public void TheReadingCountsUpThenStartsTheNextTaskOrEndsOnSugar()
	{
		foreach (string msg in new string[] { "bp", "sugar" })
		{
			Scene.Begin(4);
			TextController_Telrara reading = Scene.Add<TextController_Telrara>("reading");
			// With limit 3 the shown value starts at "0" and reads "2" at 0.2 s. TextOn is hidden
			// at 0.3 s, shown again at 0.8 s, and by 1.8 s the beep has stopped.
			reading.limit = 3;
			reading.msg = msg;
			reading.TextOn = Scene.Hidden("textOn");
			reading.text = reading.TextOn.AddComponent<Text>();
			PlaySoundofObject beep = reading.gameObject.AddComponent<PlaySoundofObject>();
			beep.name = SoundName.B_P;
			beep.PlaySoundOnStart = true;
			NexTObjectToActivate next = reading.gameObject.AddComponent<NexTObjectToActivate>();
			next.NextObject = Scene.Hidden("nextTask");
			next.CurrentObjectOff = Scene.Add("currentTask");
			// dealyTime is 1. With msg "sugar" the next task stays hidden and CharacterSelection
			// is loaded by 2.9 s. With msg "bp" the next task starts at 1.8 s instead.
			reading.gameObject.AddComponent<SceneEnded_Telrara>().dealyTime = 1;
			Scene.Open();
			Assert.Equal("0", reading.text.text);
			Assert.True(reading.TextOn.activeSelf && Scene.Playing(SoundName.B_P));
			Engine.Run(0.2f);
			Assert.Equal("2", reading.text.text);
			Engine.Run(0.1f);
			Assert.False(reading.TextOn.activeSelf);
			Engine.Run(0.5f);
			Assert.True(reading.TextOn.activeSelf);
			Engine.Run(1);
			Assert.False(Scene.Playing(SoundName.B_P));
			if (msg == "bp")
			{
				Assert.True(next.NextObject.activeSelf);
				Assert.False(next.CurrentObjectOff.activeSelf || reading.TextOn.activeSelf);
			}
			else
			{
				Assert.False(next.NextObject.activeSelf);
				Engine.Run(1.1f);
				Assert.Equal("CharacterSelection", Application.loadedLevelName);
			}
		}
	}

	/// <summary>
	/// Builds the delivery with both babies and a packet pair. The boy's renderer starts enabled,
	/// so rolling a girl must turn it off. In the later scene both babies start inactive, so the
	/// test can see which one the scene turns on.
	/// </summary>
	static Baby_Script_f Delivery(bool telraraScene)
	{
		Baby_Script_f delivery = Scene.Add<Baby_Script_f>("belly", 0, -3);
		delivery.TelraraScene = telraraScene;
		delivery.boy = Scene.Part("boy");
		delivery.boy.GetComponent<SpriteRenderer>().enabled = true;
		delivery.girl = Scene.Part("girl");
		if (telraraScene)
		{
			delivery.boy.SetActive(false);
			delivery.girl.SetActive(false);
		}
		GameObject[] packets = Scene.Packets();
		delivery.currentPacket = packets[0];
		delivery.nextPacket = packets[1];
		delivery.stitches_layer = Scene.Hidden("stitchesLayer");
		return delivery;
	}

	[Fact]
	public void DeliveryRollsTheBabyAndALaterSceneShowsTheSameOne()
	{
		Scene.Begin(4);
		Baby_Script_f delivery = Delivery(false);
		Scene.Open();
		Scene.Tap(delivery);
		// The sex is random, so the test reads which renderer was enabled and checks the matching
		// announcement and that exactly one baby shows.
		bool girl = delivery.girl.GetComponent<SpriteRenderer>().enabled;
		Assert.True(Scene.Playing(SoundName.baby_crying));
		Assert.True(Scene.Playing(girl ? SoundName.its_a_girl : SoundName.its_a_boy));
		Assert.NotEqual(girl, delivery.boy.GetComponent<SpriteRenderer>().enabled);
		// The stitches layer is still hidden at 2.4 s and shown by 2.6 s, together with the packet
		// change.
		Engine.Run(2.4f);
		Assert.False(delivery.stitches_layer.activeSelf);
		Engine.Run(0.2f);
		Assert.True(delivery.stitches_layer.activeSelf && delivery.nextPacket.activeSelf);
		Assert.False(delivery.currentPacket.activeSelf);

		Scene.Begin(4);
		delivery = Delivery(true);
		Scene.Open();
		// A fresh Scene.Begin must show the same baby as the delivery before it, so the result has
		// to outlast the scene. Tapping in this scene must not play the crying sound.
		Assert.Equal(girl, delivery.girl.activeSelf);
		Assert.NotEqual(girl, delivery.boy.activeSelf);
		Scene.Tap(delivery);
		Assert.False(Scene.Playing(SoundName.baby_crying));
	}

	[Fact]
	public void TwinsShowTheBoyThenTheGirl()
	{
		Scene.Begin(4);
		// The "twin" value is set before the delivery is built, so the tap takes the twin branch.
		PlayerPrefs.SetString("baby", "twin");
		Baby_Script_f delivery = Delivery(false);
		Scene.Open();
		Scene.Tap(delivery);
		Assert.True(Scene.Playing(SoundName.its_twin));
		Assert.True(delivery.boy.GetComponent<Animator>().enabled);
		// At 1.5 s the girl's renderer is on and the boy's is off. The stitches layer then appears
		// between 3.9 s and 4.1 s after the tap.
		Engine.Run(1.5f);
		Assert.True(delivery.girl.GetComponent<SpriteRenderer>().enabled);
		Assert.False(delivery.boy.GetComponent<SpriteRenderer>().enabled);
		Engine.Run(2.4f);
		Assert.False(delivery.stitches_layer.activeSelf);
		Engine.Run(0.2f);
		Assert.True(delivery.stitches_layer.activeSelf);
	}

	[Fact]
	public void TheFoldedSheetEndsTheSceneAfterItsCelebration()
	{
		Scene.Begin(4);
		AnimationObjectCaller sheet = Scene.Add<AnimationObjectCaller>("sheet");
		SceneEnded_Telrara end = sheet.gameObject.AddComponent<SceneEnded_Telrara>();
		// This value must end up stored under "sceneIndex" when the sheet closes.
		end.playerPrefsvalue = 5;
		sheet.injection = Scene.Hidden("injection");
		sheet.chord1 = Scene.Part("chord1");
		sheet.chord2 = Scene.Part("chord2");
		// Each moving object gets a disabled tween that ends at (1, 1, 0). After ItweenOfChords
		// and 1.1 s, chord2 must be at x = 1.
		foreach (GameObject tweened in new GameObject[] { sheet.injection, sheet.chord1, sheet.chord2 })
		{
			iTweenMoveHelper tween = tweened.AddComponent<iTweenMoveHelper>();
			tween.EndPoint = new Vector3(1, 1, 0);
			tween.enabled = false;
		}
		sheet.sheetindicator = Scene.Add("indicator");
		sheet.FoldedBaby = new Sprite[] { new Sprite(), new Sprite() };
		Scene.Open();
		sheet.SendMessage("InjectionCaller");
		Assert.True(sheet.injection.activeSelf);
		sheet.SendMessage("ItweenOfChords");
		Engine.Run(1.1f);
		Assert.Equal(1, sheet.chord2.transform.position.x);
		sheet.SendMessage("MedicineOff");
		Assert.False(sheet.injection.activeSelf);
		sheet.SendMessage("SheetClose");
		// SheetClose swaps chord2 to the second folded sprite, hides the sheet and stops it taking
		// input, and starts the celebration.
		Assert.Same(sheet.FoldedBaby[1], sheet.chord2.GetComponent<SpriteRenderer>().sprite);
		Assert.False(sheet.GetComponent<Renderer>().enabled || sheet.GetComponent<BoxCollider2D>().enabled);
		Assert.False(sheet.sheetindicator.activeSelf);
		Assert.Equal(5, PlayerPrefs.GetInt("sceneIndex"));
		Assert.True(Scene.Effect("Ending_celebrations"));
		Assert.True(ProjectManager.isFromGamePlay);
		// The scene is still LabourRoom at 1.9 s and has become CharacterSelection by 2.1 s.
		Engine.Run(1.9f);
		Assert.Equal("LabourRoom", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("CharacterSelection", Application.loadedLevelName);
	}

	[Fact]
	public void TheBackButtonEndStopsAllSoundAndLeavesAtOnce()
	{
		Scene.Begin(4);
		SceneEnded_Telrara end = Scene.Add<SceneEnded_Telrara>("back");
		// On the back-button path the looping logo sound stops at once, and CharacterSelection is
		// loaded within 0.12 s.
		end.backButtonCall = true;
		Scene.Open();
		ProjectManager.PlaySound(SoundName.logo, true);
		end.Play();
		Assert.True(ProjectManager.BackButton);
		Assert.False(Scene.Playing(SoundName.logo));
		Engine.Run(0.12f);
		Assert.Equal("CharacterSelection", Application.loadedLevelName);
	}
}
