/*
 * Drives a three-vehicle carousel in a selection menu: left steps Jeep to SUV to Prado and Right
 * steps back, enabling one model and setting which arrow is usable at each end. Ownership flags
 * "SUV" and "Prado" in PlayerPrefs decide whether the purchase button with a price or the select
 * button shows, and BusSelect saves the visible vehicle as the "player" index that the level setup
 * reads.
 */
using UnityEngine;
using UnityEngine.UI;


public class TruckSelection : MonoBehaviour 

{
	public GameObject Jeep, SUV, Prado;
	public AudioSource button;
	public Button  leftbtn, rightbtn;
	public GameObject SelectBtn,PurchasedBtn;
	public Text CurrentCoins;
	public Text TruckPrice;

	/// <summary>
	/// Assumes the Jeep is shown first and needs no purchase, so right is disabled and select is
	/// shown.
	/// </summary>
	void Start () 
	{
		rightbtn.interactable=false;
		leftbtn.interactable=true;
		Jeep.SetActive (true);
		SelectBtn.SetActive (true);
		PurchasedBtn.SetActive (false);
	}
	void Update()
	{
		// Coins are re-read every frame, so a balance changed by a purchase or reward appears
		// without further calls.
		CurrentCoins.text = PlayerPrefs.GetInt ("Coin").ToString ();
	}

	/// <summary>
	/// The checks run in order and each overwrites the last, so if several models were active Prado
	/// would be saved; with none active "player" is left unchanged.
	/// </summary>
	public void BusSelect()
	{
		if (Jeep.activeInHierarchy) {

			PlayerPrefs.SetInt ("player", 0);
		}
		if (SUV.activeInHierarchy) {

			PlayerPrefs.SetInt ("player",1);
		}
		if (Prado.activeInHierarchy) {
			
			PlayerPrefs.SetInt ("player",2);
		}
	}


	public void left () {

		// The click sound plays only when SoundOnOff is 0.
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play();
		}
	

		if (Jeep.activeInHierarchy) {
			leftbtn.interactable=true;
			rightbtn.interactable=true;

			// A saved 0 or a missing key means not owned; a value other than 0 or 1 leaves both
			// buttons as they were.
			if (PlayerPrefs.GetInt ("SUV") == 0) {
				TruckPrice.text= "100,000";
				PurchasedBtn.SetActive (true);
				SelectBtn.SetActive (false);
			
			} else if (PlayerPrefs.GetInt ("SUV") == 1) {
				
				PurchasedBtn.SetActive (false);
				SelectBtn.SetActive (true);

			}

			Jeep.SetActive (false);
			SUV.SetActive (true);
			Prado.SetActive (false);

			
			

	
		} else if(SUV.activeInHierarchy){
			// Prado is the last model, so left is disabled there.
			leftbtn.interactable=false;
			rightbtn.interactable=true;

			if (PlayerPrefs.GetInt ("Prado") == 0) {
				TruckPrice.text = "200,000";
				PurchasedBtn.SetActive (true);
				SelectBtn.SetActive (false);

			}else if (PlayerPrefs.GetInt ("Prado") == 1) {

				PurchasedBtn.SetActive (false);
				SelectBtn.SetActive (true);

			}
			Jeep.SetActive (false);
			SUV.SetActive (false);
			Prado.SetActive (true);
		}
	}

	public void Right () {

		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play();
		}
		if (SUV.activeInHierarchy) {
		

			// Going back to the Jeep always shows select, with no ownership check.
			rightbtn.interactable=false;
			leftbtn.interactable=true;

			PurchasedBtn.SetActive (false);
			SelectBtn.SetActive (true);


			Jeep.SetActive (true);
			SUV.SetActive (false);
			Prado.SetActive (false);

		} else if(Prado.activeInHierarchy){
			rightbtn.interactable=true;
			leftbtn.interactable=true;

			if (PlayerPrefs.GetInt ("SUV") == 0) {
				TruckPrice.text = "100,000";
				PurchasedBtn.SetActive (true);
				SelectBtn.SetActive (false);

			}else if (PlayerPrefs.GetInt ("SUV") == 1) {
				
				PurchasedBtn.SetActive (false);
				SelectBtn.SetActive (true);

			}

			Jeep.SetActive (false);
			SUV.SetActive (true);
			Prado.SetActive (false);
		}
	}

}
