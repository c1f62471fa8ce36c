/*
 * Lets the player trade one resource against gold, either selling it or buying it, with the
 * quantity picked on a SliderMarketplace child. InitAfterShow redraws prices and switches, works
 * out the largest tradable quantity and reinitialises the slider. The slider calls back
 * UpdateResourceCount whenever its value moves, which refreshes the cached count, the summary text
 * and the plus, minus and accept buttons. SetResourceId, SetSell and AcceptBusiness change state
 * and then rerun InitAfterShow so everything is rebuilt from current holdings.
 */
using UnityEngine;

public class MenuMarketplace:MenuGeneral{
	/// <summary>
	/// Last value read from the slider; AcceptBusiness trades exactly this amount.
	/// </summary>
	private int resCount;
	/// <summary>
	/// Upper bound handed to the slider, recomputed on every InitAfterShow from the player's
	/// current holdings.
	/// </summary>
	private int maxRes;
	
	//if true, sell resource, else buy
	private bool sellResource=true;
	//selected resource by user
	private int resourceSelectedId=1;
	
	public override void InitAfterShow(){
		//show window's headline
		transform.FindChild("Text-Headline").GetComponent<GUIText>().text=SeaEmpire3Strings.stringsMenuMarketplace[0];
		
		//price
		transform.FindChild("Text-Price").GetComponent<GUIText>().text=SeaEmpire3Strings.stringsMenuMarketplace[9];
		//and price for each resource
		if(sellResource){
			//show selling
			transform.FindChild("Text-WhatToSell").GetComponent<GUIText>().text=SeaEmpire3Strings.stringsMenuMarketplace[1];
			// Index 0 is skipped; price labels and switches are numbered from 1 up to
			// resourcesCount-1.
			for(int i=1;i<SeaEmpire3Engine.resourcesCount;i++){
				transform.FindChild("Text-ResourcePrice"+i).GetComponent<GUIText>().text=""+SeaEmpire3Engine.resourceSellPrices[i];		
			}	
		}else{
			//show buying
			transform.FindChild("Text-WhatToSell").GetComponent<GUIText>().text=SeaEmpire3Strings.stringsMenuMarketplace[2];
			for(int i=1;i<SeaEmpire3Engine.resourcesCount;i++){
				transform.FindChild("Text-ResourcePrice"+i).GetComponent<GUIText>().text=""+SeaEmpire3Engine.resourceBuyPrices[i];		
			}	
		}
		
		//set switches to right state
		for(int i=1;i<SeaEmpire3Engine.resourcesCount;i++){
			if(i==resourceSelectedId){
				transform.FindChild("Switch-Resources"+i).GetComponent<ButtonGeneral>().SetChecked(true);
			}else{
				transform.FindChild("Switch-Resources"+i).GetComponent<ButtonGeneral>().SetChecked(false);
			}
		}
		//set switch sell/buy
		if(sellResource){
			transform.FindChild("Switch-BuyResources").GetComponent<ButtonGeneral>().SetChecked(false);
			transform.FindChild("Switch-SellResources").GetComponent<ButtonGeneral>().SetChecked(true);
		}else{
			transform.FindChild("Switch-BuyResources").GetComponent<ButtonGeneral>().SetChecked(true);
			transform.FindChild("Switch-SellResources").GetComponent<ButtonGeneral>().SetChecked(false);
		}
		
		//set max resources to sell/buy
		if(sellResource){
			// Selling caps the quantity at the stock owned, truncated, so 12.7 owned gives 12.
			maxRes=(int)SeaEmpire3Engine.currentPlayer.resources[resourceSelectedId];
		}else{
			// Buying caps it at what the gold affords, truncated; 100 gold at a price of 30 gives
			// 3.
			maxRes=(int)(SeaEmpire3Engine.currentPlayer.resources[BaseOrder.resGold]/SeaEmpire3Engine.resourceBuyPrices[resourceSelectedId]);
		}
		
		//set slider
		transform.FindChild("Button-Slider").GetComponent<SliderMarketplace>().InitDimensions(maxRes);
		
		//resource count updated
		UpdateResourceCount();		
	}
	
	//change the resource to sell or buy
	public void SetResourceId(int id){
		// Only ids 1 to 4 are accepted, the same range UpdateResourceCount names; any other id
		// leaves selection and display unchanged.
		if(id>0 && id<5){
			resourceSelectedId=id;
			InitAfterShow();
		}
	}
	
