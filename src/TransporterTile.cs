/*
 * Moving-platform tile. Difficulty sets the railing, how far the end point may be displaced and
 * how long the transporter waits. Random settings place the end point, a coin along the way and
 * the transporter's path. The player entering the trigger starts the ride.
 */
using UnityEngine;

public class TransporterTile : BaseRandomTile 
{
    public Transform Gelaender;
    public Transform StartTile;
    public Transform ConnectPoint;
    private Vector3 RaumVector = new Vector3();
    private Vector3 VerbindungsVector;
    public Transporter transporter;
	
    float timeToEnd = 8.0f;
    

    public override void ApplyDifficultySettings()
    {
        if (TestGame.difficulty == Difficulty.veryEasy)
        {
            Gelaender.gameObject.SetActive(true);
            // The end point may move up to this far on each axis: very easy allows 2, very hard
            // 20.
            RaumVector = new Vector3(2, 2, 2);
            transporter.WaitTime = 20;
        }
        if (TestGame.difficulty == Difficulty.easy)
        {
            Gelaender.gameObject.SetActive(true);
            RaumVector = new Vector3(5, 5, 5);
            transporter.WaitTime = 5;
        }
        if (TestGame.difficulty == Difficulty.normal)
        {
            Gelaender.gameObject.SetActive(true);
            RaumVector = new Vector3(10, 10, 10);
            transporter.WaitTime = 3;
        }
        if (TestGame.difficulty == Difficulty.hard)
        {
            Gelaender.gameObject.SetActive(false);
            RaumVector = new Vector3(10, 10, 10);
            transporter.WaitTime = 1;
        }
        if (TestGame.difficulty == Difficulty.veryHard)
        {
            Gelaender.gameObject.SetActive(false);
            RaumVector = new Vector3(20, 20, 20);
            transporter.WaitTime = 0;
        }
    }

    public override void ApplyRandomSettings()
    {
        // x and y shift either way by RandomNorm times the range, but z moves only forward; on
        // normal, z lands 0 to 10 units past ConnectPoint.
        EndPoint.position = ConnectPoint.position + new Vector3(RandomNorm * RaumVector.x, RandomNorm * RaumVector.y, Random.value * RaumVector.z);
        // Path from the tile origin to the end point, less an offset of 1.5 up and 1.5 forward.
        VerbindungsVector = EndPoint.position - transform.position - new Vector3(0,1.5f,1.5f);
        // The first coin lands at a random fraction of that path.
        CoinTransforms[0].position += VerbindungsVector * Random.value;
        transporter.ZielVector = VerbindungsVector;
        // The transporter gets the path and an 8 second travel time.
        transporter.TimeToEnd = timeToEnd;
    }

    void OnTriggerEnter(Collider collider)
    {
        // Matches by object name, so the player object must be named "Player".
        if (collider.gameObject.name == "Player")
        {
            transporter.StartButton = true;
        }
    }
}
