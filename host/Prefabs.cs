// The host: plays the engine player's and the phone's part. It registers what the game loads
// with Resources.Load (docs/scene-objects.md §3): 9 prefabs and 29 blank materials.
using UnityEngine;

/// <summary>
/// Everything here is built once by RegisterAll and handed to Resources.Register under the name the
/// game later passes to Resources.Load. The three radii below are the collider sizes that the
/// prefabs get.
/// </summary>
public static class Prefabs
{
	/// <summary>Island collider radius: ships spawn 2.5-2.9 units from the centre, free of it.</summary>
	public const float islandRadius = 1.8f;
	/// <summary>Ship + ship and ship + sea object stay under the 0.5 units that
	/// ShipControl.RecalculateTrajectory steers beside what a ship meets.</summary>
	public const float shipRadius = 0.2f;
	/// <summary>
	/// With 0.2 per ship, two ship centres touch at 0.4 apart, and a ship and a sea object touch at
	/// 0.2 + 0.25 = 0.45. Both distances are short of 0.5.
	/// </summary>
	public const float seaObjectRadius = 0.25f;

	public static void RegisterAll()
	{
		// The twelve fixed names, plus four ship kinds times four players (16), plus the one
		// pirates warrior material, make the full set of 29.
		string[] materials = new string[] { "Island_flag_p1", "Island_flag_p2", "Island_flag_p3", "Island_flag_p4",
			"island_flag_pirates", "Player_ring_p1", "Player_ring_p2", "Player_ring_p3", "Player_ring_p4",
			"Player_ring_pirates", "Island_village_built", "Island_empty" };
		foreach (string m in materials)
		{
			Resources.Register(m, new Material(m));
		}
		// Each kind gets one material per player, for example ShipMaterialCog_p1 to
		// ShipMaterialCog_p4. The warrior's lower-case spelling must stay as it is, because the
		// warrior model and the pirates material use the same spelling.
		foreach (string ship in new string[] { "ShipMaterialCog", "ShipMaterialPinasse", "ShipMaterialDiplomat", "shipMaterialWarrior" })
		{
			for (int p = 1; p <= 4; p++)
			{
				Resources.Register(ship + "_p" + p, new Material(ship + "_p" + p));
			}
		}
		Resources.Register("shipMaterialWarrior_pirates", new Material("shipMaterialWarrior_pirates"));

		Resources.Register("Player", Player());
		Resources.Register("Island_basic", Island());
		Resources.Register("Island_mega", Island());
		// Only the cog and the pinasse get the hidden cans child. Every model starts with its
		// kind's player-1 material.
		Resources.Register("ShipModelCog", Ship("ShipMaterialCog_p1", true));
		Resources.Register("ShipModelPinasse", Ship("ShipMaterialPinasse_p1", true));
		Resources.Register("ShipModelDiplomat", Ship("ShipMaterialDiplomat_p1", false));
		Resources.Register("ShipModelWarior", Ship("shipMaterialWarrior_p1", false));
		Resources.Register("Barrels", SeaObject("Barrels"));
		Resources.Register("Castaway", SeaObject("Castaway"));
	}

	static GameObject Player()
	{
		// The tag lets FindGameObjectsWithTag("Player") return this object while it is active.
		GameObject go = new GameObject("Player");
		go.tag = "Player";
		go.AddComponent<PlayerControl>();
		// child 0: the selection marker PlayerControl.SetSelectedShip shows and hides
		Build.Rend(Build.Node("Player_marker", go), "Player_marker");
		return go;
	}

