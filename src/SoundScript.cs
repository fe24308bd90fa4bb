/*
 * Sets up a driving level at scene start from two saved integers: "player" picks which of three
 * vehicles to enable, and "LevelNumber" places the aeroplane, road and environment pieces and
 * enables one entry of Level. Intro levels enable CameraSecond, freeze the player's Rigidbody and
 * schedule EndIntro, which unfreezes it and then shows SliderImage; other levels show SliderImage
 * at once. SliderImageOn and SliderImageOff form a timed pair that hides the image 2.6 seconds
 * after it appears. Each frame, Update mirrors the player's height into a text label and a slider
 * and, in levels 5 and 13, toggles the brake button.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundScript : MonoBehaviour
{
	/// <summary>
	/// Aeroplane and Road are placed in every level branch; Evr1 and Env2 only in some, and levels
	/// 10 and 18 touch neither.
	/// </summary>
	public GameObject Aeroplane,Road,Evr1,Env2;
	/// <summary>
	/// Camera object enabled for the timed intro in levels that schedule EndIntro; EndIntro
	/// disables it again.
	/// </summary>
	public GameObject CameraSecond;
	/// <summary>
	/// Its Rigidbody is frozen during intros and its height is read every frame, so it must be
	/// assigned and carry a Rigidbody.
	/// </summary>
	public GameObject Player;
	/// <summary>
	/// Only toggled in levels 5 and 13; in other levels it keeps whatever active state the scene
	/// gave it.
	/// </summary>
	public GameObject brakBtn;
	/// <summary>
	/// Shown by SliderImageOn and hidden 2.6 seconds later by SliderImageOff.
	/// </summary>
	public GameObject SliderImage;
	/// <summary>
	/// Indexed directly by level, with levels 13 to 20 reusing entries 5 to 12, so it needs at
	/// least 13 elements; entry 0 is never enabled here.
	/// </summary>
	public GameObject[] Level;
	/// <summary>
	/// Receives the player's height as a truncated whole number in text form.
	/// </summary>
	public Text Height;
	/// <summary>
	/// Receives the same truncated height as Height, as a number rather than text.
	/// </summary>
	public Slider val;
	/// <summary>
	/// Jeep, Suv and Prado: Awake enables exactly one of them when "player" is 0, 1 or 2 and leaves
	/// the others as the scene set them.
	/// </summary>
	public GameObject Jeep;
	public GameObject Suv;
	public GameObject Prado;
	/// <summary>
	/// Used only in levels 9 and 17, together with skyboxCity.
	/// </summary>
	public GameObject water;
	public Material skyboxCity;
	void Awake()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so with no saved "player" the Jeep is
		// enabled; values other than 0, 1 or 2 enable no vehicle.
		if (PlayerPrefs.GetInt ("player") == 0) {

			Jeep.SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("player") == 1) {

			Suv.SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("player") == 2) {

			Prado.SetActive (true);
		
		}
		// LevelNumber picks one of the branches below; values outside 1 to 20, including a missing
		// key read as 0, match no branch and leave the scene as built.
		print ("level " + PlayerPrefs.GetInt ("LevelNumber"));
		// Level 1 has no intro camera: props are placed, Level[1] enabled and the slider image
		// shown right away.
		if (PlayerPrefs.GetInt ("LevelNumber") == 1) {

			// This aeroplane and road placement is used in every level except 5 and 13, which lift
			// the aeroplane to height 200 and turn it 180 degrees.
			Aeroplane.transform.position = new Vector3 (107, 2, -2200);
			Aeroplane.transform.rotation = Quaternion.Euler (0, 0, 0);

			Road.transform.position = new Vector3 (1500, 0, -6000);
			Road.transform.rotation = Quaternion.Euler (-90, 0, 0);


			Evr1.SetActive (true);
			Evr1.transform.position = new Vector3 (-565, 14, -832);

		
			Level [1].SetActive (true);
			SliderImageOn ();
		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 2) {

		
			Aeroplane.transform.position = new Vector3 (107, 2, -2200);
			Aeroplane.transform.rotation = Quaternion.Euler (0, 0, 0);

			Road.transform.position = new Vector3 (1500, 0, -6000);
			Road.transform.rotation = Quaternion.Euler (-90, 0, 0);


			Evr1.SetActive (true);
			Evr1.transform.position = new Vector3 (1400, 14, -832);

		
			// Intro camera levels show CameraSecond, freeze the player, then call EndIntro after 1.5
			// seconds to hand control back.
			CameraSecond.SetActive (true);
			// Intro camera pose for level 2; levels 12 and 20 reuse this exact pose.
			CameraSecond.transform.position = new Vector3 (519, -4.5f, -414);
			CameraSecond.transform.rotation = Quaternion.Euler (0, -133, 0);


			// FreezeAll stops both movement and rotation of the player until EndIntro sets the
			// constraints back to None.
			Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
			
			// Invoke looks up EndIntro by name, so renaming EndIntro silently breaks the intro hand-off.
			Invoke ("EndIntro", 1.5f);
		
			// For levels 1 to 12 the Level entry index equals the level number.
			Level [2].SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 3) {

			Aeroplane.transform.position = new Vector3 (107, 2, -2200);
			Aeroplane.transform.rotation = Quaternion.Euler (0, 0, 0);

			Road.transform.position = new Vector3 (1500, 0, -6000);
			Road.transform.rotation = Quaternion.Euler (-90, 0, 0);


			Evr1.SetActive (true);
			Evr1.transform.position = new Vector3 (1400, 14, -832);

		
			CameraSecond.SetActive (true);
			CameraSecond.transform.position = new Vector3 (196, 15, -1650);
			CameraSecond.transform.rotation = Quaternion.identity;


			Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

			Invoke ("EndIntro", 1.5f);

			Level [3].SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 4) {

			Aeroplane.transform.position = new Vector3 (107, 2, -2200);
			Aeroplane.transform.rotation = Quaternion.Euler (0, 0, 0);

			Road.transform.position = new Vector3 (1500, 0, -6000);
			Road.transform.rotation = Quaternion.Euler (-90, 0, 0);


			Evr1.SetActive (true);
			Evr1.transform.position = new Vector3 (675, 14, 1926);

		
			CameraSecond.SetActive (true);
			CameraSecond.transform.position = new Vector3 (977, 53, 2569);
			CameraSecond.transform.rotation = Quaternion.Euler (-3, -175, 0);


			Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

			Invoke ("EndIntro", 1.5f);

			Level [4].SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 5) {

			// Levels 5 and 13 start the aeroplane raised and reversed, and Update shows the brake
			// button there only while the player is below height 10.
			Aeroplane.transform.position = new Vector3 (0, 200, 800);
			Aeroplane.transform.rotation = Quaternion.Euler (0, 180, 0);

			Road.transform.position = new Vector3 (1500, 0, -6000);
			Road.transform.rotation = Quaternion.Euler (-90, 0, 0);


			Evr1.SetActive (true);
			Evr1.transform.position = new Vector3 (-565, 14, -832);

		
			Level [5].SetActive (true);
			SliderImageOn ();
		}

		else if (PlayerPrefs.GetInt ("LevelNumber") == 6) {

			Aeroplane.transform.position = new Vector3 (107, 2, -2200);
			Aeroplane.transform.rotation = Quaternion.Euler (0, 0, 0);

			Road.transform.position = new Vector3 (1500, 0, -6000);
			Road.transform.rotation = Quaternion.Euler (-90, 0, 0);


			Evr1.SetActive (true);
			Evr1.transform.position = new Vector3 (-565, 14, -832);

		
			CameraSecond.SetActive (true);
			CameraSecond.transform.position = new Vector3 (1015, 50, 98);
			CameraSecond.transform.rotation = Quaternion.Euler (0, -65, 0);


			Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

			Invoke ("EndIntro", 1.5f);

			Level [6].SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 7) {

			Aeroplane.transform.position = new Vector3 (107, 2, -2200);
			Aeroplane.transform.rotation = Quaternion.Euler (0, 0, 0);

			Road.transform.position = new Vector3 (1500, 0, -6000);
			Road.transform.rotation = Quaternion.Euler (-90, 0, 0);
		
			// Levels 7, 9, 11 and their repeats 15, 17 and 19 use Env2 instead of Evr1; 7 and 15
			// share this position.
			Env2.SetActive (true);
			Env2.transform.position = new Vector3 (861, -17, 0);

		
			CameraSecond.SetActive (true);
			CameraSecond.transform.position = new Vector3 (1348, 50, -1127);
			CameraSecond.transform.rotation = Quaternion.Euler (0, -65, 0);


			Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

			Invoke ("EndIntro", 1.5f);

			Level [7].SetActive (true);

		}

		else if (PlayerPrefs.GetInt ("LevelNumber") == 8) {

			Aeroplane.transform.position = new Vector3 (107, 2, -2200);
			Aeroplane.transform.rotation = Quaternion.Euler (0, 0, 0);

			Road.transform.position = new Vector3 (1500, 0, -6000);
			Road.transform.rotation = Quaternion.Euler (-90, 0, 0);


			Evr1.SetActive (true);
			Evr1.transform.position = new Vector3 (-565, 14, -832);

		
			CameraSecond.SetActive (true);
			CameraSecond.transform.position = new Vector3 (-266, 20, -1225);
			CameraSecond.transform.rotation = Quaternion.Euler (0, -65, 0);


			Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

			Invoke ("EndIntro", 1.5f);



			Level [8].SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 9) {

			Aeroplane.transform.position = new Vector3 (107, 2, -2200);
			Aeroplane.transform.rotation = Quaternion.Euler (0, 0, 0);

			Road.transform.position = new Vector3 (1500, 0, -6000);
			Road.transform.rotation = Quaternion.Euler (-90, 0, 0);


			Env2.SetActive (true);
			Env2.transform.position = new Vector3 (555, -17, 5539);

		
			Level [9].SetActive (true);
			SliderImageOn ();

			// Level 9 and its repeat 17 hide the water and swap the skybox; RenderSettings.skybox
			// applies to the whole scene, not just this object.
			water.SetActive (false);
			RenderSettings.skybox=skyboxCity;
		}

		else if (PlayerPrefs.GetInt ("LevelNumber") == 10) {

			Aeroplane.transform.position = new Vector3 (107, 2, -2200);
			Aeroplane.transform.rotation = Quaternion.Euler (0, 0, 0);

			Road.transform.position = new Vector3 (1500, 0, -6000);
			Road.transform.rotation = Quaternion.Euler (-90, 0, 0);
		
			// Levels 10 and 18 place neither Evr1 nor Env2, only the aeroplane, road and their
			// Level entry.
			Level[10].SetActive(true);

			SliderImageOn ();
		}

		else if (PlayerPrefs.GetInt ("LevelNumber") == 11) {

			Aeroplane.transform.position = new Vector3 (107, 2, -2200);
			Aeroplane.transform.rotation = Quaternion.Euler (0, 0, 0);

			Road.transform.position = new Vector3 (1500, 0, -6000);
			Road.transform.rotation = Quaternion.Euler (-90, 0, 0);


			Env2.SetActive (true);
			Env2.transform.position = new Vector3 (555, -17, 5539);

		
			Level [11].SetActive (true);
			SliderImageOn ();
		}

		else if (PlayerPrefs.GetInt ("LevelNumber") == 12) {

			Aeroplane.transform.position = new Vector3 (107, 2, -2200);
			Aeroplane.transform.rotation = Quaternion.Euler (0, 0, 0);

			Road.transform.position = new Vector3 (1500, 0, -6000);
			Road.transform.rotation = Quaternion.Euler (-90, 0, 0);


			// Evr1 is moved but not enabled here, so it appears only if the scene already had it
			// active; level 20 does the same.
			Evr1.transform.position = new Vector3 (1400, 14, -832);

		
			CameraSecond.SetActive (true);
			CameraSecond.transform.position = new Vector3 (519, -4.5f, -414);
			CameraSecond.transform.rotation = Quaternion.Euler (0, -133, 0);

			Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

			Invoke ("EndIntro", 1.5f);

			Level [12].SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 13) {

			// Level 13 repeats level 5's layout, including Level[5]; each of levels 13 to 20 maps
			// to the Level entry eight lower, e.g. 17 uses Level[9].
			Aeroplane.transform.position = new Vector3 (0, 200, 800);
			Aeroplane.transform.rotation = Quaternion.Euler (0, 180, 0);

			Road.transform.position = new Vector3 (1500, 0, -6000);
			Road.transform.rotation = Quaternion.Euler (-90, 0, 0);


			Evr1.SetActive (true);
			Evr1.transform.position = new Vector3 (-565, 14, -832);

		
			Level [5].SetActive (true);
			SliderImageOn ();
		}

		else if (PlayerPrefs.GetInt ("LevelNumber") == 14) {

			Aeroplane.transform.position = new Vector3 (107, 2, -2200);
			Aeroplane.transform.rotation = Quaternion.Euler (0, 0, 0);

			Road.transform.position = new Vector3 (1500, 0, -6000);
			Road.transform.rotation = Quaternion.Euler (-90, 0, 0);


			Evr1.SetActive (true);
			Evr1.transform.position = new Vector3 (-565, 14, -832);

		
			CameraSecond.SetActive (true);
			CameraSecond.transform.position = new Vector3 (1015, 50, 98);
			CameraSecond.transform.rotation = Quaternion.Euler (0, -65, 0);


			Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

			Invoke ("EndIntro", 1.5f);

			Level [6].SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 15) {

			Aeroplane.transform.position = new Vector3 (107, 2, -2200);
			Aeroplane.transform.rotation = Quaternion.Euler (0, 0, 0);

			Road.transform.position = new Vector3 (1500, 0, -6000);
			Road.transform.rotation = Quaternion.Euler (-90, 0, 0);
		
			Env2.SetActive (true);
			Env2.transform.position = new Vector3 (861, -17, 0);

		
			CameraSecond.SetActive (true);
			CameraSecond.transform.position = new Vector3 (1348, 50, -1127);
			CameraSecond.transform.rotation = Quaternion.Euler (0, -65, 0);


			Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

			Invoke ("EndIntro", 1.5f);

			Level [7].SetActive (true);

		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 16) {

			Aeroplane.transform.position = new Vector3 (107, 2, -2200);
			Aeroplane.transform.rotation = Quaternion.Euler (0, 0, 0);

			Road.transform.position = new Vector3 (1500, 0, -6000);
			Road.transform.rotation = Quaternion.Euler (-90, 0, 0);

			Evr1.SetActive (true);
			Evr1.transform.position = new Vector3 (-565, 14, -832);

		
			CameraSecond.SetActive (true);
			CameraSecond.transform.position = new Vector3 (-266, 20, -1225);
			CameraSecond.transform.rotation = Quaternion.Euler (0, -65, 0);


			Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

			Invoke ("EndIntro", 1.5f);



			Level [8].SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 17) {

			Aeroplane.transform.position = new Vector3 (107, 2, -2200);
			Aeroplane.transform.rotation = Quaternion.Euler (0, 0, 0);

			Road.transform.position = new Vector3 (1500, 0, -6000);
			Road.transform.rotation = Quaternion.Euler (-90, 0, 0);


			Env2.SetActive (true);
			Env2.transform.position = new Vector3 (555, -17, 5539);

		
			Level [9].SetActive (true);
			SliderImageOn ();

			water.SetActive (false);
			RenderSettings.skybox=skyboxCity;
		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 18) {
			
			Aeroplane.transform.position = new Vector3 (107, 2, -2200);
			Aeroplane.transform.rotation = Quaternion.Euler (0, 0, 0);
			
			Road.transform.position = new Vector3 (1500, 0, -6000);
			Road.transform.rotation = Quaternion.Euler (-90, 0, 0);
			
			Level[10].SetActive(true);
			
			SliderImageOn ();
		}
		
		else if (PlayerPrefs.GetInt ("LevelNumber") == 19) {

			Aeroplane.transform.position = new Vector3 (107, 2, -2200);
			Aeroplane.transform.rotation = Quaternion.Euler (0, 0, 0);

			Road.transform.position = new Vector3 (1500, 0, -6000);
			Road.transform.rotation = Quaternion.Euler (-90, 0, 0);


			Env2.SetActive (true);
			Env2.transform.position = new Vector3 (555, -17, 5539);

		
			Level [11].SetActive (true);
			SliderImageOn ();
		}
		
		else if (PlayerPrefs.GetInt ("LevelNumber") == 20) {

			Aeroplane.transform.position = new Vector3 (107, 2, -2200);
			Aeroplane.transform.rotation = Quaternion.Euler (0, 0, 0);

			Road.transform.position = new Vector3 (1500, 0, -6000);
			Road.transform.rotation = Quaternion.Euler (-90, 0, 0);


			Evr1.transform.position = new Vector3 (1400, 14, -832);

		
			CameraSecond.SetActive (true);
			CameraSecond.transform.position = new Vector3 (519, -4.5f, -414);
			CameraSecond.transform.rotation = Quaternion.Euler (0, -133, 0);

			Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

			Invoke ("EndIntro", 1.5f);

			Level [12].SetActive (true);
		}
	}
	/// <summary>
	/// LevelNumber is read again from PlayerPrefs on every frame rather than kept from Awake.
	/// </summary>
	void Update()
	{
		if (PlayerPrefs.GetInt ("LevelNumber") == 5 || PlayerPrefs.GetInt ("LevelNumber") == 13) {
			
			// Threshold example: at y = 9.9 the button shows, at y = 10 it hides.
			if (Player.transform.position.y < 10) {

				brakBtn.SetActive (true);

			} else {

				brakBtn.SetActive (false);	
			}
		}

		// The int cast truncates toward zero, so y = 37.9 shows "37" and y = -0.6 shows "0".
		Height.text = ((int)Player.transform.position.y).ToString ();

		// The slider gets the same whole number; a Unity Slider clamps it into its own minimum and
		// maximum.
		val.value = ((int)Player.transform.position.y);
	
	}
	/// <summary>
	/// Reached by name through Invoke 1.5 seconds after an intro level's Awake; it starts the
	/// slider image only after the intro, so there the image shows at 1.5 s and hides at 4.1 s.
	/// </summary>
	void EndIntro(){
			
		CameraSecond.SetActive (false);

		// None clears every constraint, including any the Rigidbody had before it was frozen.
		Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;

		SliderImageOn ();
	}
	/// <summary>
	/// Each call schedules its own SliderImageOff, so a second call within 2.6 seconds adds another
	/// timer rather than restarting the first.
	/// </summary>
	void SliderImageOn()
	{
		SliderImage.SetActive (true);
		Invoke ("SliderImageOff", 2.6f);
	}
	/// <summary>
	/// Reached only through the string passed to Invoke in SliderImageOn, so its name must match
	/// that string.
	/// </summary>
	void SliderImageOff()
	{
		SliderImage.SetActive (false);
	}
}
