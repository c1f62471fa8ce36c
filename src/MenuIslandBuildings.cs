/*
 * The island buildings dialog. buildingSelectedId, set through SetBuildingId by the building
 * buttons, drives a full redraw in InitAfterShow. The redraw reads the selected island's built
 * counts and construction slot to choose each building image's look, whether Build or Destroy is
 * shown, and which error text appears. Prices are then coloured against the current player's
 * resources, and the accept button reads the choice back with GetSelectedBuildingId.
 */
using UnityEngine;

public class MenuIslandBuildings : MenuGeneral
{
	int buildingSelectedId;
	public Material timesBlack;
	public Material timesRed;
	
	public override void InitAfterShow()
	{
		transform.FindChild("Text-Headline").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuBuildings[0];
		transform.FindChild("Text-InfoPrice7").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuBuildings[2];

		// Ids outside 0 to 5 reset to 0; for example, a button left at its -1 default selects
		// building 0.
		if(buildingSelectedId < 0 || buildingSelectedId > 5)
		{
			buildingSelectedId = 0;
		}
		
		IslandControl islandCtrl = SeaEmpire3Engine.selectedObject.GetComponent<IslandControl>();
		
		transform.FindChild("Text-BuildingName").GetComponent<GUIText>().text = SeaEmpire3Strings.buildingNames[buildingSelectedId];
		// A built building other than the village gets an extra line added to its description; the
		// village and unbuilt buildings show the plain text.
		if(buildingSelectedId != BaseOrder.buildingVillage && islandCtrl.buildingsBuilt[buildingSelectedId] > 0)
		{
			if(buildingSelectedId != BaseOrder.buildingVillage)
			{
				transform.FindChild("Text-BuildingDescription").GetComponent<GUIText>().text = SeaEmpire3Strings.buildingDescriptions[buildingSelectedId] + SeaEmpire3Strings.stringsMenuBuildings[1];
			}
		}
		else
		{
			transform.FindChild("Text-BuildingDescription").GetComponent<GUIText>().text = SeaEmpire3Strings.buildingDescriptions[buildingSelectedId];
		}
		
		transform.FindChild("Text-ErrorMessage").GetComponent<GUIText>().text = string.Empty;
		
		for(int j=0; j<SeaEmpire3Engine.buildingsCount; j++)
		{
			Transform t = transform.FindChild("Image-Building" + j);
			
			// Each building falls into one of three states: built or in progress, buildable now,
			// or blocked. Unselected built buildings get a null image, and the selected building
			// always gets the over image.
			if(islandCtrl.buildingsBuilt[j] > 0 || islandCtrl.buildingInProgress == j)
			{
				if(buildingSelectedId == j)
				{
					t.GetComponent<ImageButtonGeneral>().ChangeOverImage();
					
					transform.FindChild("Button-BuildBuilding").gameObject.SetActive(false);
					transform.FindChild("Button-DestroyBuilding").gameObject.SetActive(true);
					if(j == BaseOrder.buildingVillage)
					{
						// For the village, Destroy is shown but disabled.
						transform.FindChild("Button-DestroyBuilding").GetComponent<ButtonGeneral>().SetButtonDisabled(true);
					}
					else
					{
						transform.FindChild("Button-DestroyBuilding").GetComponent<ButtonGeneral>().SetButtonDisabled(false);
					}
				}
				else
				{
					t.GetComponent<ImageButtonGeneral>().ChangeNullImage();
				}
			}
			else if(islandCtrl.CanBeBuildingBuild(j))
			{
				if(buildingSelectedId == j)
				{
					transform.FindChild("Button-BuildBuilding").gameObject.SetActive(true);
					transform.FindChild("Button-BuildBuilding").GetComponent<ButtonGeneral>().SetButtonDisabled(false);
					transform.FindChild("Button-DestroyBuilding").gameObject.SetActive(false);
					t.GetComponent<ImageButtonGeneral>().ChangeOverImage();
				}
				else
				{
					t.GetComponent<ImageButtonGeneral>().ChangeNormalImage();
				}
			}
			else
			{
				if(buildingSelectedId == j)
				{
					transform.FindChild("Button-BuildBuilding").gameObject.SetActive(true);
					transform.FindChild("Button-BuildBuilding").GetComponent<ButtonGeneral>().SetButtonDisabled(true);
					transform.FindChild("Button-DestroyBuilding").gameObject.SetActive(false);
					// A blocked building shows one message while another construction is running
					// (buildingInProgress is not -1) and another message otherwise.
					if(islandCtrl.buildingInProgress != -1)
					{
						transform.FindChild("Text-ErrorMessage").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuBuildings[3];
					}
					else
					{
						transform.FindChild("Text-ErrorMessage").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuBuildings[4];
					}
					t.GetComponent<ImageButtonGeneral>().ChangeOverImage();
				}
				else
				{
					t.GetComponent<ImageButtonGeneral>().ChangeDisableImage();
				}
			}
		}
		
		float[] curPlResources = SeaEmpire3Engine.currentPlayer.resources;
		// Price slots 0 to 4 map to Text-InfoPrice1 to Text-InfoPrice5; index 3 is skipped, and so
		// is any missing label.
		for(int j=0; j<5; j++)
		{
			Transform tr = transform.FindChild("Text-InfoPrice" + (j+1));
			if(j != 3 && tr != null)
			{
				GUIText temp = tr.GetComponent<GUIText>();
				temp.text = string.Empty + SeaEmpire3Engine.buildingPrices[buildingSelectedId,j];
				// A price is black when affordable or when the building already exists, and red
				// otherwise; for example, a price of 300 against 250 on an unbuilt building shows
				// red.
				if(SeaEmpire3Engine.buildingPrices[buildingSelectedId,j] <= curPlResources[j] || islandCtrl.buildingsBuilt[buildingSelectedId] > 0)
				{
					temp.material = timesBlack;
				}
				else
				{
					temp.material = timesRed;
				}	
			}
		}
		
		if(SeaEmpire3Engine.buildingOperatingPrices[buildingSelectedId] > 0)
		{
			// The operating price is shown times 4, with an explicit + when positive; a negative
			// value keeps its own sign, so -2 shows -8.
			transform.FindChild("Text-InfoPrice6").GetComponent<GUIText>().text = "+" + SeaEmpire3Engine.buildingOperatingPrices[buildingSelectedId] * 4;
		}
		else
		{
			transform.FindChild("Text-InfoPrice6").GetComponent<GUIText>().text = string.Empty + SeaEmpire3Engine.buildingOperatingPrices[buildingSelectedId] * 4;
		}
	}
	
	public void SetBuildingId(int id)
	{
		buildingSelectedId = id;
		// Every selection change redraws the whole dialog at once.
		InitAfterShow();
	}
	
	public int GetSelectedBuildingId()
	{
		return buildingSelectedId;
	}
}
