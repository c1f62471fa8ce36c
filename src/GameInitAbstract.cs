/*
 * Sets up a new game session and builds its map. InitGame resets the shared SeaEmpire3Engine
 * state, starts the ClearMapAndGenerateNew coroutine, and then fits the camera limits, border and
 * water plane to the spread of island positions. The coroutine destroys every Boat, Island and
 * Player object, waits until they are really gone, and calls the virtual InitMap and
 * InitWinningConditions. Subclasses override those two to place content through the Create
 * helpers. Each helper takes the next value of the shared nextGlobalGameId counter and then
 * increments it.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class GameInitAbstract : MonoBehaviour {

    /// <summary>
    /// Counter shared by every Create method; ClearMapAndGenerateNew resets it to 0 before a map is
    /// built.
    /// </summary>
    protected int nextGlobalGameId;

    protected float maxDistance = 20;

    /// <summary>
    /// Returns at once; the old objects are destroyed and the new map is generated over later
    /// frames, and mapInitialized turns true only when that finishes.
    /// </summary>
    public void ClearMap() {
        StartCoroutine(ClearMapAndGenerateNew());
    }

    public void InitGame() {

        // Stays false until the generation coroutine reaches its last steps.
        SeaEmpire3Engine.mapInitialized = false;

        SeaEmpire3Engine.InitializeGameVariables();

        SeaEmpire3Engine.winConditions = new WinningConditions();


        SeaEmpire3Strings.InitCurrentStrings();

        //init menu
        SeaEmpire3Menus.menuVisible = 0;

        //init audio
        SeaEmpire3Engine.Audio.soundsEnabled = false;

        //init statusBar
        if (GameObject.Find("GUI-StatusBar") != null) {
            // The Find is repeated only when the first lookup succeeded; without a "GUI-StatusBar"
            // object the status bar is left null.
            SeaEmpire3Engine.statusBar = GameObject.Find("GUI-StatusBar").GetComponent<MenuStatusBar>();
        } else {
            SeaEmpire3Engine.statusBar = null;
        }

        SeaEmpire3Engine.Audio.SetSoundsEnabled(SeaEmpire3Engine.settingsSoundsEnabled);

        //set campaignMapPlayedLasttime
        if (SeaEmpire3Engine.currentGameId != -1 && SeaEmpire3Engine.currentGameId < 99) {
            // Only a set id below 99 is recorded; -1 and values of 99 or more leave the last
            // campaign map unchanged.
            SeaEmpire3Engine.campaignMapPlayedLastTime = SeaEmpire3Engine.currentGameId;
        }

        SeaEmpire3Engine.gameEvents = new GameEvents();

        // The game starts paused at speed 0, and speedBeforePause of 1 is the speed a later resume
        // goes back to.
        SeaEmpire3Engine.gamePaused = true;

        SeaEmpire3Engine.speedMultiplier = 0.0f;

        SeaEmpire3Engine.speedBeforePause = 1.0f;

        SeaEmpire3Engine.resourcesCount = 5;

        SeaEmpire3Engine.globalGameTime = 0f;

        //init game generation of players and islands
        StartCoroutine(ClearMapAndGenerateNew());

        // The bounds start at 0, not at the first island, so the box always contains the origin;
        // with no islands every bound stays 0.
        float minX = 0;
        float maxX = 0;
        float minZ = 0;
        float maxZ = 0;
        GameObject[] obs = GameObject.FindGameObjectsWithTag("Island");
        foreach (GameObject ob in obs) {
            if (minX > ob.transform.position.x) minX = ob.transform.position.x;
            if (maxX < ob.transform.position.x) maxX = ob.transform.position.x;
            if (minZ > ob.transform.position.z) minZ = ob.transform.position.z;
            if (maxZ < ob.transform.position.z) maxZ = ob.transform.position.z;
        }

        GameObject mainCam = GameObject.Find("CameraMain");
        if (mainCam != null) {
            GameControls gameCtrl = mainCam.GetComponent<GameControls>();
            if (gameCtrl != null) {
                // The camera gets the raw island bounds, before the 10-unit padding below is added
                // for the border.
                gameCtrl.SetCameraMovement(minX, minZ, maxX, maxZ);
            }
        }

        // Inner bounds are rounded toward the islands and then padded by 10; for example, island x
        // values from -23.4 to 31.7 give minX = -23 - 10 = -33 and maxX = 31 + 10 = 41.
        minX = (Mathf.Ceil(minX) - 10);
        maxX = (Mathf.Floor(maxX) + 10);
        minZ = (Mathf.Ceil(minZ) - 10);
        maxZ = (Mathf.Floor(maxZ) + 10);

        GameObject border = GameObject.Find("Border");
        if (border != null) {
            Transform corner;
            // FindChild returns null for a missing child, so the chained .transform fails if the
            // Border object lacks any of these named children.
            corner = border.transform.FindChild("Border-Corner-LT").transform;
            corner.position = new Vector3(minX, 0.1f, maxZ);

            corner = border.transform.FindChild("Border-Corner-LB").transform;
            corner.position = new Vector3(minX, 0.1f, minZ);

            corner = border.transform.FindChild("Border-Corner-RT").transform;
            corner.position = new Vector3(maxX, 0.1f, maxZ);

            corner = border.transform.FindChild("Border-Corner-RB").transform;
            corner.position = new Vector3(maxX, 0.1f, minZ);

            Transform segment;
            segment = border.transform.FindChild("Border-Segment-Bottom").transform;
            segment.position = new Vector3(minX + (maxX - minX) / 2, 0.1f, minZ);
            // Length scale is span/20 minus 0.1 and texture tiling is span/2 minus 1; a span of 74
            // gives a scale of 3.6 and a tiling of 36.
            segment.localScale = new Vector3(0.1f, 0.1f, (maxX - minX) / 20f - 0.1f);
            segment.GetComponent<Renderer>().material.mainTextureScale = new Vector2(1, (maxX - minX) / 2 - 1);

            segment = border.transform.FindChild("Border-Segment-Top").transform;
            segment.position = new Vector3(minX + (maxX - minX) / 2, 0.1f, maxZ);
            segment.localScale = new Vector3(0.1f, 0.1f, (maxX - minX) / 20f - 0.1f);
            segment.GetComponent<Renderer>().material.mainTextureScale = new Vector2(1, (maxX - minX) / 2 - 1);

            segment = border.transform.FindChild("Border-Segment-Left").transform;
            segment.position = new Vector3(minX, 0.1f, minZ + (maxZ - minZ) / 2);
            segment.localScale = new Vector3(0.1f, 0.1f, (maxZ - minZ) / 20f - 0.1f);
            segment.GetComponent<Renderer>().material.mainTextureScale = new Vector2(1, (maxZ - minZ) / 2 - 1);

            segment = border.transform.FindChild("Border-Segment-Right").transform;
            segment.position = new Vector3(maxX, 0.1f, minZ + (maxZ - minZ) / 2);
            segment.localScale = new Vector3(0.1f, 0.1f, (maxZ - minZ) / 20f - 0.1f);
            segment.GetComponent<Renderer>().material.mainTextureScale = new Vector2(1, (maxZ - minZ) / 2 - 1);


            Transform water = border.transform.FindChild("Water").transform;
            // The water is centred in the padded box. Its scale is span/20 plus 0.1 on each axis,
            // and its texture tiling takes the z span for the first component and the x span for
            // the second, each divided by 4.
            water.position = new Vector3(minX + (maxX - minX) / 2, 0f, minZ + (maxZ - minZ) / 2);
            water.localScale = new Vector3((maxX - minX) / 20f + 0.1f, 0.1f, (maxZ - minZ) / 20f + 0.1f);
            water.GetComponent<Renderer>().material.mainTextureScale = new Vector2((maxZ - minZ) / 4, (maxX - minX) / 4);

        }

        // A setting of 0 disables sounds; any other value enables them.
        if (SeaEmpire3Engine.settingsSoundsEnabled == 0) {
            SeaEmpire3Engine.Audio.soundsEnabled = false;
        } else {
            SeaEmpire3Engine.Audio.soundsEnabled = true;
        }
    }

    //Create global objects

    //-----player
    public GameObject CreatePlayer(string name, int playerId, int ai, float[] res) {
        // Random.Range with int arguments excludes the upper end, so the yaw is a whole number
        // from 0 to 89 degrees.
        Quaternion randomRot = Quaternion.Euler(0f, UnityEngine.Random.Range(0, 90), 0f);

        GameObject obj = Instantiate(Resources.Load("Player"), new Vector3(0, 0, 0), randomRot) as GameObject;
        obj.name = name;
        PlayerControl control = obj.GetComponent<PlayerControl>();
        control.InitPlayer(playerId, name);
        control.ai = ai;
        // Copies res into the player's existing resources array element by element; res must not
        // be longer than that array.
        for (int k = 0; k < res.Length; k++) {
            control.resources[k] = res[k];
        }
        control.globalGameId = nextGlobalGameId;
        nextGlobalGameId++;

        return obj;
    }

    //-----island

    public GameObject CreateIsland(int type, float posX, float posY, float rotation) {
        // The posY argument becomes the world z coordinate; every object is placed on the y = 0
        // plane.
        Vector3 position = new Vector3(posX, 0, posY);
        Quaternion rotate = Quaternion.Euler(0f, rotation, 0f);

        GameObject obj = null;

        // Several type codes share one look: for example 1, 11, 501 and 511 all make a basic wood
        // island. Any code not listed leaves obj null, so the method returns null without using an
        // id.
        switch (type) {
            case 1:
            case 11:
            case 501:
            case 511:
                obj = Instantiate(Resources.Load("Island_basic"), position, rotate) as GameObject;
                obj.GetComponent<IslandControl>().islandName = SeaEmpire3Strings.gameObjectStrings[1];
                obj.name = "Wood island";
                break;
            case 2:
            case 12:
            case 502:
            case 512:
                obj = Instantiate(Resources.Load("Island_basic"), position, rotate) as GameObject;
                obj.GetComponent<IslandControl>().islandName = SeaEmpire3Strings.gameObjectStrings[2];
                obj.name = "Stone island";
                break;
            case 3:
            case 13:
            case 503:
            case 513:
                obj = Instantiate(Resources.Load("Island_basic"), position, rotate) as GameObject;
                obj.GetComponent<IslandControl>().islandName = SeaEmpire3Strings.gameObjectStrings[3];
                obj.name = "Iron island";
                break;
            case 100:
            case 110:
                obj = Instantiate(Resources.Load("Island_mega"), position, rotate) as GameObject;
                obj.GetComponent<IslandControl>().islandName = SeaEmpire3Strings.gameObjectStrings[4];
                obj.name = "MEGA Golden island";
                break;
            case 101:
            case 111:
                obj = Instantiate(Resources.Load("Island_mega"), position, rotate) as GameObject;
                obj.GetComponent<IslandControl>().islandName = SeaEmpire3Strings.gameObjectStrings[1];
                obj.name = "MEGA Wood island";
                break;
            case 102:
            case 112:
                obj = Instantiate(Resources.Load("Island_mega"), position, rotate) as GameObject;
                obj.GetComponent<IslandControl>().islandName = SeaEmpire3Strings.gameObjectStrings[2];
                obj.name = "MEGA Stone island";
                break;
            case 103:
            case 113:
                obj = Instantiate(Resources.Load("Island_mega"), position, rotate) as GameObject;
                obj.GetComponent<IslandControl>().islandName = SeaEmpire3Strings.gameObjectStrings[3];
                obj.name = "MEGA Iron island";
                break;
        }
        if (obj != null) {
            // The island's rotation is passed to its status children when they exist.
            Transform tr = obj.transform.FindChild("Building_status");
            if (tr != null) {
                tr.GetComponent<Building_status_animation>().islRotation = rotation;
            }
            tr = obj.transform.FindChild("Shipyard_status");
            if (tr != null) {
                tr.GetComponent<ShipYardAnimation>().islRotation = rotation;
            }

            IslandControl control = obj.GetComponent<IslandControl>();
            // InitIsland gets the original type code, so codes that share a prefab here can still
            // behave differently.
            control.InitIsland(type);
            control.globalGameId = nextGlobalGameId;
            nextGlobalGameId++;
        }


        return obj;
    }

    public GameObject CreateShipAtPosition(int type, int playerId, float posX, float posY, float rotation) {
        Vector3 position = new Vector3(posX, 0, posY);
        Quaternion rotate = Quaternion.Euler(0f, rotation, 0f);

        GameObject obj;
        ShipControl control;

        // 1, 2 and 3 choose specific models, and any other type, including 0 or negatives, falls
        // back to the cog model.
        switch (type) {
            case 1:
                obj = Instantiate(Resources.Load("ShipModelPinasse"), position, rotate) as GameObject;
                control = obj.GetComponent<ShipControl>();
                break;
            case 2:
                obj = Instantiate(Resources.Load("ShipModelDiplomat"), position, rotate) as GameObject;
                control = obj.GetComponent<ShipControl>();
                break;
            case 3:
                obj = Instantiate(Resources.Load("ShipModelWarior"), position, rotate) as GameObject;
                control = obj.GetComponent<ShipControl>();
                break;
            default:
                obj = Instantiate(Resources.Load("ShipModelCog"), position, rotate) as GameObject;
                control = obj.GetComponent<ShipControl>();
                break;
        }
        obj.name = "Boat";
        // The owner is passed as the string "Player_" followed by the id, so player 2 becomes
        // "Player_2".
        control.InitShip("Player_" + playerId, type);
        control.globalGameId = nextGlobalGameId;
        nextGlobalGameId++;

        if (SeaEmpire3Engine.settingsGraphicEnabled == 0) {
            // The "Waves" child is switched off when the graphics setting is 0; the ship must have
            // that child or this line fails.
            obj.transform.FindChild("Waves").gameObject.SetActive(false);
        }

        return obj;
    }

    public GameObject CreateShipAtIsland(int type, int playerId, GameObject isl) {
        // Range(0, 20) gives 0 to 19, so the local z offset runs from 1.0 down to -0.9 in steps of
        // 0.1. The x offset is a fixed 2.7 beside the island.
        Vector3 position = new Vector3(2.7f, 0, 1f - UnityEngine.Random.Range(0, 20) / 10f);
        // The offset is turned by the island's yaw before it is added to the island position. At
        // yaw 90 the offset (2.7, 0, 1) becomes (1, 0, -2.7).
        position = Quaternion.Euler(0f, isl.transform.rotation.eulerAngles.y, 0f) * position;
        position = position + isl.transform.position;

        GameObject obj = CreateShipAtPosition(type, playerId, position.x, position.z, isl.transform.rotation.eulerAngles.y);
        ShipControl control = obj.GetComponent<ShipControl>();
        // Only the current player's new ships start as landed and moving with this island as
        // destination; other players' ships get no such state.
        if (playerId == SeaEmpire3Engine.currentPlayerId) {
            control.islandDst = isl;
            control.landed = true;
            control.moving = true;
        }

        return obj;
    }

    public GameObject CreatePirateShipAtIsland(int playerId, GameObject isl) {
        // Unlike CreateShipAtIsland, the offset is fixed at 2.5 with no random spread. The ship
        // faces yaw 0 whatever the island's rotation.
        Vector3 position = new Vector3(2.5f, 0, 0);
        position = Quaternion.Euler(0f, isl.transform.rotation.eulerAngles.y, 0f) * position;
        position = position + isl.transform.position;

        GameObject obj = Instantiate(Resources.Load("ShipModelWarior"), position, Quaternion.Euler(0, 0f, 0f)) as GameObject;
        ShipControl control = obj.GetComponent<ShipControl>();
        obj.name = "Pirate";
        // Pirates use the warrior model and are initialised as ship type 3.
        control.InitShip("Player_" + playerId, 3);
        control.globalGameId = nextGlobalGameId;
        nextGlobalGameId++;

        return obj;
    }

    //-------Game Object---------
    public GameObject CreateGameObject(int type, float posX, float posY, float rotation) {
        Vector3 position = new Vector3(posX, 0, posY);
        Quaternion rotate = Quaternion.Euler(0f, rotation, 0f);

        GameObject obj = null;

        // Only types 1 and 2 create an object; any other type returns null and uses no id.
        switch (type) {
            case 1:
                obj = Instantiate(Resources.Load("Barrels"), position, rotate) as GameObject;
                obj.name = "Ship wreck";
                GameObjectControl control = obj.GetComponent<GameObjectControl>();
                control.textHeadline = SeaEmpire3Strings.gameObjectStrings[29];
                control.textInfo = SeaEmpire3Strings.gameObjectStrings[30];
                control.objectType = type;
                // The first count is 250 plus 0 to 4 steps of 50, so 250 to 450. The second is 100
                // plus 0 to 14 steps of 10, so 100 to 240.
                control.resCounts = new int[] { 250 + UnityEngine.Random.Range(0, 5) * 50, 100 + UnityEngine.Random.Range(0, 15) * 10 };
                control.globalGameId = nextGlobalGameId;
                nextGlobalGameId++;
                break;

            case 2:
                // A castaway gets only a type and an id, with no texts or resource counts.
                obj = Instantiate(Resources.Load("Castaway"), position, rotate) as GameObject;
                obj.name = "Castaway";
                GameObjectControl control2 = obj.GetComponent<GameObjectControl>();
                control2.objectType = type;
                control2.globalGameId = nextGlobalGameId;
                nextGlobalGameId++;
                break;
        }

        return obj;
    }

    private IEnumerator ClearMapAndGenerateNew() {
        // Ids restart at 0 for each map; every Create method hands out nextGlobalGameId and then increments
        // it, so ids are unique within one generated map.
        nextGlobalGameId = 0;
        SeaEmpire3Engine.currentGameTimeToBeat = 1000;
        GameObject[] objs;

        objs = GameObject.FindGameObjectsWithTag("Boat");
        foreach (GameObject obj in objs) {
            Destroy(obj);
        }

        objs = GameObject.FindGameObjectsWithTag("Island");
        foreach (GameObject obj in objs) {
            Destroy(obj);
        }

        objs = GameObject.FindGameObjectsWithTag("Player");
        foreach (GameObject obj in objs) {
            Destroy(obj);
        }

        //wait for real objects to be destroyed
        while (GameObject.FindGameObjectsWithTag("Boat").Length > 0 || GameObject.FindGameObjectsWithTag("Island").Length > 0 || GameObject.FindGameObjectsWithTag("Player").Length > 0) {
            yield return new WaitForSeconds(0.1f);
        }

        // Subclasses build the map here, and every object they create draws its id from the
        // counter reset above.
        InitMap(); //generate each map individually
        InitWinningConditions();
        
        // Engine variables are initialised again after the map exists; InitGame's earlier call ran
        // before any map objects were created.
        SeaEmpire3Engine.InitializeGameVariables();
        SeaEmpire3Engine.UpdateAvailableIslands();

        //Find all players and reset variables
        GameObject[] players = GameObject.FindGameObjectsWithTag("Player");
        // The player count is taken from the objects InitMap created, and each player then
        // recounts its buildings and ships from the new map.
        SeaEmpire3Engine.playersCount = players.Length;

        foreach (GameObject pl in players) {
            PlayerControl plCtrl = pl.GetComponent<PlayerControl>();
            plCtrl.RecalculateBuildingsCount();
            plCtrl.RecalculateShipsCount();
        }

        // mapInitialized is set before the first CheckGameEvents call.
        SeaEmpire3Engine.mapInitialized = true;
        SeaEmpire3Engine.gameEvents.CheckGameEvents();
    }

    /// <summary>
    /// Empty in the base class, so without an override the map stays empty after clearing.
    /// </summary>
    public virtual void InitMap() {

    }

    /// <summary>
    /// The base version ignores mapId and replaces the win conditions with a fresh default
    /// instance; the coroutine calls it with the default -1.
    /// </summary>
    public virtual void InitWinningConditions(int mapId = -1) {
        SeaEmpire3Engine.winConditions = new WinningConditions();
    }
}
