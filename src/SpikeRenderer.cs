/*
 * Empty component: Start and Update do nothing.
 */
using UnityEngine;

public class SpikeRenderer : MonoBehaviour {

	void Start () {
	
	}
	

	void Update () {
	
	}
}
