/*
 * Runs one round of the ball game: nine plates in a 3 by 3 grid, a list of balls hopping between
 * them, and timers that pause play. Each running frame moves every ball. When a ball lands, the
 * target plate's State decides between scoring a hit and losing a life. Hits count down to the
 * next extra ball, and GetHitsForBall sets that threshold from the ball count and the highest
 * count reached. Setting Lives to zero or less stores the high score and loads the game-over
 * scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ThisGame : MonoBehaviour
{
	private const float ResetDemotimer = 90f;

	private const float ResetGameStarttimer = 2f;

	private const float ResetTodtimer = 3f;

	public LABasePlate BasePlate;

	public Ball BaseBall;

	[HideInInspector]
	public LABasePlate[] Plates = new LABasePlate[9];

	[HideInInspector]
	public List<Ball> balls = new List<Ball>();

	public int Combo;

	private int hits;

	public int Stage = 1;

	public float Score;

	private int lives = 1;

	public bool LifeChanges;

	[HideInInspector]
	public float DemoTimer = 90f;

	[HideInInspector]
	public float TodTimer;

	[HideInInspector]
	public float GameStartTimer = 5f;

	private bool newBall;

	/// <summary>
	/// Phase fractions for Ball.SetTime, indexed by a new ball's list position, so that extra balls
	/// are spread across the hop.
	/// </summary>
	private static float[] BallsStartTimes = new float[]
	{
		0f,
		0.6f,
		0.2f,
		0.8f,
		0.4f
	};

	private float HighestStage = 1f;

	private const int maxBalls = 5;

	private int[] HitsForBall = new int[]
	{
		3,
		3,
		15,
		20
	};

	private int[] HitsForBallNew = new int[]
	{
		2,
		2,
		2,
		8
	};

	private int currentHitsTillNewBall = 1000;

	public static Difficulty difficulty
	{
		get
		{
			Difficulty result;
			if (World.optionsData.Schwierigkeitsgrad == 0)
			{
				result = Difficulty.veryEasy;
			}
			else if (World.optionsData.Schwierigkeitsgrad == 1)
			{
				result = Difficulty.easy;
			}
			else if (World.optionsData.Schwierigkeitsgrad == 2)
			{
				result = Difficulty.normal;
			}
			else if (World.optionsData.Schwierigkeitsgrad == 3)
			{
				result = Difficulty.hard;
			}
			else if (World.optionsData.Schwierigkeitsgrad == 4)
			{
				result = Difficulty.veryHard;
			}
			else
			{
				result = Difficulty.easy;
			}
			return result;
		}
	}

	public static GameMode gameMode
	{
		get
		{
			GameMode result;
			if (World.optionsData.GameMode == 0)
			{
				result = GameMode.Same;
			}
			else if (World.optionsData.GameMode == 1)
			{
				result = GameMode.Change;
			}
			else if (World.optionsData.GameMode == 2)
			{
				result = GameMode.GoldRush;
			}
			else if (World.optionsData.GameMode == 3)
			{
				result = GameMode.Crazy;
			}
			else
			{
				result = GameMode.Same;
			}
			return result;
		}
	}

	public int Lives
	{
		get
		{
			return this.lives;
		}
		set
		{
			// Only a decrease starts the death pause. Every set raises LifeChanges, which Update
			// clears again on each running frame.
			if (this.lives > value)
			{
				this.TodTimer = ThisGame.ResetTodtimer;
			}
			this.lives = value;
			this.LifeChanges = true;
			if (this.lives <= 0)
			{
				this.AddHighscore();
				this.GameOver();
			}
		}
	}

	public int Hits
	{
		get
		{
			return this.hits;
		}
		set
		{
			this.hits = value;
		}
	}

	private void Start()
	{
		GameInput.Initialisiere();
		this.Plates[0] = this.BasePlate;
		this.StartAgain();
		RenderSettings.ambientLight = new Color(0.5f, 0.5f, 0.5f);
		for (int i = 1; i < 9; i++)
		{
			this.Plates[i] = (UnityEngine.Object.Instantiate(this.Plates[0].gameObject, new Vector3(i % 3, 0f, i / 3), this.Plates[0].transform.rotation) as GameObject).GetComponent<LABasePlate>();
		}
	}

	private void Update()
	{
		// During the start countdown nothing else runs, not even the demo timer. During the death
		// pause, balls and previews stop updating.
		if (this.GameStartTimer > 0f)
		{
			this.GameStartTimer -= Time.deltaTime;
		}
		else
		{
			this.LifeChanges = false;
			if (this.TodTimer <= 0f)
			{
				this.UpdateBall();
				this.DrawPreviews();
			}
			else
			{
				this.TodTimer -= Time.deltaTime;
			}
			this.UpdateDemo();
		}
	}

	private void FixedUpdate()
	{
		GameInput.Update();
	}

	private void UpdateBall()
	{
		for (int i = 0; i < this.balls.Count; i++)
		{
			if (this.balls[i] != null)
			{
				this.balls[i].EigenUpdate();
				if (this.balls[i].PleaseGiveMeANewTarget)
				{
					// This check must come before SetNewTarget, which overwrites ToPlateID with
					// the next plate.
					if (this.Plates[this.balls[i].ToPlateID].State && !this.balls[i].LoseBall)
					{
						this.balls[i].SetNewTarget(this.Plates);
						this.Combo++;
						this.Hits++;
						this.currentHitsTillNewBall--;
						this.TestNewBall(i);
						// Adds Combo times (1 + Schwierigkeitsgrad); for example, combo 5 on
						// setting 2 gives 15 points.
						this.AddPointsToScore(this.Combo, true);
					}
					else
					{
						this.Die();
					}
				}
			}
		}
	}

	private void UpdateDemo()
	{
		if (World.IsDemoversion)
		{
			this.DemoTimer -= Time.deltaTime;
			if (this.DemoTimer < 1f)
			{
				this.AddHighscore();
				Application.LoadLevel("DemoEndScene");
			}
		}
	}

	private void DrawPreviews()
	{
		for (int i = 0; i < this.balls.Count; i++)
		{
			if (this.balls[i] != null)
			{
				LineRenderer componentInChildren = this.balls[i].gameObject.GetComponentInChildren<LineRenderer>();
				componentInChildren.SetPosition(0, this.balls[i].transform.position);
				componentInChildren.SetPosition(1, this.Plates[this.balls[i].ToPlateID].transform.position);
			}
		}
	}

	private void TestNewBall(int hitTile)
	{
		Debug.Log(string.Concat(new object[]
		{
			"hitTile: ",
			hitTile,
			"-current: ",
			this.currentHitsTillNewBall
		}));
		// hitTile receives the ball's list index, so only landings of the first ball can add a
		// ball, and the count never goes beyond five.
		if (this.currentHitsTillNewBall <= 0 && hitTile == 0 && this.balls.Count < ThisGame.maxBalls)
		{
			Ball ball = (UnityEngine.Object.Instantiate(this.BaseBall.gameObject, this.Plates[0].transform.position, default(Quaternion)) as GameObject).GetComponent<Ball>();
			// ID is the count before adding, 1 to 4, which also sets this ball's staggered destroy
			// delay in DieWithParticles.
			ball.ID = this.balls.Count;
			ball.ToPlateID = 0;
			this.balls.Add(ball);
			this.balls[this.balls.Count - 1].SetTime(ThisGame.BallsStartTimes[this.balls.Count - 1]);
			if (this.HighestStage < this.balls.Count)
			{
				this.HighestStage = this.balls.Count;
			}
			Debug.Log(this.HighestStage);
			this.currentHitsTillNewBall = this.GetHitsForBall();
		}
	}

	public void AddPointsToScore(float add, bool diffMultiplikator)
	{
		float multiplier = 1f;
		if (diffMultiplikator)
		{
			multiplier = 1 + World.optionsData.Schwierigkeitsgrad;
		}
		this.Score += add * multiplier;
	}

	/// <summary>
	/// Combo, hits and HighestStage are not reset here. Lives going from 1 to 3 is not a decrease,
	/// so no death pause starts.
	/// </summary>
	private void StartAgain()
	{
		this.Score = 0f;
		this.Stage = 1;
		this.Lives = 3;
		this.balls.Clear();
		this.balls.Add(this.BaseBall);
		this.GameStartTimer = ThisGame.ResetGameStarttimer;
		this.DemoTimer = ThisGame.ResetDemotimer;
		this.currentHitsTillNewBall = this.GetHitsForBall();
	}

	private void GameOver()
	{
		Application.LoadLevel("GameOver2");
	}

	private void Die()
	{
		this.Lives--;
		// The loop starts at 1 so that BaseBall, first in the list, survives and is reset in place
		// with a new target.
		for (int i = 1; i < this.balls.Count; i++)
		{
			this.balls[i].DieWithParticles();
		}
		this.balls.Clear();
		this.BaseBall.Reset(this.Plates);
		this.balls.Add(this.BaseBall);
		this.TodTimer = ThisGame.ResetTodtimer;
		this.currentHitsTillNewBall = this.GetHitsForBall();
	}

	private void AddHighscore()
	{
		World.highScoreData.AddHighScore((int)this.Score, this.Stage, (int)ThisGame.difficulty, ThisGame.gameMode);
		SaveHandler.SaveHighScoreData();
		World.intentBetweenScreens.Int1 = (int)ThisGame.difficulty;
		World.intentBetweenScreens.Int2 = (int)ThisGame.gameMode;
	}

	/// <summary>
	/// The list must hold at least one ball. At the record count this uses HitsForBall, capped at
	/// its last entry, so five balls give HitsForBall[3] = 20. Below the record it uses the faster
	/// HitsForBallNew; for example, after a death from two balls, one ball needs only 2 hits.
	/// </summary>
	private int GetHitsForBall()
	{
		int result;
		if (this.balls.Count >= (int)this.HighestStage)
		{
			Debug.Log("Normal Prob");
			result = this.HitsForBall[Mathf.Min(this.balls.Count, this.HitsForBall.Length) - 1];
		}
		else
		{
			Debug.Log("Fast Prob");
			result = this.HitsForBallNew[this.balls.Count - 1];
		}
		return result;
	}
}
