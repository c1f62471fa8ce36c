/*
 * Drives one ship: it steers a Rigidbody toward islandDst, reacts to arriving there, and removes
 * the ship either by sinking it or by destroying it at once. InitShip sets the values for the
 * ship's type and finds the owner, then SetGameSpeedMultiplier derives the working motion values
 * from the base values, the game pace and the owner's pace. Each frame Update either lowers a
 * sinking ship or, while the ship is moving and the game is not paused, waits out the loading
 * time, recomputes the heading when needed, and accelerates or brakes. OnCollisionEnter detects
 * arrival and branches on the island's owner and the ship's type to load, unload, claim, buy, raid
 * or discover. It often sends the ship on, but the send methods only set state, and the new course
 * is computed on the next Update.
 */
using UnityEngine;

public class ShipControl : MonoBehaviour {

    public int globalGameId;
    public PlayerControl owner;
    public int ownerId = -1;

    public int type;

    public float speed;
    public float acceleration = 50.0f;
    public float accelerationBase = 50.0f;

    public float decelerationMultiplier = 1.0f;
    public float decelerationMultiplierBase = 1.0f;

    public float speedMin = 0.5f;
    public float speedMax = 2.0f;

    public float speedMinBase = 0.5f;
    public float speedMaxBase = 2.0f;

    public float breakingDistance = 3.0f;

    public int capacityMax = 100;

    /// <summary>
    /// Cargo per resource index, sized to SeaEmpire3Engine.resourcesCount by InitShip and emptied
    /// by UnloadShip.
    /// </summary>
    public float[] resourcesLoaded;

    public bool moving = false;
    public bool landed = false;

    public bool sinking = false;

    public float loadingTime = 0.5f;
    /// <summary>
    /// Counts down in game time in Update; while it is above zero the ship does not steer or
    /// accelerate.
    /// </summary>
    public float loadingWaitingTime = 0.0f;

    public Vector3 movingVector;
    public Vector3 velocityBeforePause;

    public bool needRecalculateTrajectory = true;
    /// <summary>
    /// Distance left before the heading is recomputed; Update lowers it by the distance travelled
    /// each frame.
    /// </summary>
    public float distanceToRecalculate;

    private Vector3 lastPosition;

    public GameObject islandResource;
    public GameObject islandDst;
    public GameObject islandHome;

    /// <summary>
    /// Rescales the motion values for the current game pace and player pace. For example,
    /// accelerationBase 75 at pace 2 and player pace 1 gives acceleration 150. At pace 0 the
    /// velocity is stored and zeroed; at the next other pace the stored velocity is put back.
    /// </summary>
    public void SetGameSpeedMultiplier()
    {
        if (SeaEmpire3Engine.speedMultiplier == 0.0f)
        {
            if (GetComponent<Rigidbody>().velocity.magnitude != 0.0f)
            {
                transform.FindChild("Waves").GetComponent<ParticleSystem>().Pause();

                velocityBeforePause = GetComponent<Rigidbody>().velocity;
                GetComponent<Rigidbody>().velocity = new Vector3(0.0f, 0.0f, 0.0f);
            }
        }
        else
        {
            transform.FindChild("Waves").GetComponent<ParticleSystem>().Play();
            // Only a velocity stored by a pause is put back, once.
            if (velocityBeforePause.magnitude != 0.0f)
            {
                GetComponent<Rigidbody>().velocity = velocityBeforePause;
                velocityBeforePause = new Vector3(0.0f, 0.0f, 0.0f);
            }
        }

        // Reading the speed after the pause or resume keeps Update's speed checks in step with the
        // body's real motion.
        speed = GetComponent<Rigidbody>().velocity.magnitude;

        acceleration = accelerationBase * SeaEmpire3Engine.speedMultiplier * owner.playerSpeedMultiplier;
        decelerationMultiplier = decelerationMultiplierBase * SeaEmpire3Engine.speedMultiplier * owner.playerSpeedMultiplier;
        speedMin = speedMinBase * SeaEmpire3Engine.speedMultiplier * owner.playerSpeedMultiplier;
        speedMax = speedMaxBase * SeaEmpire3Engine.speedMultiplier * owner.playerSpeedMultiplier;
        // Zero forces Update to recompute the trajectory on the next moving frame with the new
        // acceleration.
        distanceToRecalculate = 0.0f;
    }

