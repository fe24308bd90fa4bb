/*
 * Drives the menu scene as a set of canvases that the handlers mostly show one at a time: start,
 * truck choice, level choice, shop, quit and loading, with NativePanel shown or hidden alongside.
 * The forward path runs from play to the truck canvas, then Select to the level canvas, then Game,
 * which loads the Main scene and asks for an interstitial ad. The back buttons walk the same steps
 * in reverse. Sound state lives in the PlayerPrefs key SoundOnOff (0 on, 1 muted); soud flips it,
 * and most click handlers check it before playing their sound.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class PlayScreen : MonoBehaviour {

	public Canvas StartCanvas;
	public Canvas LevelCanvas;
	public Canvas QuitCanvas;
	public Canvas LoadingCanvas;
	public Canvas TruckCanvas;
	public Canvas ShopCanvas;
	public AudioSource button;
	public GameObject soundon;
	public GameObject soundoff;
	static int winning;
	public GameObject NativePanel;

	public GameObject BounasPanel;
	static bool bounaspnl;
	static int SoundOnOff=0;
	void Start () {

		SoundOnOff=0;
		// Writing back the value just read stores the key even when it was absent, since GetInt
		// then returns 0. So a first run starts with sound on.
		PlayerPrefs.SetInt ("SoundOnOff", PlayerPrefs.GetInt ("SoundOnOff"));
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			soundon.SetActive (true);
			soundoff.SetActive (false);
			AudioListener.pause = false;
		} else if (PlayerPrefs.GetInt ("SoundOnOff") == 1) {
			soundon.SetActive (false);
			soundoff.SetActive (true);
			AudioListener.pause = true;
		}
		// When EndingScreen.levelbool is set, the menu opens straight on level choice, and the
		// other canvases keep whatever state they already had. Clearing the flag here means the
		// next load of this scene opens on the start canvas instead.
		if (EndingScreen.levelbool) {
			LevelCanvas.enabled = true;
			EndingScreen.levelbool = false;
			NativePanel.SetActive (false);
		} else {
			LevelCanvas.enabled = false;
			QuitCanvas.enabled = false;
			TruckCanvas.enabled = false;
			LoadingCanvas.enabled = false;
			StartCanvas.enabled = true;
			ShopCanvas.enabled=false;
			// This is a one-time bonus keyed by bounaspnl. The first start sets the key to 1 and
			// adds 10000 coins, so a stored Coin of 250 becomes 10250; later starts hide the
			// panel. The key is written at once rather than in OkBounasBtn, so the bonus counts as
			// given even if the panel is never dismissed.
			if (PlayerPrefs.GetInt ("bounaspnl") == 0) {

				BounasPanel.SetActive (true);
				PlayerPrefs.SetInt ("bounaspnl", 1);
				PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") + 10000);
				NativePanel.SetActive (false) ;
			} else {
				BounasPanel.SetActive (false) ;
				NativePanel.SetActive (true) ;
			}

		}

		GoogleMobileAdsDemoScript.instance.RequestSmallBanner ();


	}
	public void OkBounasBtn(){
		BounasPanel.SetActive (false );
		NativePanel.SetActive (true );
	}

	void Update(){
		// Escape hides every other canvas and raises the quit dialog from any menu state. YesBtn
		// then quits the application, and NoBtn returns to the start canvas.
		if (Input.GetKey("escape"))
		{
			LoadingCanvas.enabled = false;
			StartCanvas.enabled = false;
			LevelCanvas.enabled=false;
			TruckCanvas.enabled=false;
			ShopCanvas.enabled = false;
			QuitCanvas.enabled=true;
			NativePanel.SetActive (true) ;
		}
	}
	public void YesBtn(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			
			button.Play ();
		}
		Application.Quit ();
	}
	public void NoBtn(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			
			button.Play ();
		}
		LoadingCanvas.enabled = false;
		LevelCanvas.enabled = false;
		QuitCanvas.enabled = false;
		TruckCanvas.enabled=false;
		ShopCanvas.enabled = false;
		StartCanvas.enabled = true;
		NativePanel.SetActive (true) ;
	}
	public void play(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			
			button.Play ();
		}
		StartCanvas.enabled = false;
		TruckCanvas.enabled=true;
		NativePanel.SetActive (false) ;
	}
	public void Rate(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			
			button.Play ();
		}



		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.flight.pilot");
	}
	public void MoreGames(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			
			button.Play ();
		}
		Application.OpenURL("https://play.google.com/store/apps/developer?id=ZenlaLio" );
	}
	/// <summary>
	/// Flips SoundOnOff between 0 and 1, swapping the two icons and pausing AudioListener to match;
	/// it plays no click sound itself. Any other stored value matches neither branch and leaves
	/// everything unchanged.
	/// </summary>
	public void soud (){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			soundon.SetActive (false);
			soundoff.SetActive (true);
			AudioListener.pause = true;
			PlayerPrefs.SetInt ("SoundOnOff", 1);
		} else if (PlayerPrefs.GetInt ("SoundOnOff") == 1) {
			soundon.SetActive (true);
			soundoff.SetActive (false);
			PlayerPrefs.SetInt ("SoundOnOff", 0);
			AudioListener.pause = false;
		}
	}
	public void TruckbackBtn(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			
			button.Play ();
		}
		StartCanvas.enabled=true;
		TruckCanvas.enabled=false;
		NativePanel.SetActive (true) ;
	}
	public void LevelbackBtn(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			
			button.Play ();
		}
		LevelCanvas.enabled=false;
		TruckCanvas.enabled=true;
		NativePanel.SetActive (false) ;
	}
	public void Select(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			
			button.Play ();
		}
		LevelCanvas.enabled=true;
		TruckCanvas.enabled=false;
		NativePanel.SetActive (false) ;
	}
	public void Game(){

		Application.LoadLevel ("Main");
		LoadingCanvas.enabled=true;
		NativePanel.SetActive (true) ;
		GoogleMobileAdsDemoScript.instance.ShowInterstitial ();


	}
	public void Shop(){
		LevelCanvas.enabled = false;
		QuitCanvas.enabled = false;
		TruckCanvas.enabled=false;
		LoadingCanvas.enabled = false;
		StartCanvas.enabled = false;
		ShopCanvas.enabled=true;
		NativePanel.SetActive (false) ;

	}
	public void ShopBack(){ 
		StartCanvas.enabled=true;
		ShopCanvas.enabled = false;
		NativePanel.SetActive (true) ;

	}

	public void pradoLandelio(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			
			button.Play ();
		}

		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.offroad.suv");
	}
	public void ChinaBusLandelio(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			
			button.Play ();
		}

		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.elevated.bus");
	}
	public void BusTrafficjunaid(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {

			button.Play ();
		}

		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.bus.racing");
	}
	public void PradoNorrinex(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			
			button.Play ();
		}

		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.extreme.suv");
	}
	public void TruckNorrinex(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			
			button.Play ();
		}

		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.mountain.truck&hl=en");
	}
}
