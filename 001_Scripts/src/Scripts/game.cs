using System;
using UnityEngine;

[Serializable]
public class game : MonoBehaviour
{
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

	private bool isTrailer;

	[HideInInspector]
	public bool connected;

	private bool help;

	public Texture2D connectedTex;

	public Texture2D disConnectedTex;

	private bool showChart;

	private bool clickedHome;

	public game()
	{
		runTimer = true;
		return;
	}

	public virtual void Awake()
	{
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
		bool flag;
		flag = true;
		min = (int)(timeLeft / 60);
		sec = (int)(timeLeft % 60);
		if (runTimer)
		{
			if ((double)timeLeft > 0)
			{
				timeLeft = timeLeft - 1 * Time.deltaTime;
			}
			else
			{
				timeLeft = (float)0;
				OutOfTime();
			}
		}
		if (!isTrailer)
		{
			if (carParked == flag && !restartLevel)
			{
				NextLevel();
			}
		}
		else if (carParked == flag && trailerParked == flag && !restartLevel)
		{
			NextLevel();
		}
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
		int num;
		num = (int)default(int);
		num = PlayerPrefs.GetInt("LevelSaved");
		Application.LoadLevel("Level" + num);
		return;
	}

	public virtual void OnGUI()
	{
		bool flag;
		flag = true;
		GUI.skin = skin;
		GUI.Label(new Rect((float)-300, (float)0, (float)200, (float)30), FormatTime(), "time");
		if (!carParked)
		{
			GUI.Label(new Rect((float)(Screen.width / 2), (float)60, 118.666664f, 38.666668f), string.Empty, "cnpark");
		}
		else
		{
			GUI.Label(new Rect((float)(Screen.width / 2), (float)60, 118.666664f, 38.666668f), string.Empty, "cpark");
		}
		if (isTrailer)
		{
			if (!connected)
			{
				if (!trailerParked)
				{
					GUI.Label(new Rect((float)640, (float)30, 144.66667f, 20f), string.Empty, "tnpark");
				}
				else
				{
					GUI.Label(new Rect((float)640, (float)30, 144.66667f, 20f), string.Empty, "tpark");
				}
			}
			else if (!trailerParked)
			{
				GUI.Label(new Rect((float)612, (float)30, 144.66667f, 20f), string.Empty, "tnpark");
			}
			else
			{
				GUI.Label(new Rect((float)612, (float)30, 144.66667f, 20f), string.Empty, "tpark");
			}
		}
		if (!crashed)
		{
			if (!outOfTime)
			{
				if (cargoLost)
				{
					GUI.Label(new Rect((float)((Screen.width - 576) / 2), (float)((Screen.height - 65) / 2), (float)576, (float)65), string.Empty, "cargolost");
					if (GUI.Button(new Rect((float)((Screen.width - 125) / 2), (float)((Screen.height + 100) / 2), (float)125, (float)69), string.Empty, "buttonretry"))
					{
						Application.LoadLevel(Application.loadedLevel);
					}
				}
			}
			else
			{
				GUI.Label(new Rect((float)((Screen.width - 624) / 2), (float)((Screen.height - 100) / 2), (float)624, (float)65), string.Empty, "outoftime");
				if (GUI.Button(new Rect((float)((Screen.width - 125) / 2), (float)((Screen.height + 100) / 2), (float)125, (float)69), string.Empty, "buttonretry"))
				{
					Application.LoadLevel(Application.loadedLevel);
				}
			}
		}
		else
		{
			GUI.Label(new Rect((float)((Screen.width - 438) / 2), (float)((Screen.height - 65) / 2), (float)438, (float)65), string.Empty, "crashed");
			if (GUI.Button(new Rect((float)((Screen.width - 125) / 2), (float)((Screen.height + 100) / 2), (float)125, (float)69), string.Empty, "buttonretry"))
			{
				Application.LoadLevel(Application.loadedLevel);
			}
		}
		if (nextLevel)
		{
			GUI.Label(new Rect((float)((Screen.width - 454) / 2), (float)((Screen.height - 94) / 2), (float)454, (float)94), string.Empty, "clear");
			if (GUI.Button(new Rect((float)((Screen.width - 125) / 2), (float)((Screen.height + 160) / 2), (float)125, (float)69), string.Empty, "buttonnext"))
			{
				int num;
				num = (int)default(int);
				num = PlayerPrefs.GetInt("LevelSaved") + 1;
				PlayerPrefs.SetInt("LevelSaved", num);
				LoadNewLevel();
			}
		}
		if (runTimer)
		{
			if (GUI.Button(new Rect((float)(Screen.width - 100), (float)10, (float)89, (float)89), " ", "buttonHome"))
			{
				clickedHome = true;
			}
			if (clickedHome == flag)
			{
				Application.LoadLevel("Menu");
			}
		}
		return;
	}

	public virtual string FormatTime()
	{
		string str;
		str = null;
		str = ((min >= 10 ? Convert.ToString(min) + ":" : "0" + Convert.ToString(min) + ":"));
		str = ((sec >= 10 ? str + Convert.ToString(sec) : str + "0" + Convert.ToString(sec)));
		return str;
	}
}
