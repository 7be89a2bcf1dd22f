/*
 * Handles the vehicle selection menu. The arrows cycle UserData.currentVehicle and redraw the
 * choice through VehicleSelectionData. Play opens the episode menu for an unlocked vehicle and
 * otherwise falls through to buying. A purchase goes through a confirmation dialog before
 * confirmed spends the coins, unlocks the vehicle and saves. Screen and button events are reported
 * to Google Analytics.
 */
using UnityEngine;
using UnityEngine.UI;

public class VehicleSelectionListener : MonoBehaviour
{
		VehicleSelectionData vehicleData;

		// Use this for initialization
		void Start ()
		{
				vehicleData = this.GetComponent<VehicleSelectionData> ();
		}

		void OnEnable ()
		{
				// The screen hit is sent on each enable, so every return to this menu is counted.
				GoogleAnalytics.Client.SendScreenHit ("VEHICLE MENU");
		}

		// Update is called once per frame
		void Update ()
		{
		}

		public void Play ()
		{
				if (UserData.unlockedVehicles [UserData.currentVehicle]) {
						UserData.currentVehicle = UserData.currentVehicle;
						SoundManager.Instance.PlayButtonPressSound ();
						AllMenus.Instance.episodemenu.SetActive (true);
						this.gameObject.SetActive (false);
						GoogleAnalytics.Client.SendEventHit ("Menu", "VehicleMenu", "Selected" + UserData.currentVehicle);
				} else {
						BuyVehicle ();
				}
		}

		public void Back ()
		{
				SoundManager.Instance.PlayButtonPressSound ();
				GoogleAnalytics.Client.SendEventHit ("Menu", "VehicleMenu", "Back");
		}
		// Arrow Left CLicked
		public void Left ()
		{
				SoundManager.Instance.PlayButtonPressSound ();
				UserData.currentVehicle--;
				// Left wraps below 0 to index 4, while Right wraps at GameConstants.totalVehicles
				// back to 0.
				if (UserData.currentVehicle < 0) {
						UserData.currentVehicle = 4;
				}
				vehicleData.ShowVehicle (UserData.currentVehicle);
		}
		//Arrow Right Clicked
		public void Right ()
		{
				SoundManager.Instance.PlayButtonPressSound ();
				UserData.currentVehicle++;
				if (UserData.currentVehicle == GameConstants.totalVehicles) {
						UserData.currentVehicle = 0;
				}
				vehicleData.ShowVehicle (UserData.currentVehicle);
		}

		public void BuyVehicle ()
		{
				SoundManager.Instance.PlayButtonPressSound ();
				// With enough coins, this object is passed as the dialog's caller; otherwise an
				// out-of-coins popup appears. The analytics event is sent in both cases.
				if (UserData.totalCoins >= GameConstants.vehiclesPrices [UserData.currentVehicle]) {
						AllMenus.Instance.ConfirmationMessage.GetComponent<ConfirmMessage> ().caller = gameObject;
						AllMenus.Instance.ConfirmationMessage.GetComponent<ConfirmMessage> ().message = GameConstants.VehicleUnlockMessage;
						AllMenus.Instance.ConfirmationMessage.SetActive (true);

				} else {
						AllMenus.Instance.PopupMsg.GetComponent<PopupMessage> ().message = GameConstants.OutOfCoinMessage;
						AllMenus.Instance.PopupMsg.SetActive (true);

				}
				GoogleAnalytics.Client.SendEventHit ("Menu", "VehicleMenu", "BuyVechicle" + UserData.currentVehicle);
		}

		public void confirmed ()
		{
				// Coins are deducted and the vehicle is unlocked before SetData redraws and
				// SaveData persists, so the saved state includes the purchase.
				UserData.totalCoins -= GameConstants.vehiclesPrices [UserData.currentVehicle];
				UserData.unlockedVehicles [UserData.currentVehicle] = true;
				vehicleData.SetData ();
				UserData.Instance.SaveData ();
				GoogleAnalytics.Client.SendEventHit ("Menu", "VehicleMenu", "UnlockVechicle" + UserData.currentVehicle);
		}
}
