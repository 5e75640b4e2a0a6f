/*
 * Sets the tiling of the renderer material's main and bump textures from the two inspector vectors
 * at start. Each texture has its own on/off flag.
 */
using UnityEngine;

public class AdjustMaterial : MonoBehaviour
{
    public bool AdjustMainTex = true;
    public bool AdjustBumped = true;

    public Vector2 TilingMain = new Vector2(1,1);
    public Vector2 TilingBump = new Vector2(1,1);

    void Start()
    {
       if (AdjustMainTex) renderer.material.SetTextureScale("_MainTex", new Vector2(TilingMain.x, TilingMain.y));
       if (AdjustBumped) renderer.material.SetTextureScale("_BumpMap", new Vector2(TilingBump.x, TilingBump.y));
    }
}
