/*
 * Builds the scene the scripts expect, with each root made inactive by Root so that fields and
 * children are filled in before any script wakes. The last loop activates the roots, and one
 * Host.Frame then runs Awake, Start and the first Update and OnGUI. Objects made by Host.Prefab
 * stay out of the scene: the remote player, the avatars and the effects. Effect caches its prefabs
 * by code, so an avatar's emitters and the player's spells share one prefab per code.
 */
using System.Collections.Generic;
using System.Reflection;
using SmartFoxClientAPI;
using UnityEngine;
using ZENDANOR.COSTUMING;
using ZENDANOR.SCIFI.MALE;

/// <summary>
/// The world scene, each script where its code expects to sit. Fields are set before Awake, as Unity
/// does: the roots are built inactive and made active at the end.
/// </summary>
public static class World
{
	public static void Build()
	{
		// the login of the larger program: user 1, in debug, so every sent message prints
		SmartFox.Connection = new SmartFoxClient(true) { myUserId = 1 };
		// Clearing the cache makes a second Build create new effect prefabs instead of returning
		// the earlier ones.
		effects.Clear();
		Host.SetJoystickNames("Joystick 1", "Joystick 2", "Joystick 3", "Joystick 4");
		// The skin is null when its file is missing, and every script below then receives null.
		GUISkin skin = Resources.Load("Skin_B/skin_B") as GUISkin;

		// The remote prefab receives no calls itself; SpawnRemotePlayers copies it once for each
		// other user in the room.
		GameObject remote = Host.Prefab("remote");
		remote.tag = "Humanoid";
		remote.AddComponent<NetworkTransformReceiver>();
		remote.AddComponent<CapsuleCollider>();

		GameObject network = Root("NetworkController", "Untagged");
		network.AddComponent<DB_GlobalGUI_00>();
		network.AddComponent<DB_PlayerSpawnController_02>().remotePlayerPrefab = remote;
		network.AddComponent<DB_Management>();
		network.AddComponent<DB_CfRoomCentralCmd>();
		network.AddComponent<GUIOnOff>();
		network.AddComponent<GUI_Buttons>().skin = skin;

		GameObject player = Root("LocalPlayer", "Player");
		DB_DefineLocalPlayer_02 define = player.AddComponent<DB_DefineLocalPlayer_02>();
		// Each of the ten avatar fields gets its own prefab, set by reflection through the field's
		// name.
		foreach (string field in new string[] { "unitaryM", "unitaryF", "allianceM", "allianceF", "guildeM", "guildeF", "tribeM", "tribeF", "hordM", "hordF" })
		{
			typeof(DB_DefineLocalPlayer_02).GetField(field).SetValue(define, Avatar(field).transform);
		}
		DB_PersonalSpells_02 spells = player.AddComponent<DB_PersonalSpells_02>();
		// The avatars above were built first, so if one of their emitters already made this code,
		// the cached prefab keeps its earlier tag and AvSpell applies only to a new code.
		spells.spell01 = Effect("141", "AvSpell");
		spells.spell02 = Effect("150", "AvSpell");
		spells.gSkin = skin;
		player.AddComponent<DB_Centralize>().gSkin = skin;
		player.AddComponent<MAv_UniversalMove_01>();
		player.AddComponent<NetworkTransformSender>();
		player.AddComponent<AnimsGUI>().gSkin = skin;
		player.AddComponent<CapsuleCollider>();

		GameObject camera = Root("Main Camera", "MainCamera");
		camera.AddComponent<WowCamera_003>().target = player.transform;
		// across the line that autoZoom casts from the pivot, 3 above the player, to the camera
		GameObject pillar = Root("Pillar", "Untagged");
		// The capsule has the default radius of 0.5 around this point.
		pillar.transform.position = new Vector3(0, 5.15f, -3.95f);
		pillar.AddComponent<CapsuleCollider>();

		GameObject vessel = Root("Vessel", "Vessel");
		vessel.transform.position = new Vector3(0, 0, 20);
		vessel.AddComponent<DB_FlyShipCentralCommand>();
		// The first seat is tagged chair00, the tag for which DB_VesselSeatsManagement_02.Update
		// copies seatBusy into StaticSwitches.onChair00.
		Seat<DB_VesselSeatsManagement_02>("chair0", "chair00", vessel.transform, skin);
		Seat<DB_VesselSeatsManagement_02>("chair1", "chair", vessel.transform, skin);
		Seat<DB_VesselSeatsManagement_02>("chair2", "chair", vessel.transform, skin);
		// the player starts outside the triggers
		AttachPlayerOnFloor onFloor = Child("Floor", "Untagged", vessel.transform).AddComponent<AttachPlayerOnFloor>();
		onFloor.elementToAttach = player.transform;
		onFloor.okForAttach = false;
		AttachPlayersOnBase onBase = Child("Base", "Untagged", vessel.transform).AddComponent<AttachPlayersOnBase>();
		onBase.elementToAttach = player.transform;
		onBase.okForAttach = false;
		AttachPlayersOnVessel onVessel = Child("Hatch", "Untagged", vessel.transform).AddComponent<AttachPlayersOnVessel>();
		onVessel.elementToAttach = player.transform;
		onVessel.okForAttach = false;

		GameObject conference = Root("ConferenceRoom", "Untagged");
		conference.transform.position = new Vector3(-20, 0, 0);
		conference.AddComponent<GameObjectsAutomaticNamingAndTagging>();
		GameObject group = Child("ChairsGroup_01", "Untagged", conference.transform);
		for (int i = 0; i < 3; i++)
		{
			// The seats are chair00, chair01 and chair02, tagged CfSeat, at local x 0, 2 and 4;
			// none of these names matches a vessel seat.
			Seat<DB_CfRoomSeatManagement>("chair0" + i, "CfSeat", group.transform, skin).transform.localPosition = new Vector3(i * 2, 0, 0);
		}

		GameObject robot = Root("myRobot", "myRobot");
		robot.AddComponent<Animation>();
		robot.AddComponent<SimpleMove06_Anims>();
		robot.AddComponent<MAv_UniversalMove_01>();

		GameObject trigger = Root("ControlTrigger", "Untagged");
		GameObject panel = Root("ControlPanel", "Untagged");
		panel.AddComponent<ControlWindow>();
		trigger.AddComponent<ControlWindowsTrigger>().contWindow = panel.transform;

		GameObject element = Root("Element", "Untagged");
		AppearDisappear_02 appear = element.AddComponent<AppearDisappear_02>();
		appear.ActiveKey = "e";
		appear.latence = 1f;
		appear.element = Child("Light", "Untagged", element.transform);

		Root("Target", "Untagged").AddComponent<WSP_TargetMover>();
		Root("Joysticks", "Untagged").AddComponent<JoystickTester>();
		Root("Probe", "Untagged").AddComponent<GiveTransformOfObject>();

		GameObject shuttle = Root("Shuttle", "myShuttle");
		MA_SpellOwner owner = shuttle.AddComponent<MA_SpellOwner>();
		// The owner code equals the myUserId that the connection was given at the top of Build.
		owner.ownerCode = 1;
		owner.ownerName = "Ann";
		GameObject label = Child("Label", "Untagged", shuttle.transform);
		label.AddComponent<TextMesh>();
		label.AddComponent<DynamicOwnerLabel>().parentObject = shuttle.transform;
		Child("PilotSeat", "Untagged", shuttle.transform).AddComponent<DB_SeatOnMyOwnShuttle>();

		GameObject character = Root("Character", "Untagged");
		// A chest, neck and head chain, one bone for each value of HelmetPosition.
		Transform head = Child("head", "Untagged", Child("neck", "Untagged", Child("chest", "Untagged", character.transform).transform).transform).transform;
		GameObject helmet = Child("RSS_Helmet", "Untagged", character.transform);
		helmet.AddComponent<CIprop>().ID = "RSS_Helmet";
		character.AddComponent<M3DCharacterManager>();
		character.AddComponent<M3DRSSHelmetAssistant>();

		foreach (GameObject go in Host.SceneObjects())
		{
			// Only roots were deactivated; children built by Child become active together with
			// their root.
			if (go.transform.parent == null) go.SetActive(true);
		}
		Host.Frame();
	}

