using UnityEngine;

public class MenuShipyard:MenuGeneral{
	public Texture2D shipCogEnabled;
	public Texture2D shipCogDisabled;
	public Texture2D shipPinasseEnabled;
	public Texture2D shipPinasseDisabled;
	public Texture2D shipDiplomatEnabled;
	public Texture2D shipDiplomatDisabled;
	public Texture2D shipWarriorEnabled;
	public Texture2D shipWarriorDisabled;
	public Texture2D iconWood;
	public Texture2D iconSteel;
	private int shipSelectedId;
	private int maxShipId=3;
	
	// for changing font dinamically
	public Material timesBlack;
	public Material timesRed;
	
	/// <summary>
	/// Shows the selected ship's stats and prices, and enables buying only when it is affordable
	/// and allowed.
	/// </summary>
	public override void InitAfterShow(){
		//headline
		transform.FindChild("Text-Headline").GetComponent< GUIText >().text=SeaEmpire3Strings.stringsMenuShipyard[0];
		//prices headline
		transform.FindChild("Text-InfoPrice").GetComponent< GUIText >().text=SeaEmpire3Strings.stringsMenuShipyard[7];
		
		//calculate the highest ship id we have access to
		if(SeaEmpire3Engine.currentGameId<4){
			maxShipId=1;
		}else if(SeaEmpire3Engine.currentGameId>4 && SeaEmpire3Engine.currentGameId<=100){
			maxShipId=3;
		}else{
			//2nd campaign, no warrior ships
			maxShipId=2;
		}
		
		//security
		if(shipSelectedId<0 || shipSelectedId>maxShipId){
			shipSelectedId=0;
		}
		
		//we have resources enough to buy the ship
		bool canBuyShip=true;
		//set seleted ship info (cargo,speed and price)
		transform.FindChild("Text-InfoCargo").GetComponent< GUIText >().text=SeaEmpire3Strings.stringsMenuShipyard[1]+SeaEmpire3Engine.shipCapacities[shipSelectedId]+SeaEmpire3Strings.stringsMenuShipyard[2];
		transform.FindChild("Text-InfoSpeed").GetComponent< GUIText >().text=SeaEmpire3Strings.stringsMenuShipyard[3]+SeaEmpire3Engine.shipSpeeds[shipSelectedId]+SeaEmpire3Strings.stringsMenuShipyard[4];
		
		//prices
		float[] res=SeaEmpire3Engine.currentPlayer.resources;
		//money
		GUIText g=transform.FindChild("Text-InfoPrice1").GetComponent< GUIText >();
		g.text=""+SeaEmpire3Engine.shipPrices[shipSelectedId,0];
		// Each price is drawn red if unaffordable: gold against resources[0], wood against
		// resources[1], steel against resources[4].
		if(SeaEmpire3Engine.shipPrices[shipSelectedId,0]<=res[BaseOrder.resGold]){
			g.material=timesBlack;
		}else{
			g.material=timesRed;
		}
		//wood
		g=transform.FindChild("Text-InfoPrice2").GetComponent< GUIText >();
		g.text=""+SeaEmpire3Engine.shipPrices[shipSelectedId,1];
		if(SeaEmpire3Engine.shipPrices[shipSelectedId,1]<=res[BaseOrder.resForests]){
			g.material=timesBlack;
		}else{
			g.material=timesRed;
		}
		//steel
		g=transform.FindChild("Text-InfoPrice3").GetComponent< GUIText >();
		g.text=""+SeaEmpire3Engine.shipPrices[shipSelectedId,2];
		if(SeaEmpire3Engine.shipPrices[shipSelectedId,2]<=res[BaseOrder.resPlates]){
			g.material=timesBlack;
		}else{
			g.material=timesRed;
		}
		
		//if we don't have enough resources
		if(SeaEmpire3Engine.currentPlayer.resources[BaseOrder.resGold]<SeaEmpire3Engine.shipPrices[shipSelectedId,0]){
			canBuyShip=false;
		}
		if(SeaEmpire3Engine.currentPlayer.resources[BaseOrder.resForests]<SeaEmpire3Engine.shipPrices[shipSelectedId,1]){
			canBuyShip=false;
		}
		if(SeaEmpire3Engine.currentPlayer.resources[BaseOrder.resPlates]<SeaEmpire3Engine.shipPrices[shipSelectedId,2]){
			canBuyShip=false;
		}
		
		//ship name
		transform.FindChild("Text-ShipName").GetComponent< GUIText >().text=SeaEmpire3Strings.shipNames[shipSelectedId];
		//ship description
		transform.FindChild("Text-ShipDescription").GetComponent< GUIText >().text=SeaEmpire3Strings.shipDescriptions[shipSelectedId];
		
		IslandControl island=SeaEmpire3Engine.selectedObject.GetComponent<IslandControl>();
		GameObject description=transform.FindChild("Text-NeedsFortress").gameObject;
		//don't let buy warriors in non fortified cities
		if(shipSelectedId>1 && island.buildingsBuilt[BaseOrder.buildingFortress]==0){
			description.SetActive(true);
			description.GetComponent< GUIText >().text=SeaEmpire3Strings.stringsMenuShipyard[5];
			canBuyShip=false;
		}else{
			description.SetActive(false);	
		}
		//don't let buy if another ship is being built
		if(island.shipInProgress!=-1){
			canBuyShip=false;
			description.GetComponent< GUIText >().text=SeaEmpire3Strings.stringsMenuShipyard[6];
			description.SetActive(true);
		}
		
		//buy ship button or show not enough resources
		if(canBuyShip){
			//enable ship button
			transform.FindChild("Button-BuyShip").GetComponent<ButtonGeneral>().SetButtonDisabled(false);
			//set ship image to current selected
			switch(shipSelectedId){
			case 1:transform.FindChild("Texture-ShipImg").GetComponent<GUITexture>().texture=shipPinasseEnabled;break;
			case 2:transform.FindChild("Texture-ShipImg").GetComponent<GUITexture>().texture=shipDiplomatEnabled;break;
			case 3:transform.FindChild("Texture-ShipImg").GetComponent<GUITexture>().texture=shipWarriorEnabled;break;
			// The default case also resets an unknown id to 0.
			default:shipSelectedId=0;transform.FindChild("Texture-ShipImg").GetComponent<GUITexture>().texture=shipCogEnabled;break;
			}
		}else{
			//disable ship buying button
			transform.FindChild("Button-BuyShip").GetComponent<ButtonGeneral>().SetButtonDisabled(true);
			//set ship image to current selected
			switch(shipSelectedId){
			case 1:transform.FindChild("Texture-ShipImg").GetComponent<GUITexture>().texture=shipPinasseDisabled;break;
			case 2:transform.FindChild("Texture-ShipImg").GetComponent<GUITexture>().texture=shipDiplomatDisabled;break;
			case 3:transform.FindChild("Texture-ShipImg").GetComponent<GUITexture>().texture=shipWarriorDisabled;break;
			default:shipSelectedId=0;transform.FindChild("Texture-ShipImg").GetComponent<GUITexture>().texture=shipCogDisabled;break;
			}
		}
	}
	
	//change selected ship
	public void SelectShipNext(){
		// Wraps from maxShipId back to 0.
		if(shipSelectedId<maxShipId){
			shipSelectedId++;
		}else{
			shipSelectedId=0;
		}
		InitAfterShow();
	}
	
	//change selected ship
	public void SelectShipPrev(){
		// Wraps from 0 to maxShipId.
		if(shipSelectedId>0){
			shipSelectedId--;
		}else{
			shipSelectedId=maxShipId;
		}
		InitAfterShow();
	}
	
	public int GetSelectedShipId(){
		return shipSelectedId;
	}
}
