/*
 * Moves a handle, Regler, along one axis to follow the point the player looks at on this object,
 * and turns that point into a fraction of the slider length. Start switches the inherited look
 * reaction to HeritageUpdate and removes the component if no handle is set; other code reads
 * SetProzent once SetValue becomes true and can reset the flag.
 */
using UnityEngine;

public class LAMenuSlider : LookAbleGameObject {

	private float setProzent;
	private bool setValue = false;
	public float SetProzent{ get{ return setProzent; } }
	public bool SetValue{ get{ return setValue; } set{ setValue = value;} }
	public Transform Regler;
	public LAMenuSliderAxisEnum axis = LAMenuSliderAxisEnum.Z;
	
	public float Gesamtlenght = 1;
	public Vector3 PositionsOffset = new Vector3(0,0,0);	
	
	private void Start(){
		base.Start();
		LookAble.lookClickReaktionen = LookClickReaktionen.HeritageUpdate;
		
		if(Regler == null){
			// Destroy(this) removes only this component, not its game object.
			Destroy(this);
		}
	}
	
	protected override void HeritageUpdate(){
		if(IsLookOver){
			Vector3 NULLPROZENT = new Vector3();
			
			if(axis == LAMenuSliderAxisEnum.MinZ){
				Regler.position = new Vector3(this.transform.position.x, this.transform.position.y, rayCastHitInfo.point.z) + PositionsOffset;
				// For MinZ the zero point is the +z end, half of Gesamtlenght from the centre; Z
				// uses the -z end and MinX the +x end.
				NULLPROZENT = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z + Gesamtlenght/2);
			}
			
			if(axis == LAMenuSliderAxisEnum.Z){
				Regler.position = new Vector3(this.transform.position.x, this.transform.position.y, rayCastHitInfo.point.z) + PositionsOffset;
				NULLPROZENT = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z - Gesamtlenght/2);
			}

			if(axis == LAMenuSliderAxisEnum.MinX){
				Regler.position = new Vector3(rayCastHitInfo.point.x, this.transform.position.y, this.transform.position.z) + PositionsOffset;
				NULLPROZENT = new Vector3(this.transform.position.x + Gesamtlenght/2, this.transform.position.y, this.transform.position.z);
			}
			


			// Distance from the zero end divided by the length: with Gesamtlenght 2 and a hit 1.5
			// units from that end, setProzent is 0.75. The magnitude counts all three axes, and if
			// axis matches none of the three branches NULLPROZENT stays the zero vector.
			setProzent = (rayCastHitInfo.point - NULLPROZENT).magnitude/Gesamtlenght;
			SetValue = true;
			
		}
	}
	
	private Vector3 SetSphereAndCenter(Vector3 center){
		
		return center;

	}
	
}
