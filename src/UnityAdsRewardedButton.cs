/*
 * Adds to and spends the saved "Coin" total. AdVidShow plays a rewarded ad when the zone is ready,
 * and HandleShowResult adds 10000 coins on a finished view or shows a skip or failure message;
 * code that sets the static here flag gets the same 10000 through Buses on the next Update.
 * Purchased spends 100000 or 200000 coins to set the "SUV" or "Prado" ownership flag that the
 * vehicle menu reads. HideNow hides each message one second after it appears.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class UnityAdsRewardedButton : MonoBehaviour
{
	/// <summary>
	/// Placement id passed to both Advertisement.IsReady and Advertisement.Show.
	/// </summary>
	public string zoneId = "rewardedVideo";
	public GameObject PurchaseBtn;
	public Text UnityVideoMsg;
	public GameObject SelectBtn;
	public GameObject SUV,Prado;
	/// <summary>
	/// Static, so all instances share one flag; the first Update that sees it true pays out and
	/// clears it, giving one reward per set.
	/// </summary>
	public static bool here;

	void Start () {
	}

	void Buses()
	{

		UnityVideoMsg.enabled=true;
		UnityVideoMsg.text = "Video completed. BUS UnLocked";

		Invoke("HideNow",1f);
		// Reads and rewrites the saved total, e.g. 5000 becomes 15000.
		PlayerPrefs.SetInt("Coin" , PlayerPrefs.GetInt("Coin") + (10000));
	}

	private  void HandleShowResult (ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:

			Debug.Log ("Video completed. User rewarded ");
			UnityVideoMsg.enabled=true;
			UnityVideoMsg.text = "You are Rewarded with 10000 Coins";



			Invoke("HideNow",1f);
			PlayerPrefs.SetInt("Coin" , PlayerPrefs.GetInt("Coin") + (10000));
			break;
		case ShowResult.Skipped:

			Debug.LogWarning ("Video was skipped.");
			UnityVideoMsg.enabled=true;
			UnityVideoMsg.text = "Video was skipped.";

			Invoke("HideNow",1f);
			break;
		case ShowResult.Failed:

			Debug.LogError ("Video failed to show.");
			UnityVideoMsg.enabled=true;
			UnityVideoMsg.text = "Video failed to show.";

			Invoke("HideNow",1f);
			break;
		}
	}
	void Update () {
		if(here)
		{
			Buses ();
			here = false;
		}
	}
	public void AdVidShow() {
		ShowOptions options = new ShowOptions();
		options.resultCallback = HandleShowResult;
		// If the ad is not ready nothing is shown and no result message appears.
		if (Advertisement.IsReady(zoneId)) {
			Advertisement.Show(zoneId, options);

		}
		// Scheduled on every press, whether or not an ad was shown.
		Invoke("HideNow",1f);
	}
	public void Adback()
	{
		PurchaseBtn.SetActive(false);
		UnityVideoMsg.enabled = false;
	}
	public void HideNow()
	{
		UnityVideoMsg.enabled=false;
	}

	public void Purchased()
	{
		// The SUV is checked first; the Prado branch runs only when that condition fails, and a
		// model already owned or not on screen does nothing.
		if (PlayerPrefs.GetInt ("SUV") == 0 && SUV.activeInHierarchy) {
			
			if (PlayerPrefs.GetInt("Coin") >= 100000) {

				PlayerPrefs.SetInt ("SUV" ,1 );
				PurchaseBtn.SetActive (false);
				SelectBtn.SetActive (true);
				PlayerPrefs.SetInt ("BusColour" ,1);

				// The balance only has to equal the price, so 100000 coins leaves exactly 0;
				// BusColour is set to 1 for the SUV and 2 for the Prado.
				PlayerPrefs.SetInt("Coin" , PlayerPrefs.GetInt("Coin") - (100000));


			} else {

				UnityVideoMsg.enabled=true;
				UnityVideoMsg.text = "1,00,000 Coins Required";
				Invoke("HideNow",1f);
			}
		}

		else if (PlayerPrefs.GetInt ("Prado") == 0 && Prado.activeInHierarchy) {

			if (PlayerPrefs.GetInt("Coin") >= 200000) {
				
				PlayerPrefs.SetInt ("Prado" ,1 );
				PurchaseBtn.SetActive (false);
				SelectBtn.SetActive (true);
				PlayerPrefs.SetInt ("BusColour" ,2);

				PlayerPrefs.SetInt("Coin" , PlayerPrefs.GetInt("Coin") - (200000));


			} else {

				UnityVideoMsg.enabled=true;
				UnityVideoMsg.text = "2,00,000 Coins Required";
				Invoke("HideNow",1f);
			}

		
		
		}
	} 
}
