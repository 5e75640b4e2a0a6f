/*
 * Moves one ball in hops between plates along a parabola, driven by its owner through EigenUpdate
 * rather than Unity's Update. Each hop has two legs of PerWayTime seconds: rising to Height, then
 * falling to the target plate, while the horizontal position moves linearly over the full four
 * seconds. At each landing the ball raises PleaseGiveMeANewTarget and keeps the old offset until
 * SetNewTarget supplies a new one. A ball with LoseBall set just sinks.
 */
using System;
using UnityEngine;

public class Ball : MonoBehaviour
{
	public const float Height = 2f;

	public const float PerWayTime = 2f;

	[HideInInspector]
	public int ToPlateID;

	[HideInInspector]
	public bool LoseBall;

	[HideInInspector]
	public bool PleaseGiveMeANewTarget;

	[HideInInspector]
	public int ID;

	public GameObject DieParticles;

	private bool Downwarts;

	private float time;

	private Vector3 lastPlateHitPoint = new Vector3(0f, 0f, 0f);

	private Vector3 DeltaBewegung = new Vector3(0f, 0f, 0f);

	public float acceleration
	{
		get
		{
			return 1f;
		}
	}

	public float yV0
	{
		get
		{
			// With acceleration 1 this is 2. The rising leg y = 2t - 0.5t² reaches 2 = Height at t
			// = 2 with zero vertical speed. It meets the falling leg 2 - 0.5t², which reaches 0 at
			// t = 2.
			return 1f + 0.5f * this.acceleration * 2f;
		}
	}

	private Vector3 targetVelocity
	{
		get
		{
			return this.DeltaBewegung / 4f;
		}
	}

	private float YPosition
	{
		get
		{
			float result;
			if (this.Downwarts)
			{
				result = Ball.Height - this.time * this.time * 0.5f * this.acceleration;
			}
			else
			{
				result = this.yV0 * this.time - this.time * this.time * 0.5f * this.acceleration;
			}
			return result;
		}
	}

	private Vector3 TargetPosition
	{
		get
		{
			Vector3 result;
			if (!this.Downwarts)
			{
				result = this.targetVelocity * this.time;
			}
			else
			{
				// Adding PerWayTime keeps horizontal motion continuous across legs: half the
				// offset at the apex, the full offset at landing.
				result = this.targetVelocity * (this.time + Ball.PerWayTime);
			}
			return result;
		}
	}

	private void Start()
	{
		this.lastPlateHitPoint = base.transform.position;
	}

	public void EigenUpdate()
	{
		if (!this.LoseBall)
		{
			this.time += Time.deltaTime;
			base.transform.position = this.lastPlateHitPoint + this.TargetPosition + new Vector3(0f, this.YPosition, 0f);
			if (this.time >= Ball.PerWayTime)
			{
				this.time = 0f;
				this.Downwarts = !this.Downwarts;
				if (!this.Downwarts)
				{
					if (this.ID > 0)
					{
						Debug.Log(this.DeltaBewegung.y);
					}
					this.PleaseGiveMeANewTarget = true;
					this.lastPlateHitPoint += this.DeltaBewegung;
				}
			}
		}
		else
		{
			base.transform.position -= new Vector3(0f, Time.deltaTime * this.acceleration, 0f);
		}
	}

	public int SetNewTarget(LABasePlate[] Plates)
	{
		int plateIndex = Helper.RandomIndex<LABasePlate>(Plates);
		int result;
		if (Plates[plateIndex] == null)
		{
			result = this.SetNewTarget(Plates);
		}
		else
		{
			this.DeltaBewegung = Plates[plateIndex].transform.position - base.transform.position;
			this.PleaseGiveMeANewTarget = false;
			this.ToPlateID = plateIndex;
			result = plateIndex;
		}
		return result;
	}

	public void SetTime(float part)
	{
		// part is a fraction of the four-second hop. For example, 0.6 gives 2.4 s, which is 0.4 s
		// into the falling leg at height 1.92. The origin is lowered by that height so the ball
		// starts at its spawn point.
		this.time = 4f * part;
		if (this.time >= Ball.PerWayTime)
		{
			this.time -= Ball.PerWayTime;
			this.Downwarts = true;
		}
		else
		{
			this.Downwarts = false;
		}
		this.lastPlateHitPoint -= new Vector3(0f, this.YPosition, 0f);
	}

	public void DieWithParticles()
	{
		UnityEngine.Object.Destroy(base.gameObject, this.ID * 0.75f);
	}

	public void Reset(LABasePlate[] p)
	{
		this.time = 0f;
		this.Downwarts = false;
		base.transform.position = this.lastPlateHitPoint;
		this.SetNewTarget(p);
	}

	private void OnDestroy()
	{
		UnityEngine.Object.Instantiate(this.DieParticles, base.transform.position, this.DieParticles.transform.rotation);
	}
}