    // Update is called once per frame
    void Update()
    {
        // Sinking takes priority over all movement, and at pace 0 SinkingContinue's step is also
        // zero.
        if (sinking == true)
        {
            SinkingContinue();
        }
        else if ((SeaEmpire3Engine.speedMultiplier != 0.0f) && (moving == true))
        {
            if (loadingWaitingTime > 0.0f)
            {
                // The wait runs in game time, so at pace 2 a 0.5 wait ends after 0.25 real
                // seconds.
                loadingWaitingTime -= Time.deltaTime * SeaEmpire3Engine.speedMultiplier;
                if (loadingWaitingTime <= 0.0f)
                {
                    loadingWaitingTime = 0.0f;
                    // The ship keeps its landed constraints until the wait ends, which holds it at
                    // the island while loading.
                    GetComponent<Rigidbody>().constraints = SeaEmpire3Engine.constrainsShipMoving;
                }
            }
            else
            {
                // A ship chosen for a village that is already landed at an unowned destination
                // claims it once the owner can afford the building.
                if ((landed == true)&&(islandDst!=null)&&(owner.shipToBuildVillage == this))
                {
                    IslandControl isl = islandDst.gameObject.GetComponent<IslandControl>();
                    if (isl.ownerId == -1)
                    {
                        if (owner.CanBuildBuilding(BaseOrder.buildingVillage))
                        {
                            isl.SetOwner(owner);
                            isl.InitBuildingConstruction(BaseOrder.buildingVillage);
                            owner.shipToBuildVillage = null;
                            DestroyShipWithoutSinking();
                        }
                    }else{
                        Debug.Log("RECALCULATE ISLAND - TODO :)");
                    }
                }

                // The course is recomputed when a collision ends, a new destination is set, or the
                // last leg's distance is used up.
                if ((needRecalculateTrajectory == true) || (distanceToRecalculate <= 0.0f))
                {
                    RecalculateTrajectory();
                    GetComponent<Rigidbody>().constraints = SeaEmpire3Engine.constrainsShipMoving;
                }

                // Inside breakingDistance the ship brakes against its heading until it reaches
                // speedMin, and is then held at exactly speedMin so it still arrives.
                if (Vector3.Distance(transform.position, islandDst.transform.position) < breakingDistance)
                {
                    if (speed > speedMin)
                    {
                        Vector3 f = movingVector * Time.deltaTime * decelerationMultiplier;
                        GetComponent<Rigidbody>().AddForce(-f);
                    }else{
                        GetComponent<Rigidbody>().velocity = Vector3.Normalize(movingVector) * speedMin;
                    }
                }else{
                    if (speed < speedMax)
                    {
                        // movingVector already carries acceleration and the pace, so this force
                        // grows with both; the clamp below caps the result at speedMax.
                        Vector3 f = movingVector * Time.deltaTime * SeaEmpire3Engine.speedMultiplier;
                        GetComponent<Rigidbody>().AddForce(f);

                        if (GetComponent<Rigidbody>().velocity.magnitude > speedMax)
                        {
                            GetComponent<Rigidbody>().velocity = Vector3.Normalize(movingVector) * speedMax;
                        }
                    }
                }

                speed = GetComponent<Rigidbody>().velocity.magnitude;
                // Example: at speed 2 and 0.1 s per frame, a leg of 10 units lasts about 50 frames
                // before the next recomputation.
                distanceToRecalculate -= speed * Time.deltaTime;
            }
        }
    }

