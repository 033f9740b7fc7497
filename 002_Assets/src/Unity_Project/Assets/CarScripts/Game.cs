using UnityEngine;

/// <summary>
/// Owns the countdown, the end states, the restart/advance delay and the HUD.
/// </summary>
public class Game : MonoBehaviour 
{
	//restart timer
	private bool restartLevel = false;
	private bool nextLevel = false;	
	
	private bool setTimer = false;
	private float timer = 0;			//timer for restarting level
	public float timerDelay;			//delay time for restarting level

	//Time left
	public float timeLeft;
	private int min;
	private int sec;
	private bool runTimer = true;
	public GUISkin skin;

	private bool outOfTime = false;			//Time is out, restart level, no cash!!
	private bool crashed = false;			//if you crashed, restart level, no cash!!
	private bool cargoLost = false;			//if you lost the cargo, restart level, no cash!!

	private GameObject trailerObject;		//ref to the trailer 

	private GameObject carObject;			//car ref;
	public bool carParked = false;
	public bool trailerParked = false;

	private Car carScript;					//car script
	private bool isTrailer;					//is this level a trailer level ? or is it a car only level? see function Start()
	public bool connected = false;			//is trailer connected? for car level its always false

	//help info
	private bool help = false;				//on and off of help screens

	//connected texture
	public Texture2D connectedTex;
	public Texture2D disConnectedTex;


	private void Awake()
	{
		//get reference to the car script
		carScript = GameObject.FindGameObjectWithTag("car").GetComponent<Car>();
	}

	private void Start()
	{
		//check if its a trailer level or a car only level
		GameObject trailerCheck = GameObject.FindGameObjectWithTag("trailer");
		if(trailerCheck)
		{
			isTrailer = true;
		}
	}


	private void Update()
	{
		//converts the timeleft variable into minutes and seconds
		min = (int)timeLeft/60;
		sec = (int)timeLeft%60;


		//--- TIMER ----//
		//--------------//
		if(runTimer == true)
		{
			// OutOfTime clears runTimer, so it fires once per level.
			if(timeLeft > 0)
			{
				timeLeft -= 1f * Time.deltaTime;	//time goes backwards
			}
			else
			{
				//ensures the timeleft is zero
				timeLeft = 0;	

				OutOfTime();
			}
		}


		//-----------------------//
		//--- RESTART LEVEL -----//
		//-----------------------//
		//before restarting the level, a delay is set
		if(setTimer == true)
		{
			// After any end state, this waits timerDelay seconds. restartLevel is checked first,
			// so a failure after clearing still restarts.
			if(timer < timerDelay)
			{
				timer += 1f * Time.deltaTime;
			}
			else
			{
				//reset the timer
				timer = 0;
				
				if(restartLevel == true)
				{
					RestartLevel();
				}
				else if(nextLevel == true)
				{
					LoadNewLevel();
				}
			}
		}



		//-----> PARK CAR AND TRAILER <-----//
		//-----------------------------------//
		if(isTrailer)
		{
			// The restartLevel check keeps parking from clearing a failed level. NextLevel is
			// called every frame while parked, which only sets the same flags again.
			if(carParked == true && trailerParked == true && restartLevel == false)
			{
				NextLevel();
			}
		}
		else
		{		
			if(carParked == true && restartLevel == false)
			{
				NextLevel();
			}
		}

		// R restarts at once, skipping the delay.
		if(Input.GetKeyDown(KeyCode.R))
		{	
			RestartLevel();
		}
		if(Input.GetKeyUp(KeyCode.F1))
		{
			if(help == true)
			{
				help = false;
			}
			else
			{
				help = true;
			}
		}


	}


	public void OutOfTime()
	{
		outOfTime = true;
		setTimer = true;
		restartLevel = true;
		runTimer = false;

		carScript.OutOfTime();
	}

	public void CargoLost()
	{
		cargoLost = true;

		setTimer = true;
		restartLevel = true;
		runTimer = false;
	}

	public void Crashed()
	{
		crashed = true;

		setTimer = true;
		restartLevel = true;
		runTimer = false;
	}

	public void NextLevel()
	{
		nextLevel = true;

		setTimer = true;
		runTimer = false;

		carScript.Clear();
	}

	public void RestartLevel()
	{
		Application.LoadLevel(Application.loadedLevel);
	}

	public void LoadNewLevel()
	{
		// Wraps around. With 5 scenes, index 4 loads scene 0.
		int lastLevel = Application.levelCount;
		int currentLevel = Application.loadedLevel;

		lastLevel = lastLevel-1;	//index of the last level

		if( currentLevel < lastLevel )
		{
			Application.LoadLevel(currentLevel+1);
		}
		else
		{
			Application.LoadLevel(0);
		}
	}



	private void OnGUI()
	{
		GUI.skin = skin;

		//SHOW TIMER
		//------------------------------------//
		string time = FormatTime();
		GUI.Label(new Rect(-300,0,200,30), time, "time");
		

		//-- park icons --//
		//-----------------//
		if(carParked == false)
		{
			GUI.Label( new Rect(500, 10, 118.666664f, 38.666668f), string.Empty, "cnpark" );
		}
		else
		{
			GUI.Label( new Rect(500, 10, 118.666664f, 38.666668f), string.Empty, "cpark" );
		}
		//trailer icons in addition to connected
		if(isTrailer)
		{
			if(connected)
			{
				if(trailerParked == false)
				{
					GUI.Label( new Rect(612, 30, 144.666672f, 20), string.Empty, "tnpark" );
				}
				else
				{
					GUI.Label( new Rect(612, 30, 144.666672f, 20), string.Empty, "tpark" );
				}
			}
			else
			{
				if(trailerParked == false)
				{
					GUI.Label( new Rect(640, 30, 144.666672f, 20), string.Empty, "tnpark" );
				}
				else
				{
					GUI.Label( new Rect(640, 30, 144.666672f, 20), string.Empty, "tpark" );
				}
			}
		}





		if(connected)
		{
			GameObject.Find("Connect Pad").GetComponent<GUITexture>().texture = connectedTex;
		}
		else
		{
			GameObject.Find("Connect Pad").GetComponent<GUITexture>().texture = disConnectedTex;
		}




		//------------------------------------//
		//------------------------------------//
		if(crashed == true)
		{
			GUI.Label(new Rect( (Screen.width -438)/2,(Screen.height-65)/2,438,65), 
						string.Empty, "crashed");
		}		
		else if(outOfTime == true)
		{
			GUI.Label(new Rect( (Screen.width -624)/2,(Screen.height-65)/2,624,65), 
			          string.Empty, "outoftime");
		}		
		else if(cargoLost == true)
		{
			GUI.Label(new Rect( (Screen.width -576)/2,(Screen.height-65)/2,576,65), 
						string.Empty, "cargolost");
		}


		//------ SHOW CLEARED -------//
		//---------------------------//
		if(nextLevel == true)
		{
			GUI.Label( new Rect( (Screen.width -454)/2, (Screen.height-94)/2, 454, 94), 
				         string.Empty, "clear");
		}
	}


	/// <summary>
	/// Pads each part to two digits. Past 99 minutes the minutes grow: 6005 s shows "100:05".
	/// </summary>
	string FormatTime()
	{
		string result;

		if(min < 10)
		{
			result = "0" + min.ToString() + ":";
		}
		else
		{
			result = min.ToString() + ":";
		}

		if(sec < 10)
		{
			result = result + "0" + sec.ToString();
		}
		else
		{
			result = result + sec.ToString();
		}

		return result;
	}
}
