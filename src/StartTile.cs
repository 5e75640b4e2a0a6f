/*
 * First tile of the chain. ConnectPoints is overridden to do nothing, so the tile stays where
 * RandomGenerator placed it.
 */
using UnityEngine;

public class StartTile : BaseRandomTile
{
    public override void ConnectPoints()
    {
        
    }

}
