using UnityEngine;

/// <summary>
/// StartUpTexture nutzt Materialien, um Texte darzustellen, ändert dann die Texte, je nach
/// derzeitigem Gebrauch
/// </summary>
[RequireComponent(typeof(Renderer))]
public class StartUpMaterial : MonoBehaviour 
{
	public Material[] materials;
	public StartUpMaterialEnum enu;
	
	// Use this for initialization
	void Start () {
		if (enu == StartUpMaterialEnum.CrouchTutorial || enu == StartUpMaterialEnum.JumpTutorial)
		{
			int matID = 0;
			
			// For crouch and jump, materials needs index 0 for VR and index 1 for non-VR.
			if (!World.optionsData.UseVR) matID = 1;
			
			renderer.material = materials[matID];
		}
		
		if (enu == StartUpMaterialEnum.WalkTutorial)
		{
			// With no VR and control kind 0, the walk sign is removed. So materials[0] is used
			// only for VR here.
			if (World.optionsData.NonVRControllKind == 0 && !World.optionsData.UseVR) Destroy(this.gameObject);
			else 
			{
				int matID = 0;
				
				if (!World.optionsData.UseVR)
				{
					// Walk needs three materials: 0 for VR, 1 for stick, 2 for touch pad.
					if (World.optionsData.NonVRControllKind == 1) matID = 1;
					else if (World.optionsData.NonVRControllKind == 2) matID = 2;
				}
			
				renderer.material = materials[matID];
			}
		}
	}


}//class
