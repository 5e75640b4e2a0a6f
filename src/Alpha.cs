/*
 * At start, colors the first material with the inspector alpha. The RGB comes from the shared
 * world color or from the material's own color. Optionally, the shared transparent world material
 * is swapped in first and tiled to the object's z and y scale.
 */
using UnityEngine;

[RequireComponent(typeof(Renderer))]
public class Alpha : MonoBehaviour
{
    public bool SetWorldMaterial = false;
    public bool SetWorldColor = true;
    public float alpha = 1.0f;

    void Start()
    {
        Renderer rend = GetComponent<Renderer>();
        
        Color color = new Color();
        if (SetWorldColor)
        {
            color = new Color(TestGame.worldColor.r, TestGame.worldColor.g, TestGame.worldColor.b);
        }
        else
        {
            color = new Color(rend.materials[0].color.r, rend.materials[0].color.g, rend.materials[0].color.b);
        }


        if (SetWorldMaterial)
        {
            rend.material = TestGame.WorldMaterialTrans;
            Vector3 scale = transform.scale();
            rend.material.SetTextureScale("_MainTex", new Vector2(scale.z, scale.y));
            rend.material.SetTextureScale("_BumpMap", new Vector2(scale.z, scale.y));
        }

        // The color is read before the material swap. With SetWorldColor off, the old material's
        // RGB is carried over onto the transparent material.
        rend.materials[0].color = new Color(color.r, color.g, color.b, alpha);
    }
}
