/*
 * Shows a two-step briefing for the current level, read from the LevelNumber PlayerPrefs key.
 * Start calls Instr, which shows DownImageText, sets the first text and clip, and for levels 1 to
 * 20 schedules SecondInstr five seconds later. SecondInstr swaps in the second text and clip, then
 * schedules HideDownImageText five seconds after that. Each step starts its clip only when none of
 * the three audio sources is already playing.
 */
using UnityEngine;
using UnityEngine.UI;
public class InstructionScreen : MonoBehaviour {

	//Auto defining
	public GameObject DownImageText;
	//Texts
	public Text Instruction;
	//common audio
	public AudioSource LevelAudios;
	/// <summary>
	/// Instr reads First at index LevelNumber, and SecondInstr reads Second at the same index.
	/// </summary>
	public AudioClip[] First;
	public AudioClip[] Second;
	/// <summary>
	/// Chkpt and youwin are only checked here, never played; while either is sounding, the briefing
	/// clip is assigned but stays silent.
	/// </summary>
	public AudioSource Chkpt;
    public AudioSource youwin;
    


    // Use this for initialization
    void Start () {
		Instr();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void SecondInstr(){
        //Second Instruction Audio
        LevelAudios.clip =Second[PlayerPrefs.GetInt("LevelNumber")];
        // If any source is busy, the clip is assigned but not started, and nothing retries it, so
        // that part of the briefing audio is skipped rather than queued.
        if (!LevelAudios.isPlaying && !Chkpt.isPlaying&&!youwin.isPlaying)      
        {
            LevelAudios.Play();
        }
        //Instrction based on Levels
        if (PlayerPrefs.GetInt("LevelNumber")==1){
			Instruction.text="Move Through 2 cylindrical checkpoints ";
		}
        else if (PlayerPrefs.GetInt("LevelNumber")==2){
			Instruction.text="Captain, Give Rescue To man, he is in Danger!";
		}
        else if (PlayerPrefs.GetInt("LevelNumber")==3){
			Instruction.text="Air Race";
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==4){
			Instruction.text="You need to collect water, Fly through Ring to collect water";
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==5|| PlayerPrefs.GetInt("LevelNumber")==13){
 			Instruction.text="Good Job, Pilot its Time to Land";
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==6|| PlayerPrefs.GetInt("LevelNumber")==14){
 			Instruction.text="fly near the lighthouse, so the passenger can see it.";
		}
         
		else if ((PlayerPrefs.GetInt("LevelNumber")==7||PlayerPrefs.GetInt("LevelNumber")==15)){
			// Levels 7 and 15, and 11 and 19 below, set an empty string, so the banner stays
			// visible with no text until it is hidden.
			Instruction.text="";
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==8||PlayerPrefs.GetInt("LevelNumber")==16){
			Instruction.text="Good day!";
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==9||PlayerPrefs.GetInt("LevelNumber")==17){
			Instruction.text="Today's weather is perfect";
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==10||PlayerPrefs.GetInt("LevelNumber")==18){
			Instruction.text="check your Radar";
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==11||PlayerPrefs.GetInt("LevelNumber")==19){
			Instruction.text="";
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==12||PlayerPrefs.GetInt("LevelNumber")==20){
			Instruction.text="Time is too less";
		}
        // For levels 1 to 20 the banner hides ten seconds after Instr: five seconds to reach this
        // point plus five more.
        Invoke("HideDownImageText", 5);
	}
	void HideDownImageText(){
		DownImageText.SetActive(false);
	}

	/// <summary>
	/// Each call shows the banner and schedules its own SecondInstr, so a second call while one is
	/// pending runs the second briefing twice.
	/// </summary>
	public void Instr(){
		// A LevelNumber outside 1 to 20, such as the 0 that GetInt returns when the key was never
		// set, still indexes First but matches no branch. SecondInstr is then never scheduled, and
		// the banner stays up with its text unchanged.
		DownImageText.SetActive(true);
		//Fisrt Instruction Audio
		// LevelNumber indexes First and Second directly, so both arrays need an entry at every
		// level number used, up to index 20.
		LevelAudios.clip =First[PlayerPrefs.GetInt("LevelNumber")];
		if (!LevelAudios.isPlaying && !Chkpt.isPlaying&&!youwin.isPlaying)      
		{
			LevelAudios.Play();
		}
        
        //Instruction
        if (PlayerPrefs.GetInt("LevelNumber")==1){
			Instruction.text="Captain, Handle the plane Carefully!";
			// SecondInstr and HideDownImageText are invoked by name, so renaming either breaks the
			// timing without a compile error.
			Invoke("SecondInstr", 5);
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==2){
			Instruction.text="Captain, Move Through cylindrical checkpoints ";
			Invoke("SecondInstr", 5);
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==3){
			Instruction.text="good Afternoon, Pilot";
			Invoke("SecondInstr", 5);
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==4){
			Instruction.text="Fire Fighter";
			Invoke("SecondInstr", 5);
		}
		else if ((PlayerPrefs.GetInt("LevelNumber")==5|| PlayerPrefs.GetInt("LevelNumber")==13)){
 			// Levels 13 to 20 reuse the texts of levels 5 to 12 but still take their own clips
 			// from First and Second.
 			Instruction.text="Authorization received from Control tower";
			Invoke("SecondInstr", 5);
		}
		else if ((PlayerPrefs.GetInt("LevelNumber")==6|| PlayerPrefs.GetInt("LevelNumber")==14)){
 			Instruction.text="City Tour";
			Invoke("SecondInstr", 5);
		}
		else if ((PlayerPrefs.GetInt("LevelNumber")==7||PlayerPrefs.GetInt("LevelNumber")==15)){
			Instruction.text="Secret Mission";
			Invoke("SecondInstr", 5);
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==8||PlayerPrefs.GetInt("LevelNumber")==16){
			Instruction.text="Check your radar for coordinates.";
			Invoke("SecondInstr", 5);
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==9||PlayerPrefs.GetInt("LevelNumber")==17){
			Instruction.text="Pilot, make sure you pass through rings";
			Invoke("SecondInstr", 5);
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==10||PlayerPrefs.GetInt("LevelNumber")==18){
			Instruction.text="Pilot, you have to pass through every point";
			Invoke("SecondInstr", 5);
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==11||PlayerPrefs.GetInt("LevelNumber")==19){
			Instruction.text="Authorization received from control tower";
			Invoke("SecondInstr", 5);
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==12||PlayerPrefs.GetInt("LevelNumber")==20){
			Instruction.text="Rescue in Time";
			Invoke("SecondInstr", 5);
		}
		
	}
}