    /// <summary>
    /// Points movingVector at islandDst with length acceleration. If a raycast along it first hits
    /// something other than the destination, the method picks a sideways detour around that object
    /// instead.
    /// </summary>
    private void RecalculateTrajectory()
    {
        if (islandDst != null)
        {
            movingVector = Vector3.Normalize(islandDst.transform.position - transform.position) * acceleration;
            // With no obstacle the full leg is the straight distance, so the heading is not
            // recomputed until arrival or a collision ends.
            distanceToRecalculate = Vector3.Distance(islandDst.transform.position, transform.position);

            RaycastHit hit;
            if (Physics.Raycast(transform.position, movingVector, out hit))
            {
                if (hit.collider.gameObject != islandDst)
                {
                    // Islands get a 3-unit side offset and any other obstacle 0.5 units.
                    float distance = 0.5f;
                    if (hit.collider.gameObject.tag == "Island")
                    {
                        distance = 3.0f;
                    }

                    Vector3 toObstacle = (hit.collider.gameObject.transform.position - transform.position);
                    // Crossing with the down vector gives a horizontal vector at right angles to
                    // the obstacle direction. Example: an obstacle at (0,0,10) gives (10,0,0),
                    // scaled to (3,0,0) for an island.
                    Vector3 perpendicular = Vector3.Normalize(Vector3.Cross(toObstacle, new Vector3(0.0f, -1.0f, 0.0f))) * distance;

                    Vector3 detourPlus = toObstacle + perpendicular;
                    Vector3 detourMinus = toObstacle - perpendicular;

                    // The detour closer to the current heading wins. In the example the choice is
                    // (3,0,10) or (-3,0,10), and the next leg is about 10.44 units long.
                    if (Vector3.Angle(movingVector, detourPlus) < Vector3.Angle(movingVector, detourMinus))
                    {
                        movingVector = Vector3.Normalize(detourPlus) * acceleration;
                        distanceToRecalculate = Vector3.Magnitude(detourPlus);
                    }else{
                        movingVector = Vector3.Normalize(detourMinus) * acceleration;
                        distanceToRecalculate = Vector3.Magnitude(detourMinus);
                    }

                }
            }



            transform.rotation = Quaternion.LookRotation(movingVector);
            // The ship keeps its current speed but turns to the new heading at once.
            GetComponent<Rigidbody>().velocity = Vector3.Normalize(movingVector) * speed;

            needRecalculateTrajectory = false;
        }
    }

