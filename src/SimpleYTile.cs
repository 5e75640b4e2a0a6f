/*
 * Forking tile. Difficulty chooses a tilt angle for one branch. Random settings tilt that branch,
 * stretch the tile sideways and turn it about the vertical axis. ConnectPoints first lets the base
 * join the tile, then shifts both branches so each meets its connection point.
 */
using UnityEngine;

public class SimpleYTile : BaseRandomTile {

    public Transform ConnectPoint1a;

    public Transform ConnectPoint1b;

    public Transform ConnectPoint2a;

    public Transform ConnectPoint2b;

    public Transform Tile;

    public Transform Tile1;

    public Transform Tile2;

    private float height;


    public override void ApplyDifficultySettings()
    {
        // Degrees used by ApplyRandomSettings to tilt Tile1, from 10 on very easy up to 55 on very
        // hard.
        if (TestGame.difficulty == Difficulty.veryEasy)
        {
            height = 10;
        }
        if (TestGame.difficulty == Difficulty.easy)
        {
            height = 25;
        }
        if (TestGame.difficulty == Difficulty.normal)
        {
            height = 40;
        }
        if (TestGame.difficulty == Difficulty.hard)
        {
            height = 50;
        }
        if (TestGame.difficulty == Difficulty.veryHard)
        {
            height = 55;
        }
    }

    public override void ApplyRandomSettings()
    {       
        Tile1.RotateAround(transform.position,new Vector3(1,0,0),RandomNorm*height);
        // The x scale lies between 0.25 and 1: Random.value 0 gives 1/4, and 1 gives 4/4.
        transform.localScale = new Vector3((1 + 3 * Random.value) * 1 / 4f, 1, 1);
        transform.RotateAround(transform.position, new Vector3(0, 1, 0), RandomNorm * 45);
    }


    public override void ConnectPoints()
    {
        base.ConnectPoints();
        // Moving a branch by a minus b puts its b point exactly on its a point.
        Tile1.position += ConnectPoint1a.position - ConnectPoint1b.position;
        Tile2.position += ConnectPoint2a.position - ConnectPoint2b.position;
    }
}
