/*
 * When the player's trigger touches a tile's start marker, flags the parent tile as reached, which
 * RandomGenerator reads to find the player's tile. It also stores a respawn point 2 units above
 * that tile's start.
 */
using UnityEngine;

public class PlayerRandomTileCollider : MonoBehaviour {

    private const string RandomWorldTileStartPoint = "RandomWorldTileStartPoint";

    void OnTriggerEnter(Collider collider)
    {
        
        if (collider.transform.tag == RandomWorldTileStartPoint)
        {
            BaseRandomTile FatherWT = collider.transform.parent.GetComponent<BaseRandomTile>();
            FatherWT.hitPlayerThisFrame = true;
            FindObjectOfType<TestGame>().LastRandomTileStart = FatherWT.StartPoint.position + new Vector3(0,2,0);

        }
    }
}
