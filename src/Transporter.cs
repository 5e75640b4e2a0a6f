/*
 * Once StartButton is set, moves the object from its start position along ZielVector over
 * TimeToEnd seconds. It then holds for WaitTime, runs back over the same time and repeats.
 */
using System.Linq;
using UnityEngine;

public class Transporter : MonoBehaviour {
	public bool StartButton;
	private float time;
	public Vector3 ZielVector = new Vector3();
	public float TimeToEnd = 10;
	public float WaitTime = 5;
	private float Lamda
	{
		get{
			return Mathf.Min(1, time / TimeToEnd);
		}
	}
	private Vector3 start = new Vector3();
	private bool hinweg = true;
	// Use this for initialization
	void Start () {
		start = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		if (!StartButton)
			return;

		transform.position = start + Lamda * ZielVector;
		if (hinweg)
			time += Time.deltaTime;
		else
			time -= Time.deltaTime;

		// Resetting time to TimeToEnd starts the return leg exactly at the end position, with no
		// jump.
		if (time > TimeToEnd + WaitTime)
		{
			hinweg = false;
			time = TimeToEnd;
		}
		if (time < 0)
			hinweg = true;

	}
}
