/*
 * Makes level buttons interactable up to the highest level reached, and stores the level a button
 * picks so the Main scene can read it. lockCity only ever grows, because Start raises it to
 * LevelNumber when that is higher.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelection : MonoBehaviour {

	/// <summary>
	/// These are enabled in index order, so the array needs at least lockCity-1 entries.
	/// </summary>
	public GameObject [] levelbtn;
    // Use this for initialization
  

    void Start () {
		if(PlayerPrefs.GetInt("lockCity")<PlayerPrefs.GetInt("LevelNumber")){
			PlayerPrefs.SetInt("lockCity",PlayerPrefs.GetInt("LevelNumber"));
		}
		// This enables lockCity-1 buttons: with lockCity at 4, i runs 0, 1, 2. Buttons not reached
		// keep the interactable state the scene gave them.
		for(int i=0;i<PlayerPrefs.GetInt("lockCity")-1;i++){
			levelbtn[i].GetComponent<Button>().interactable=true;
		}

    }
	
	// Update is called once per frame
	void Update () {
		
	}
	// Store Level Number in PlayerPrefs
    public void Level1()
    {
        // Each LevelN only writes the key, and lockCity is not raised until this component's Start
        // runs again.
        PlayerPrefs.SetInt("LevelNumber", 1);
    }
    public void Level2()
    {
        PlayerPrefs.SetInt("LevelNumber", 2);
    }

    public void Level3()
    {
        PlayerPrefs.SetInt("LevelNumber", 3);
    }
    public void Level4()
    {
        PlayerPrefs.SetInt("LevelNumber", 4);
    }
    public void Level5()
    {
        PlayerPrefs.SetInt("LevelNumber", 5);
    }
    public void Level6()
    {
        PlayerPrefs.SetInt("LevelNumber", 6);
    }
    public void Level7()
    {
         PlayerPrefs.SetInt("LevelNumber", 7);
    }
    public void Level8()
   {
		PlayerPrefs.SetInt("LevelNumber", 8);
    }
    public void Level9()
   {
		PlayerPrefs.SetInt("LevelNumber", 9);
    }
    public void Level10()
   {
		PlayerPrefs.SetInt("LevelNumber", 10);
    }
    public void Level11()
   {
        PlayerPrefs.SetInt("LevelNumber", 11);
    }
    public void Level12()
   {
        PlayerPrefs.SetInt("LevelNumber", 12);
    }
	public void Level13()
   {
        PlayerPrefs.SetInt("LevelNumber", 13);
    }
    public void Level14()
   {
        PlayerPrefs.SetInt("LevelNumber", 14);
    }
    public void Level15()
   {
             PlayerPrefs.SetInt("LevelNumber", 15);
    }
    public void Level16()
   {
		PlayerPrefs.SetInt("LevelNumber", 16);
    }
    public void Level17()
   {
		PlayerPrefs.SetInt("LevelNumber", 17);
    }
    public void Level18()
   {
		PlayerPrefs.SetInt("LevelNumber", 18);
    }
    public void Level19()
   {
        PlayerPrefs.SetInt("LevelNumber", 19);
    }
    public void Level20()
   {
        PlayerPrefs.SetInt("LevelNumber", 20);
    }
	
    /// <summary>
    /// InstructionScreen in the loaded scene reads the LevelNumber stored above.
    /// </summary>
    public void Game()
    {
	   Application.LoadLevel("Main");
    }
}
