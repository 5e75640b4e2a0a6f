/*
 * A rotating pickup. At start it gets a random color, tints its collect particle animation and
 * material to match, and hides its permanent particles in low quality mode. When the collider
 * named Player enters its trigger, it adds 25 points to the TestGame score and, unless low quality
 * is on, shows the burst pushed along the look direction. It then destroys itself at once and its
 * parent two seconds later.
 */
using System;
using UnityEngine;

public class BaseCollectable : MonoBehaviour
{
	private const int Score = 25;

	public GameObject CollectParticle;

	public GameObject PermanentParticles;

	private void Start()
	{
		renderer.materials[0].color = Helper.GetRandomAcceptableColor();

		ParticleAnimator ani = CollectParticle.GetComponent<ParticleAnimator>();
		ParticleRenderer particleRenderer = CollectParticle.GetComponent<ParticleRenderer>();
		// Assumes colorAnimation holds at least five colors; each is multiplied by the pickup
		// color.
		Color[] col = new Color[5];
		for (int i = 0; i < 5; i++)
		{
			col[i] = ani.colorAnimation[i] * this.renderer.materials[0].color;
		}
		ani.colorAnimation = col;
		particleRenderer.material.SetColor("_TintColor", this.renderer.materials[0].color);

		if(World.optionsData.LowQualityActivated)
		{
			PermanentParticles.SetActive(false);
		}
	}

	private void Update()
	{
		transform.RotateAround(transform.position,
			new Vector3(0, 1, 0),
			Time.deltaTime);
	}


	private void OnTriggerEnter(Collider collider)
	{
		if (collider.name == "Player")
		{
			GameObject.FindObjectOfType<TestGame>().AddPointsToScore(Score, true, true);

			if (!World.optionsData.LowQualityActivated)
			{
				CollectParticle.SetActive(true);
				CollectParticle.transform.position += World.cameraController.LookDirection * 1.5f;
			}

			Destroy(transform.parent.gameObject, 2f);
			Destroy(gameObject);
		}
				
	}

	private void ResetPosition()
	{
		transform.position = new Vector3((1 - 2 * UnityEngine.Random.value) * 5, 0.2f,
			(1 - 2 * UnityEngine.Random.value) * 5);
	}
}
