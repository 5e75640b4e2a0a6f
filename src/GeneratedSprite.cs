/*
 * Builds a one-unit square quad at start and puts it in the MeshFilter's mesh, and in the
 * MeshCollider when one exists. Start appends to the public vertex, triangle and UV lists rather
 * than replacing them. The lists hold exactly one quad only if they start empty.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(MeshFilter))]
public class GeneratedSprite : MonoBehaviour
{
    Mesh mesh;
    MeshCollider meshCollider;

    public bool centralise = true;

    [HideInInspector]
    public List<Vector3> newVertices = new List<Vector3>();
    [HideInInspector]
    public List<int> newTriangles = new List<int>();
    [HideInInspector]
    public List<Vector2> newUV = new List<Vector2>();

    void Start()
    {
        mesh = GetComponent<MeshFilter>().mesh;
        meshCollider = GetComponent<MeshCollider>();
        
        float x = 0.0f;
        float y = 0.0f;
        float z = 0.0f;
        // Centring shifts the square from x 0..1, y 0..-1 to x -0.5..0.5, y 0.5..-0.5, putting its
        // middle on the local origin.
        if(centralise)
        {
            x = -0.5f;
            y = 0.5f;
        }

        // Vertices
        newVertices.Add(new Vector3(x+0, y+0, z));
        newVertices.Add(new Vector3(x+1, y+0, z));
        newVertices.Add(new Vector3(x+1, y-1, z));
        newVertices.Add(new Vector3(x+0, y-1, z));
        
        // triangles
        newTriangles.Add(0);
        newTriangles.Add(1);
        newTriangles.Add(3);
        newTriangles.Add(1);
        newTriangles.Add(2);
        newTriangles.Add(3);

        // UV
        newUV.Add(new Vector3(0, 1));
        newUV.Add(new Vector3(1, 1));
        newUV.Add(new Vector3(1, 0));
        newUV.Add(new Vector3(0, 0));

        

        mesh.Clear();
        mesh.vertices = newVertices.ToArray();
        mesh.triangles = newTriangles.ToArray();
        mesh.uv = newUV.ToArray();
        mesh.Optimize();
        mesh.RecalculateNormals();
        mesh.name = "Prozedural Sprite";

        if (meshCollider != null)
        {
            meshCollider.sharedMesh = mesh;
        }
    }

    void Update()
    {

    }
}