    /// <summary>
    /// Only contact with islandDst counts as arrival. The ship is stopped and held with landed
    /// constraints, then the outcome depends on who owns the island and on the ship's type.
    /// </summary>
    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject == islandDst)
        {
            landed = true;
            GetComponent<Rigidbody>().constraints = SeaEmpire3Engine.constrainsShipLanded;
            moving = false;
            movingVector = new Vector3(0.0f, 0.0f, 0.0f);
            GetComponent<Rigidbody>().velocity = movingVector;
            speed = 0.0f;

            IslandControl island = other.gameObject.GetComponent<IslandControl>();
            if (island != null)
            {
                // Unowned island: the local player's ships reveal hidden resources, type 1 ships
                // may claim the island, and resource runs load cargo.
                if(island.ownerId == -1)
                {
                    if((island.hiddenResources==true)&&(ownerId==SeaEmpire3Engine.currentPlayerId))
                    {
                        SeaEmpire3Engine.Audio.PlaySoundIslandDiscovered();
                        island.UnhideIsland();
                        if (type == 1)
                        {
                            SeaEmpire3Engine.selectedObject = other.gameObject;
                            SeaEmpire3Engine.ShowCurrentObjectToCamera();

                            SeaEmpire3Engine.currentPlayer.SetSelectedShip(this);
                            SeaEmpire3Menus.AddMenuToShow(7);
                        }else{
                            SeaEmpire3Engine.selectedObject = other.gameObject;
                            SeaEmpire3Menus.AddMenuToShow(60);
                        }
                    }else if((type==1)&&(islandResource==null)){ 
                        if(ownerId == SeaEmpire3Engine.currentPlayerId)
                        {
                            SeaEmpire3Engine.Audio.PlaySoundIslandDiscovered();
                            island.UnhideIsland();
                            SeaEmpire3Engine.selectedObject = other.gameObject;
                            SeaEmpire3Engine.ShowCurrentObjectToCamera();

                            SeaEmpire3Engine.currentPlayer.SetSelectedShip(this);
                            SeaEmpire3Menus.AddMenuToShow(7);
                        }else{
                            if (owner.CanBuildBuilding(BaseOrder.buildingVillage))
                            {
                                island.SetOwner(owner);
                                island.InitBuildingConstruction(BaseOrder.buildingVillage);
                                owner.SetSelectedShip(null);
                                owner.shipToBuildVillage = null;
                                DestroyShipWithoutSinking();
                            }else{
                                owner.shipToBuildVillage = null;
                                loadingWaitingTime = loadingTime;
                                island.LoadShip(this);

                                SendShipToNearestOwnIsland();
                            }
                        }
                    }
                    // This check also runs after the branches above, so a resource ship arriving
                    // at its resource island loads and returns home.
                    if (islandResource != null)
                    {
                        if(other.gameObject == islandResource)
                        {
                            loadingWaitingTime = loadingTime;
                            island.LoadShip(this);

                            SendShipToNearestOwnIsland();
                        }
                    }
                }
                else{
                    // Own island: cargo is always unloaded first, which also sets the loading wait
                    // before the next departure.
                    if (island.ownerId == ownerId)
                    {
                        UnloadShip();
                        if (islandResource != null)
                        {
                            // The ship shuttles back to its resource island; if it is already
                            // there, the owner chooses the next one.
                            if (islandResource != island.gameObject)
                            {
                                SendShipToIsland(islandResource);
                            }else{
                                IslandControl next = owner.GetNextIslandForResources(this);
                                if (next != null)
                                {
                                    SetResourceIsland(next.gameObject);
                                }
                            }                           
                        }else{
                            if(type == 3){
                                // Ships of owner ids 10 and up pick a new target of the next
                                // attacked player and wait 40 game-seconds before leaving. If no
                                // target is found, the ship stays idle at home, so the pirate's
                                // next job sends it out again.
                                if(ownerId>=10){
                                    // The pirate's target player advances before the search, so
                                    // successive pirate ships turn to successive players.
                                    owner.IncreasePirateAttackPlayerId();
                                    IslandControl destination = SeaEmpire3Engine.FindRandomIslandsToSendPirateShip(owner.pirateAttackPlayer);
                                    if(destination==null){
                                        islandDst = null;
                                        loadingWaitingTime = 0;
                                        return;
                                    }
                                    islandDst = destination.gameObject;
                                    
                                    // This overrides the wait UnloadShip set; setting moving below
                                    // is what lets Update count it down.
                                    loadingWaitingTime = 40;
                                }

                                moving = true;
                                landed = false;
                                needRecalculateTrajectory = true;
                            }else if(type == 2){
                                owner.shipToBribeVillage = null;
                            }
                        }
                    } else{
                        // Islands of type 500 and up sink any non-warrior ship of the local player
                        // that lands there, after first revealing hidden resources.
                        if((island.islandType >= 500)&&(ownerId==SeaEmpire3Engine.currentPlayerId)&&(type<3))
                        {
                            if((island.hiddenResources==true)&&(ownerId==SeaEmpire3Engine.currentPlayerId)&&(type<3))
                            {
                                SeaEmpire3Engine.Audio.PlaySoundIslandDiscovered();
                                island.UnhideIsland();
                                SeaEmpire3Engine.selectedObject = other.gameObject;
                                SeaEmpire3Menus.AddMenuToShow(70);
                            }

                            SinkingStart(true);
                        }else
                        if (type == 2)
                        {
                            if(ownerId == SeaEmpire3Engine.currentPlayerId)
                            {
                                SeaEmpire3Engine.currentPlayer.shipToFollow = this;

                                SeaEmpire3Engine.selectedObject = other.gameObject;
                                SeaEmpire3Engine.ShowCurrentObjectToCamera();
                                SeaEmpire3Menus.AddMenuToShow(3);
                            }else{
                                if (island.BuyIsland(owner) == true)
                                {
                                    DestroyShipWithoutSinking();
                                }else{
                                    SendShipToNearestOwnIsland();
                                }
                            }
                        }else if (type == 3)
                        {
                            SeaEmpire3Engine.Audio.PlaySoundWarrior();
                            if(ownerId == SeaEmpire3Engine.currentPlayerId)
                            {
                                // The local player's warrior sinks against an island owned by a
                                // player id below 10 and halves its islandTotalValue, for example
                                // 800 to 400. An island of id 10 or above is taken with a 200
                                // reward in each of three resources.
                                if(island.ownerId < 10)
                                {
                                    SinkingStart(true);

                                    island.islandTotalValue -= island.islandTotalValue/2.0f;

                                    MenuInfoSmall infoskirmish = GameObject.Find("GUI-INFO-DIALOG-SMALL").GetComponent<MenuInfoSmall>();
                                    infoskirmish.SetTexts(SeaEmpire3Strings.stringsMenuInfoSmall[17], SeaEmpire3Strings.stringsMenuInfoSmall[18]);
                                    infoskirmish.SetResourcesToAdd(new int[0]);

                                    SeaEmpire3Menus.AddMenuToShow(65);
                                }
                                else{
                                    SeaEmpire3Engine.selectedObject = island.gameObject;
                                    SeaEmpire3Menus.AddMenuToShow(68);

                                    owner.resources[BaseOrder.resGold] += 200.0f;
                                    owner.resources[BaseOrder.resForests] += 200.0f;
                                    owner.resources[BaseOrder.resStone] += 200.0f;
                                    
                                    island.SetOwner(owner);
                                    island.InitBuildingConstruction(BaseOrder.buildingVillage);
                                    DestroyShipWithoutSinking();
                                }
                            }else{
                                // A warrior of a non-local owner takes resources and returns home
                                // only while buildingsBuilt[BaseOrder.buildingFortress] is 0. Otherwise it sinks.
                                if (island.buildingsBuilt[BaseOrder.buildingFortress] == 0)
                                {
                                    island.owner.GiveSomeResourcesToPirate(island.gameObject);
                                    SendShipToNearestOwnIsland();
                                }else{
                                    SinkingStart(true);
                                }
                            }  
                        }
                        else{
                            // Type 0 and 1 ships landing at another player's island turn to the
                            // owner's next resource island.
                            IslandControl next = owner.GetNextIslandForResources(this);
                            if (next != null)
                            {
                                SetResourceIsland(next.gameObject);
                            }
                        }
                    }
                }
            }else{
                // Any other destination object with a GameObjectControl runs its own action for
                // this ship.
                GameObjectControl seaObject = other.gameObject.GetComponent<GameObjectControl>();
                if (seaObject != null)
                {
                    seaObject.DoGameObjectAction(this);
                }
            }
        }
    }

    /// <summary>
    /// Any ended contact can leave the ship off course, so the heading is recomputed on the next
    /// moving frame.
    /// </summary>
    void OnCollisionExit()
    {
        needRecalculateTrajectory = true;
    }

    /// <summary>
    /// Only sets state; Update computes the course on the next frame it runs.
    /// </summary>
    public void SendShipToIsland(GameObject isl)
    {
        islandDst = isl;
        moving = true;
        landed = false;
        needRecalculateTrajectory = true;
    }

    /// <summary>
    /// Picks the closest island with an owner and this ship's ownerId by straight distance. If
    /// there is none, the ship keeps its current state and does not move.
    /// </summary>
    public void SendShipToNearestOwnIsland()
    {
        IslandControl island = null;
        GameObject[] islands = GameObject.FindGameObjectsWithTag("Island");

        // Any island on the map is expected to be closer than this starting value.
        float distMin = 999999.0f;
        GameObject isl = null;

        foreach (GameObject islandGameObject in islands)
        {
            island = islandGameObject.GetComponent<IslandControl>();
            if (island.owner != null)
            {
                if (island.ownerId == ownerId)
                {
                    float distNew = Vector3.Distance(islandGameObject.transform.position, transform.position);
                    if (distNew < distMin)
                    {
                        distMin = distNew;
                        isl = islandGameObject;
                    }
                }
            }
        }

        if (isl != null)
        {
            SendShipToIsland(isl);
        }
    }

    public void SetResourceIsland(GameObject isl)
    {
        islandResource = isl;
        // Within 3.3 units the ship is treated as already at the island, so it loads at once and
        // heads home without sailing.
        if ((isl.transform.position - transform.position).magnitude < 3.3)
        {
            loadingWaitingTime = loadingTime;
            isl.GetComponent<IslandControl>().LoadShip(this);
            SendShipToNearestOwnIsland();
        }
        else if (isl != null)
        {
            SendShipToIsland(isl);
        }
    }

    /// <summary>
    /// Resets a ship for the owner object ownerName and type typ. The owner must be resolved before
    /// SetGameSpeedMultiplier and the material choice, since both read it. Type 3 keeps the motion
    /// values already in the fields.
    /// </summary>
    public void InitShip(string ownerName, int typ)
    {
        speed = 0.0f;
        GetComponent<Rigidbody>().velocity = new Vector3(0.0f, 0.0f, 0.0f);
        GetComponent<Rigidbody>().constraints = SeaEmpire3Engine.constrainsShipLanded;
        type = typ;

        // Only types 0 to 2 set motion values here; other types keep what the fields hold.
        if (type == 0)
        {
            accelerationBase = 75.0f;
            decelerationMultiplierBase = 1.0f;
            breakingDistance = 3.5f;
            loadingTime = 0.5f;
        }else if (type == 1)
        {
            accelerationBase = 200.0f;
            decelerationMultiplierBase = 2.5f;
            breakingDistance = 5f;
            loadingTime = 0.35f;
        }else if (type == 2)
        {
            accelerationBase = 150.0f;
            decelerationMultiplierBase = 2.0f;
            breakingDistance = 4f;
            loadingTime = 0.1f;
        }

        // Both tables are indexed by type, so type must be a valid index. A shipSpeeds value of 20
        // gives speedMaxBase 2.
        capacityMax = SeaEmpire3Engine.shipCapacities[type];
        speedMaxBase = SeaEmpire3Engine.shipSpeeds[type] / 10;
        resourcesLoaded = new float[SeaEmpire3Engine.resourcesCount];
        moving = false;
        islandDst = null;
        islandHome = null;
        // If no object has this name, owner and ownerId keep their earlier values, and later calls
        // use them.
        GameObject owner_GameObject = GameObject.Find(ownerName);

        if (owner_GameObject != null)
        {
            owner = owner_GameObject.GetComponent<PlayerControl>();
            owner.SetSelectedShip(this);
            ownerId = owner.id;
        }

        loadingWaitingTime = 0f;

        // This must come after the owner is set, since it reads owner.playerSpeedMultiplier.
        SetGameSpeedMultiplier();

        if (type == 0)
        {
            // Owner ids 0 to 3 get their own material, and Instantiate gives each ship its own
            // copy. For types 0 to 2 other ids keep the current material, while type 3 falls back
            // to the pirate material.
            switch (ownerId)
            {
                case 0: GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("ShipMaterialCog_p1")); break;
                case 1: GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("ShipMaterialCog_p2")); break;
                case 2: GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("ShipMaterialCog_p3")); break;
                case 3: GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("ShipMaterialCog_p4")); break;
            }

        }

        if (type == 1)
        {
            switch (ownerId)
            {
                case 0: GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("ShipMaterialPinasse_p1")); break;
                case 1: GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("ShipMaterialPinasse_p2")); break;
                case 2: GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("ShipMaterialPinasse_p3")); break;
                case 3: GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("ShipMaterialPinasse_p4")); break;
            }
        }

        if (type == 2)
        {
            switch (ownerId)
            {
                case 0: GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("ShipMaterialDiplomat_p1")); break;
                case 1: GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("ShipMaterialDiplomat_p2")); break;
                case 2: GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("ShipMaterialDiplomat_p3")); break;
                case 3: GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("ShipMaterialDiplomat_p4")); break;
            }
        }

        if (type == 3)
        {
            switch (ownerId)
            {
                case 0: GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("shipMaterialWarrior_p1")); break;
                case 1: GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("shipMaterialWarrior_p2")); break;
                case 2: GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("shipMaterialWarrior_p3")); break;
                case 3: GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("shipMaterialWarrior_p4")); break;
                default: GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("shipMaterialWarrior_pirates")); break;
            }
        }
        
        for(int i=0; i<SeaEmpire3Engine.resourcesCount;i++)
        {
            resourcesLoaded[i] = 0.0f;
        }

        movingVector = new Vector3(0.0f, 0.0f, 0.0f);
    }

    /// <summary>
    /// Moves all cargo to the owner and empties the hold. It then sets the loading wait, so the
    /// next departure is delayed by loadingTime.
    /// </summary>
    public void UnloadShip()
    {
        owner.AddResources(resourcesLoaded);
        for (int i = 0; i < SeaEmpire3Engine.resourcesCount; i++)
        {
            resourcesLoaded[i] = 0.0f;
        }

        // The optional "cans" child is hidden when the ship is empty.
        Transform cans = transform.FindChild("cans");
        if (cans != null)
        {
            cans.gameObject.SetActive(false);
        }

        loadingWaitingTime = loadingTime;

        // The unloading sound plays only for the local player's ships when sounds are on.
        if ((SeaEmpire3Engine.Audio.soundsEnabled == true) && (ownerId == SeaEmpire3Engine.currentPlayerId))
        {
            GetComponent<AudioSource>().Play();
        }
    }

    /// <summary>
    /// Refunds half the ship's price in gold, forests and plates, then sinks it; a gold price of
    /// 100 returns 50.
    /// </summary>
    public void SellShipSelf()
    {
        bool playSound = false;
        // This is checked before ownerId is cleared below, because afterwards the ship no longer
        // matches the local player.
        if (ownerId == SeaEmpire3Engine.currentPlayerId)
        {
            playSound = true;
        }

        owner.SetSelectedShip(null);

        owner.AddResource(BaseOrder.resGold, SeaEmpire3Engine.shipPrices[type,0] / 2);
        owner.AddResource(BaseOrder.resForests, SeaEmpire3Engine.shipPrices[type, 1] / 2);
        owner.AddResource(BaseOrder.resPlates, SeaEmpire3Engine.shipPrices[type, 2] / 2);

        ownerId = -1;
        SinkingStart(playSound);
    }

    /// <summary>
    /// Stops the ship, detaches it from its owner's selection and count, and sets sinking so Update
    /// calls SinkingContinue instead of moving it. The owner reference stays set after ownerId
    /// becomes -1.
    /// </summary>
    public void SinkingStart(bool playSound)
    {
        GetComponent<Rigidbody>().velocity = new Vector3(0.0f, 0.0f, 0.0f);
        GetComponent<Rigidbody>().constraints = SeaEmpire3Engine.constrainsShipLanded;
        speed = 0.0f;

        ownerId = -1;
        owner.SetSelectedShip(null);
        owner.RecalculateShipsCount();
        if (playSound == true)
        {
            SeaEmpire3Engine.Audio.PlaySoundSinkingShip();
        }
        sinking = true;
    }

    private void SinkingContinue()
    {
        // Sinks 0.5 units per game second, so from y 0 at pace 1 the ship is removed after about 3
        // seconds.
        transform.position = new Vector3(transform.position.x, transform.position.y - 0.5f * Time.deltaTime * SeaEmpire3Engine.speedMultiplier, transform.position.z);

        if(transform.position.y < -1.5f){
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Same cleanup as SinkingStart, but the object is removed at once with no animation or sound.
    /// </summary>
    public void DestroyShipWithoutSinking()
    {
        ownerId = -1;
        owner.SetSelectedShip(null);
        owner.RecalculateShipsCount();
        Destroy(gameObject);
    }
	
	private void OnMouseUp()
	{
        // Clicks count only when menus allow them, a game is running, no menu is open and the ship
        // belongs to the local player.
        if ((SeaEmpire3Menus.CanClick() == true) && (SeaEmpire3Engine.currentGameId != -1) && (SeaEmpire3Menus.menuVisible == 0))
		{
            if (ownerId == SeaEmpire3Engine.currentPlayerId)
            {
                // The click is marked as handled before ShipClicked runs.
                SeaEmpire3Menus.SetClicked();
                ShipClicked();
            }
		}
	}

    public void ShipClicked()
    {
        // CHECK IF THE SHIP IS FOLLOW!
        if (owner.shipToFollow != this)
        {
            owner.SetSelectedShip(this);
        }
        else
        {
            SeaEmpire3Engine.selectedObject = gameObject;
            SeaEmpire3Menus.AddMenuToShow(50);
        }
    }
}