	/// <summary>Island_basic and Island_mega get the same full child set.</summary>
	static GameObject Island()
	{
		GameObject go = new GameObject("Island");
		go.tag = "Island";
		IslandControl ic = go.AddComponent<IslandControl>();
		// These shields are indexed 0 to 3 for players one to four. The pirates shield is kept in
		// its own field, unlike the 11-entry shield arrays that the island menus get, where it
		// sits at index 10.
		ic.ownerShieldTextures = new Texture2D[] { Build.Tex("shield-p1"), Build.Tex("shield-p2"), Build.Tex("shield-p3"), Build.Tex("shield-p4") };
		ic.shieldTexturePirates = Build.Tex("shield-pirates");
		go.AddComponent<SphereCollider>().radius = islandRadius;

		// The island mesh starts with Island_empty. The flag, pole, stone and ring below all start
		// with player one's material.
		Build.Rend(Build.Node("island", go), "Island_empty");
		Build.Node("priboj", go).AddComponent<IslandWaterAnimation>();
		Build.Nodes(go, "Mine_gold", "Mine_forest", "Mine_stone", "Mine_iron", "QuestionMark",
			"priboj_undiscovered", "island_undiscovered", "pirate_settlement");
		Build.Node("Name3D", go).AddComponent<TextMesh>().text = "Island Name";

		// Flag and Stone are children of Owner_flag, not of the island root, so looking them up
		// starts from the flag object.
		GameObject flag = Build.Rend(Build.Node("Owner_flag", go), "Island_flag_p1");
		GameObject pole = Build.Rend(Build.Node("Flag", flag), "Island_flag_p1");
		pole.AddComponent<MeshFilter>();
		pole.AddComponent<Owner_flag_animation>();
		Build.Rend(Build.Node("Stone", flag), "Island_flag_p1");
		Build.Rend(Build.Node("Player_ring", go), "Player_ring_p1").AddComponent<Owner_ring_animation>();

		Build.Nodes(go, "Village", "Village_BuildingSite", "Marketplace", "Marketplace_BuildingSite",
			"Shipyard", "Shipyard_BuildingSite", "Miners_house", "Miners_house_BuildingSite");
		// Dym is a grandchild: it hangs under Foundry, not under the island root.
		Build.Node("Dym", Build.Node("Foundry", go)).AddComponent<ParticleSystem>();
		Build.Nodes(go, "Foundry_BuildingSite", "Fortress", "Fortress_BuildingSite");

		// Both status objects have a child called textInfo. FindChild searches direct children
		// only, so each textInfo has to be looked up from its own parent.
		GameObject status = Build.Node("Building_status", go);
		status.AddComponent<Building_status_animation>();
		Build.Node("textInfo", status).AddComponent<TextMesh>();
		Build.Node("Hammer", status);
		GameObject yard = Build.Node("Shipyard_status", go);
		yard.AddComponent<ShipYardAnimation>();
		Build.Node("textInfo", yard).AddComponent<TextMesh>();
		Build.Node("Gear", yard);
		return go;
	}

	/// <summary>A ship model; motion values stay at ShipControl's code defaults.</summary>
	static GameObject Ship(string material, bool cans)
	{
		GameObject go = new GameObject("Boat");
		// All four ship models share the name and tag Boat, so neither the name nor the tag tells
		// the ship kinds apart.
		go.tag = "Boat";
		go.AddComponent<ShipControl>();
		go.AddComponent<Rigidbody>();
		go.AddComponent<SphereCollider>().radius = shipRadius;
		// Unlike the island parts, the ship's renderer sits on the root object itself rather than
		// on a child.
		Build.Rend(go, material);
		go.AddComponent<AudioSource>().clip = new AudioClip("shipUnloading", 1f);
		Build.Node("Waves", go).AddComponent<ParticleSystem>();
		if (cans)
		{
			// cans starts inactive. GameObject.Find and FindGameObjectsWithTag skip it, while
			// Transform.FindChild still returns it.
			Build.Node("cans", go).SetActive(false);
		}
		return go;
	}

	static GameObject SeaObject(string name)
	{
		// Sea objects keep the Untagged tag and get no renderer: only the control script and a
		// collider.
		GameObject go = new GameObject(name);
		go.AddComponent<GameObjectControl>();
		go.AddComponent<SphereCollider>().radius = seaObjectRadius;
		return go;
	}
}
