/*
 * Builds the achievement board at start. Twenty copies of a template are laid out in a grid and
 * labelled from World.achievmentController. Each copy shows either its earned or its unearned
 * child, depending on World.achievmentData.
 */
using UnityEngine;
using System.Collections.Generic;

public class AchievmentRenderer : MonoBehaviour {

    public GameObject BaseObject;

    private List<GameObject> AchievmentFelder = new List<GameObject>();


	void Start () 
    {
	    for(int i = 0; i < 20; i++)
        {
            // j is the column, in effect i / 5. For i = 7, j = 1, so the row offset is 7 - 5 = 2,
            // which places the copy at y - 4 and z + 2.5.
            int j = ((i * 4) / 20);
            AchievmentFelder.Add((GameObject)Object.Instantiate(BaseObject));
            AchievmentFelder[i].transform.position = new Vector3(transform.position.x,
                                                                 transform.position.y - (i - (j*20/4))*2,
                                                                 transform.position.z + (j-0.5f)*5);
            AchievmentFelder[i].GetComponentInChildren<TextMesh>().text = World.achievmentController.getStrings(i);
            
            // Exactly one of the two children is active for each field.
            AchievmentFelder[i].transform.FindChild("HasRenderer").gameObject.SetActive(World.achievmentData.HasAchievment[i]);
            AchievmentFelder[i].transform.FindChild("HasNotRenderer").gameObject.SetActive(!World.achievmentData.HasAchievment[i]);
        }
        // The template is deactivated only after the loop, so the copies are made from an active
        // template and stay visible.
        BaseObject.SetActive(false);
	}
	

	void Update () {

	}
}