	//to buy or sell
	public void SetSell(bool b){
		sellResource=b;
		
		// A full redraw is needed because prices, the ceiling and the slider range all depend on
		// the mode.
		InitAfterShow();
	}
	
	//called everytime a slider changes its value
	public void UpdateResourceCount(){
		//get quantity of resources
		resCount=transform.FindChild("Button-Slider").GetComponent<SliderMarketplace>().GetValue();
		
		//sell text
		string text=string.Empty;
		if(sellResource){
			text=SeaEmpire3Strings.stringsMenuMarketplace[3]+resCount;
		}else{
			text=SeaEmpire3Strings.stringsMenuMarketplace[6]+resCount;
		}
		// Appends the resource name; an id outside 1 to 4 adds none.
		switch(resourceSelectedId){
		case 1:text+=SeaEmpire3Strings.stringsMenuMarketplace[10];break;
		case 2:text+=SeaEmpire3Strings.stringsMenuMarketplace[11];break;
		case 3:text+=SeaEmpire3Strings.stringsMenuMarketplace[12];break;
		case 4:text+=SeaEmpire3Strings.stringsMenuMarketplace[13];break;
		}
		if(sellResource){
			// Total gold is count times unit price, so 3 units at 30 shows 90.
			text+=SeaEmpire3Strings.stringsMenuMarketplace[4]+resCount*SeaEmpire3Engine.resourceSellPrices[resourceSelectedId]+SeaEmpire3Strings.stringsMenuMarketplace[5];		
		}else{
			text+=SeaEmpire3Strings.stringsMenuMarketplace[7]+resCount*SeaEmpire3Engine.resourceBuyPrices[resourceSelectedId]+SeaEmpire3Strings.stringsMenuMarketplace[8];
		}
		transform.FindChild("Text-SellDescription").GetComponent<GUIText>().text=text;
	
		//disable buttons if the player does not have enough resources
		if(resCount!=0){
			transform.FindChild("Button-AcceptSell").GetComponent<ButtonGeneral>().SetButtonDisabled(false);
			transform.FindChild("Button-Minus").GetComponent<ButtonGeneral>().SetButtonDisabled(false);
		}else{
			// A count of 0 leaves nothing to trade or remove.
			transform.FindChild("Button-AcceptSell").GetComponent<ButtonGeneral>().SetButtonDisabled(true);
			transform.FindChild("Button-Minus").GetComponent<ButtonGeneral>().SetButtonDisabled(true);
		}
		// Plus stays usable only below the ceiling; with maxRes 0 all three buttons end up
		// disabled.
		if(resCount<maxRes){
			transform.FindChild("Button-Plus").GetComponent<ButtonGeneral>().SetButtonDisabled(false);
		}else{
			transform.FindChild("Button-Plus").GetComponent<ButtonGeneral>().SetButtonDisabled(true);
		}
	}
	
	//called when the player accepts the buy-sell
	public void AcceptBusiness(){
		SeaEmpire3Engine.Audio.PlaySoundMoney();
		// resCount was limited by the slider to maxRes, which came from the balances when the menu
		// was last drawn.
		if(sellResource){
			SeaEmpire3Engine.currentPlayer.resources[BaseOrder.resGold]+=resCount*SeaEmpire3Engine.resourceSellPrices[resourceSelectedId];
			SeaEmpire3Engine.currentPlayer.resources[resourceSelectedId]-=resCount;
		}else{
			SeaEmpire3Engine.currentPlayer.resources[BaseOrder.resGold]-=resCount*SeaEmpire3Engine.resourceBuyPrices[resourceSelectedId];
			SeaEmpire3Engine.currentPlayer.resources[resourceSelectedId]+=resCount;
		}
		// reset slider value
		transform.FindChild("Button-Slider").GetComponent<SliderMarketplace>().SetValue(0);
		// update menu
		SeaEmpire3Engine.statusBar.UpdateResourcesCount();
		// Must follow the transfer so maxRes and the slider are rebuilt from the new balances.
		InitAfterShow();
	}

	// add one resource to buy/sell
	public void AddOneResource(){
		// set slider val
		transform.FindChild("Button-Slider").GetComponent<SliderMarketplace>().SetValue(resCount+1);
		// SetValue clamps to the slider range, so plus at the ceiling leaves the count unchanged.
		UpdateResourceCount();
	}
	
	// remove one resource to buy/sell
	public void RemoveOneResource(){
		// set slider val
		transform.FindChild("Button-Slider").GetComponent<SliderMarketplace>().SetValue(resCount-1);
		// At 0, SetValue clamps -1 back to 0.
		UpdateResourceCount();
	}
}
