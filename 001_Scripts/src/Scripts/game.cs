/*
 * Controls a round. It counts down timeLeft and ends the round on crash, lost cargo or timeout. It
 * declares a win when the car is parked, plus the trailer if one existed at Start. The car, the
 * parking scripts and Guide write the public flags; game calls back into Car through OutOfTime and
 * Clear. OnGUI draws the HUD, the end panels and the retry, next and home buttons. Level progress
 * is stored in PlayerPrefs under "LevelSaved".
 */
using System;
using UnityEngine;

[Serializable]
public class game : MonoBehaviour
{
	/// <summary>
	/// Set by every failure path and checked before NextLevel, so a win can't follow a failure.
	/// </summary>
	private bool restartLevel;

	private bool nextLevel;

	private bool setTimer;

	private float timer;

	public float timerDelay;

	private bool runTimer;

	public float timeLeft;

	private int min;

	private int sec;

	public GUISkin skin;

	private bool outOfTime;

	private bool crashed;

	private bool cargoLost;

	private GameObject trailerObject;

	private GameObject carObject;

	[HideInInspector]
	public bool carParked;

	[HideInInspector]
	public bool trailerParked;

	private Car carScript;

	/// <summary>
	/// Set once in Start from whether any trailer-tagged object exists, using GameObject's
	/// conversion to bool.
	/// </summary>
	private bool isTrailer;

	[HideInInspector]
	public bool connected;

	private bool help;

	public Texture2D connectedTex;

	public Texture2D disConnectedTex;

	/// <summary>
	/// Limits the interstitial to one showing per round; the first of OutOfTime, Crashed or
	/// NextLevel shows it.
	/// </summary>
	private bool showChart;

	private bool clickedHome;

	public game()
	{
		runTimer = true;
		return;
	}

	public virtual void Awake()
	{
		// Done in Awake so the car is found before any Start runs.
		carScript = GameObject.FindGameObjectWithTag("car").GetComponent<Car>();
		return;
	}

	public virtual void Start()
	{
		showChart = false;
		isTrailer = GameObject.FindGameObjectWithTag("trailer");
		return;
	}

	public virtual void Update()
	{
		// Uses timeLeft from before this frame's decrement; for example, 125.7 gives min 2 and sec
		// 5.
		min = (int)(timeLeft / 60);
		sec = (int)(timeLeft % 60);
		if (runTimer)
		{
			// OutOfTime clears runTimer, so it is called once when time reaches zero.
			if (timeLeft > 0)
			{
				timeLeft = timeLeft - 1 * Time.deltaTime;
			}
			else
			{
				timeLeft = 0;
				OutOfTime();
			}
		}
		// NextLevel is called again every frame while the parked conditions hold; showChart keeps
		// the interstitial from repeating.
		if (!isTrailer)
		{
			if (carParked && !restartLevel)
			{
				NextLevel();
			}
		}
		else if (carParked && trailerParked && !restartLevel)
		{
			NextLevel();
		}
		// RestartLevel only clears showChart; it does not reload the scene.
		if (Input.GetKeyDown(KeyCode.R))
		{
			RestartLevel();
		}
		if (Input.GetKeyUp(KeyCode.F1))
		{
			if (!help)
			{
				help = true;
			}
			else
			{
				help = false;
			}
		}
		return;
	}

	public virtual void OutOfTime()
	{
		outOfTime = true;
		setTimer = true;
		restartLevel = true;
		runTimer = false;
		carScript.OutOfTime();
		if (!showChart)
		{
			ChartboostAndroid.showInterstitial("ItemStore");
			showChart = true;
		}
		return;
	}

	/// <summary>
	/// Unlike the other end paths, it shows no interstitial and makes no car call, because
	/// Car.LostObject has already set its own flag.
	/// </summary>
	public virtual void CargoLost()
	{
		cargoLost = true;
		setTimer = true;
		restartLevel = true;
		runTimer = false;
		return;
	}

	public virtual void Crashed()
	{
		crashed = true;
		setTimer = true;
		restartLevel = true;
		runTimer = false;
		if (!showChart)
		{
			ChartboostAndroid.showInterstitial("ItemStore");
			showChart = true;
		}
		return;
	}

	/// <summary>
	/// Does not set restartLevel, so a later crash or timeout still sets the failure flags.
	/// </summary>
	public virtual void NextLevel()
	{
		nextLevel = true;
		setTimer = true;
		runTimer = false;
		carScript.Clear();
		if (!showChart)
		{
			ChartboostAndroid.showInterstitial("ItemStore");
			showChart = true;
		}
		return;
	}

