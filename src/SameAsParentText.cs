/*
 * Every frame, copies the parent's TextMesh text into this object's TextMesh; both components are
 * looked up once at start.
 */
using UnityEngine;

[RequireComponent(typeof(TextMesh))]
public class SameAsParentText : MonoBehaviour {

	private TextMesh parentTextMesh;
	private TextMesh Text;
	
	void Start ()
	{
		parentTextMesh = transform.parent.GetComponent<TextMesh>();
		Text = GetComponent<TextMesh>();
	}
		
	void Update ()
	{
		Text.text = parentTextMesh.text;
	}
}
