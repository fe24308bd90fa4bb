/*
 * Runs the in-game pause and quit overlays. It slows the game to a near-stop with Time.timeScale,
 * toggles the pause, quit and RCCCanvas canvases, and loads scenes or opens store pages. Most
 * button handlers first play the click sound when the PlayerPrefs key SoundOnOff is 0. Handlers
 * that resume or leave play set timeScale back to 1 before doing so.
 */
using UnityEngine;

public class PauseSetting : MonoBehaviour {
	public Canvas RCCCanvas;
	public Canvas pauseCanvas;
	public Canvas QuitCanvas;
	public AudioSource button;
	
	void Start () {
		// Time.timeScale carries over when a scene loads, so without this reset a scene entered
		// after a pause would start frozen. A missing SoundOnOff key reads as 0, which unmutes
		// audio.
		Time.timeScale = 1;
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			AudioListener.pause = false;
		} else if (PlayerPrefs.GetInt ("SoundOnOff") == 1) {
			AudioListener.pause=true;
		}
		GoogleMobileAdsDemoScript.instance.RequestSmallBanner ();
	}
	void Update(){
		if (Input.GetKey("escape"))
		{
			// While escape is held this runs every frame. The scale is kept just above zero rather
			// than exactly 0. Play speeds up again only through NoBtn or a handler that loads a
			// scene.
			Time.timeScale=0.0000001f;
			QuitCanvas.enabled=true;
		}
	}
	public void pause (){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			
			button.Play ();
		}

		Time.timeScale = 0.0000001f;
		pauseCanvas.enabled = true;
		// Pausing does not hide RCCCanvas. Resume re-enables it anyway, so it still shows after a
		// resume even if something else disabled it.
		GoogleMobileAdsDemoScript.instance.pause();

	}
	public void Restart (){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			
			button.Play ();
		}
		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);
		
	}
	public void Resume (){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			
			button.Play ();
		}
		Time.timeScale = 1;
		RCCCanvas.enabled = true;
		pauseCanvas.enabled = false;
	}
	public void MainMenu (){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			
			button.Play ();
		}
		Time.timeScale = 1;
		// DestroyBackground is set to 1 before the Loading scene loads. YesBtn does the same, so
		// the quit dialog's yes and the main-menu button leave play the same way.
		PlayerPrefs.SetInt("DestroyBackground",1);
		Application.LoadLevel ("Loading");
		
	}
	public void YesBtn(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			
			button.Play ();
		}
		Time.timeScale = 1;
		PlayerPrefs.SetInt("DestroyBackground",1);
		Application.LoadLevel("Loading");
	}
	public void NoBtn(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			
			button.Play ();
		}
		Time.timeScale = 1;
		QuitCanvas.enabled=false;
		RCCCanvas.enabled=true;
	}
	public void NextLevel(){
		Application.LoadLevel("PlayScreen");
	}
	public void Rate(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			
			button.Play ();
		}
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.flight.pilot");
	}
	public void SUV()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			
			button.Play ();
		}
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.offroad.suv");
	}
	public void Bus()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			
			button.Play ();
		}
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.elevated.bus");
	}
	public void QuadBradenix()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			
			button.Play ();
		}
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.atv.rider");
	}
	public void JeepNorrinex()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			
			button.Play ();
		}
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.extreme.suv");
	}
}