	public virtual void RestartLevel()
	{
		showChart = false;
		return;
	}

	public virtual void LoadNewLevel()
	{
		// An unset key reads as 0, which gives "Level0".
		int levelSaved = PlayerPrefs.GetInt("LevelSaved");
		Application.LoadLevel("Level" + levelSaved);
		return;
	}

	public virtual void OnGUI()
	{
		GUI.skin = skin;
		GUI.Label(new Rect(-300, 0, 200, 30), FormatTime(), "time");
		if (!carParked)
		{
			GUI.Label(new Rect(Screen.width / 2, 60, 118.666664f, 38.666668f), string.Empty, "cnpark");
		}
		else
		{
			GUI.Label(new Rect(Screen.width / 2, 60, 118.666664f, 38.666668f), string.Empty, "cpark");
		}
		// The trailer indicator moves from x 640 to 612 while connected.
		if (isTrailer)
		{
			if (!connected)
			{
				if (!trailerParked)
				{
					GUI.Label(new Rect(640, 30, 144.66667f, 20f), string.Empty, "tnpark");
				}
				else
				{
					GUI.Label(new Rect(640, 30, 144.66667f, 20f), string.Empty, "tpark");
				}
			}
			else if (!trailerParked)
			{
				GUI.Label(new Rect(612, 30, 144.66667f, 20f), string.Empty, "tnpark");
			}
			else
			{
				GUI.Label(new Rect(612, 30, 144.66667f, 20f), string.Empty, "tpark");
			}
		}
		// Failure panels have a priority: crashed, then out of time, then lost cargo. Each retry
		// reloads the current scene.
		if (!crashed)
		{
			if (!outOfTime)
			{
				if (cargoLost)
				{
					GUI.Label(new Rect((Screen.width - 576) / 2, (Screen.height - 65) / 2, 576, 65), string.Empty, "cargolost");
					if (GUI.Button(new Rect((Screen.width - 125) / 2, (Screen.height + 100) / 2, 125, 69), string.Empty, "buttonretry"))
					{
						Application.LoadLevel(Application.loadedLevel);
					}
				}
			}
			else
			{
				GUI.Label(new Rect((Screen.width - 624) / 2, (Screen.height - 100) / 2, 624, 65), string.Empty, "outoftime");
				if (GUI.Button(new Rect((Screen.width - 125) / 2, (Screen.height + 100) / 2, 125, 69), string.Empty, "buttonretry"))
				{
					Application.LoadLevel(Application.loadedLevel);
				}
			}
		}
		else
		{
			GUI.Label(new Rect((Screen.width - 438) / 2, (Screen.height - 65) / 2, 438, 65), string.Empty, "crashed");
			if (GUI.Button(new Rect((Screen.width - 125) / 2, (Screen.height + 100) / 2, 125, 69), string.Empty, "buttonretry"))
			{
				Application.LoadLevel(Application.loadedLevel);
			}
		}
		if (nextLevel)
		{
			GUI.Label(new Rect((Screen.width - 454) / 2, (Screen.height - 94) / 2, 454, 94), string.Empty, "clear");
			// Increments LevelSaved before loading; for example, 3 becomes 4, which loads
			// "Level4".
			if (GUI.Button(new Rect((Screen.width - 125) / 2, (Screen.height + 160) / 2, 125, 69), string.Empty, "buttonnext"))
			{
				int levelSaved = PlayerPrefs.GetInt("LevelSaved") + 1;
				PlayerPrefs.SetInt("LevelSaved", levelSaved);
				LoadNewLevel();
			}
		}
		// The home button shows only while the timer runs. clickedHome stays true, so the load is
		// requested on every OnGUI call until the scene changes.
		if (runTimer)
		{
			if (GUI.Button(new Rect(Screen.width - 100, 10, 89, 89), " ", "buttonHome"))
			{
				clickedHome = true;
			}
			if (clickedHome)
			{
				Application.LoadLevel("Menu");
			}
		}
		return;
	}

	/// <summary>
	/// Pads both parts to two digits; for example, min 3 and sec 7 give "03:07".
	/// </summary>
	public virtual string FormatTime()
	{
		string result = (min >= 10 ? Convert.ToString(min) + ":" : "0" + Convert.ToString(min) + ":");
		result = (sec >= 10 ? result + Convert.ToString(sec) : result + "0" + Convert.ToString(sec));
		return result;
	}
}
