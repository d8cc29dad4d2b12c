/*
 * Counts climbs above unlockHeight and stores the count in PlayerPrefs. Load replays earlier
 * unlocks and messages, and each new climb enables the next unlock, logs analytics, shows the
 * canvas and saves. hasWon stops repeat counting until R is pressed, and H toggles the canvas
 * fade.
 */
using UnityEngine;
using Holoville.HOTween;

public class UnlockManager : MonoBehaviour {
	public GoogleAnalyticsV3 google;
	public EventMuteSounds additiveMuter;
	public GameObject player;
	public CanvasGroup canvas;
	public UIPanel panel;
	public Behaviour[] unlocks;
	public string[] unlockMsg;
	public UILabel text, loopsText;


	private int wins;
	private bool hasWon;
	public AudioSource height;
	private bool hidden;
    public float unlockHeight = 95f;

	string winsKey = "wins";
	// Use this for initialization
	void Start () {
		Load();
		google.LogEvent("climb", "start", "null", wins);
	}

	void Save (){
		PlayerPrefs.SetInt(winsKey, wins);
	}

	void Load (){
		wins = PlayerPrefs.GetInt(winsKey,0);
		// Stops once i reaches unlocks.Length, so wins beyond the list unlock nothing; unlockMsg
		// needs at least as many entries.
		for(int i = 0; i< wins; i++){
			if(unlocks.Length > i){
				unlocks[i].enabled = true;
				if(i == 0){
					text.text += "\n1       - default mode";
				}
					text.text += "\n" + unlockMsg[i];
			}else{
				break;
			}
		}
		loopsText.text = "Structure climbed " + wins + " time" + (wins != 1 ? "s" : string.Empty);
	}
	
	// Update is called once per frame
	void Update () {
		if(!hasWon){
			Vector3 pos = player.transform.position;
			if(pos.y > unlockHeight){
				hasWon = true;
				loopsText.text = string.Empty;
				// wins is still the index of the next unlock, since it is incremented only
				// afterwards.
				if(unlocks.Length > wins){
					unlocks[wins].enabled = true;

					if(wins == 0){
					text.text += "\n1       - default mode";
					}
					text.text += "\n"+ unlockMsg[wins];
					loopsText.text += "Press R to restart\n";
				}
				wins++;
				google.LogEvent("climb", "top", "null", wins);
				loopsText.text += "Structure climbed " + wins + " time" + (wins != 1 ? "s" : string.Empty);
				hidden = false;
				Show();
				Save();
			}
		}
		// Re-arms the height check so the next climb counts again.
		if(Input.GetKeyDown(KeyCode.R)){
			hasWon = false;
			loopsText.text = "Structure climbed " + wins + " time" + (wins != 1 ? "s" : string.Empty);
		}
		if(Input.GetKeyDown(KeyCode.H)){
			hidden = !hidden;
			if(hidden){
				Hide();
			}else{
				Show();
			}
		}

		// Volume grows with height: at y 47.5, unlockHeight 95 and muter volume 1, it is .4.
		height.volume = player.transform.position.y / unlockHeight* .8f * additiveMuter.volume;
		panel.alpha = canvas.alpha;
	}

	void Hide (){ 
		HOTween.To(canvas, 1, new TweenParms().Prop("alpha", 0));
		Messenger.Broadcast("hide");
	}

	void Show (){ 
		HOTween.To(canvas, 1, new TweenParms().Prop("alpha", 1));
		Messenger.Broadcast("show");
	}
}
