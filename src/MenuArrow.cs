/*
 * Fades this arrow's material alpha every frame from the parent's local yaw. Alpha is 1 at
 * WinkelVon, falls linearly to 0 at WinkelBis, and is 0 outside that range. Rechtshändig selects a
 * range that rises in angle (WinkelVon below WinkelBis) or falls. Separate branches handle ranges
 * that cross 0/360.
 */
using UnityEngine;

[RequireComponent(typeof(MeshRenderer))]
public class MenuArrow : MonoBehaviour
{
    public bool Rechtshändig;
    
    public float WinkelVon;
    public float WinkelBis;

    private float Winkel
    {
        get
        {
            return transform.parent.localEulerAngles.y;
        }
    }

    private float DrehsymmetrieWinkel = 180;

    private float alpha
    {
        get
        {
            if(Rechtshändig)
            {
                // Wrap case for a range starting below zero. For example, WinkelVon -30, WinkelBis
                // 30 and yaw 340 give a1 10, a2 60 and alpha about 0.83. Yaw 0 later gives 0.5
                // through the normal branch.
                if (WinkelVon < 0 && Winkel > 360 + WinkelVon)
                {
                    float a1 = Winkel - 360 - WinkelVon;
                    float a2 = WinkelBis - WinkelVon;
                    return 1 - a1 / a2;
                }
                if (Winkel < WinkelVon) return 0;
                if (Winkel >= WinkelVon && Winkel <= WinkelBis) return 1 - ((Winkel - WinkelVon) / (WinkelBis - WinkelVon));
                if (Winkel > WinkelBis) return 0;
            }

            if (!Rechtshändig)
            {
                // Mirror wrap for WinkelVon above 360. For example, WinkelVon 390, WinkelBis 330
                // and yaw 10 give a1 20, a2 60 and alpha about 0.67.
                if (WinkelVon > 360 && Winkel < WinkelVon - 360)
                {
                    float a1 = WinkelVon - 360 - Winkel;
                    float a2 = WinkelVon - WinkelBis;
                    return 1 - a1 / a2;
                }
                if (Winkel > WinkelVon) return 0;
                if (Winkel <= WinkelVon && Winkel >= WinkelBis) return (Winkel - WinkelBis) / (WinkelVon - WinkelBis);
                if (Winkel < WinkelBis) return 0;                     
            }

            return 0;
         }
    }

    void Start()
    {
    
    }

    void Update()
    {
        renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, alpha);            
       
    }
}