	/// <summary>
	/// The object is created inactive so that none of its scripts wakes while Build is still
	/// setting their fields.
	/// </summary>
	static GameObject Root(string name, string tag)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		go.tag = tag;
		return go;
	}

	/// <summary>
	/// The child sits at its parent's position until the caller moves it.
	/// </summary>
	static GameObject Child(string name, string tag, Transform parent)
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.transform.parent = parent;
		go.transform.localPosition = Vector3.zero;
		return go;
	}

	static GameObject Seat<T>(string name, string tag, Transform parent, GUISkin skin) where T : DB_CfRoomSeatManagement
	{
		GameObject seat = Child(name, tag, parent);
		seat.AddComponent<T>().gSkin = skin;
		return seat;
	}

	/// <summary>
	/// Effect prefabs by code, shared by every avatar and the spells.
	/// </summary>
	static Dictionary<string, GameObject> effects = new Dictionary<string, GameObject>();

	// a spell or effect prefab named by its code, one for every avatar
	static GameObject Effect(string code, string tag)
	{
		if (effects.ContainsKey(code)) return effects[code];
		GameObject prefab = Host.Prefab(code);
		effects[code] = prefab;
		prefab.tag = tag;
		prefab.AddComponent<MA_SpellOwner>();
		return prefab;
	}

	static GameObject Avatar(string name)
	{
		// Each public field of DB_MA_FugaceItems_02 whose name starts with "emitter" gets the
		// effect named by the rest of the name: a field emitter141 gets Effect("141", "Spell").
		GameObject prefab = Host.Prefab(name);
		prefab.tag = "localAvatar";
		prefab.AddComponent<Animation>();
		prefab.AddComponent<SimpleMove06_Anims>();
		DB_MA_FugaceItems_02 items = prefab.AddComponent<DB_MA_FugaceItems_02>();
		foreach (FieldInfo f in typeof(DB_MA_FugaceItems_02).GetFields())
		{
			if (f.Name.StartsWith("emitter")) f.SetValue(items, Effect(f.Name.Substring(7), "Spell"));
		}
		return prefab;
	}
}
