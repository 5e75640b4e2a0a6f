/*
 * Shows a help text and texture when the object is clicked and hides both again when the look
 * leaves it, through handlers hooked to the inherited OnClicked and OnLeaved events in Start.
 */
using UnityEngine;

public class LAQuestionmark : LookAbleGameObject {
	
	public GUITexture texture;
	public TextMesh text;

	private void Start(){
		base.Start();
		OnClicked += StartCoroutine;
		OnLeaved += EndCoroutine;
	}
	
	private void StartUpQuestionmark(){
		this.text.gameObject.SetActive(true);
		this.texture.gameObject.SetActive(true);
	}
	
	private void CloseQuestionmark(){
		this.text.gameObject.SetActive(false);
		this.texture.gameObject.SetActive(false);
	}
	
	
	private void StartCoroutine(){
			StartUpQuestionmark();
	}
	
	private void EndCoroutine(){
		CloseQuestionmark();
	}
	
}
