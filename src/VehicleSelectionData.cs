/*
 * Shows the coin count and the currently selected vehicle model, with a lock and price when that
 * vehicle is not yet unlocked.
 */
using UnityEngine;

public class VehicleSelectionData : MonoBehaviour
{
	public GameObject[] vehicles = new GameObject [GameConstants.totalVehicles];
	public GameObject LockVehicle;
	
	public UILabel coinsLbl;
	
	public UILabel priceLbl;
	
	public GameObject NotEnoughtCoinMsg;
	
	public UI2DSprite TapdaqAd;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	void OnEnable() 
	{
		SetData();
	}
	
	public void SetData() 
	{
		coinsLbl.text = UserData.totalCoins.ToString();
		
		ShowVehicle(UserData.currentVehicle);
	}
	
	public void ShowVehicle(int vehicleNo)
	{
		// Every model is hidden before the chosen one is shown; vehicleNo must be a valid index
		// into vehicles, and priceLbl keeps its old text when the vehicle is unlocked.
		foreach(GameObject vehicle in vehicles)
		{
			vehicle.SetActive(false);
		}
		
		vehicles[vehicleNo].SetActive(true);
		
		if(!UserData.unlockedVehicles[vehicleNo])
		{
			priceLbl.text = "$" + GameConstants.vehiclesPrices[vehicleNo].ToString();
			
			LockVehicle.SetActive(true);
		}
		else 
		{
			LockVehicle.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
