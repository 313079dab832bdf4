/*
 * Works like Atlas, computing the same four UV corners from kolona, red, duzina, visina and Tiles,
 * but writes them to the mesh in a different corner order.
 */
using UnityEngine;

public class Atlas1 : MonoBehaviour
{
    public int red;
    public int kolona;
    private Vector2 uvv1, uvv2, uvv3, uvv4;
    public int duzina = 1, visina = 1;
    public float Tiles = 16f;
    // Use this for initialization
    void Start()
    {

        uvv1.x = kolona * (1.0f / Tiles);
        uvv1.y = red * (1.0f / Tiles);

        uvv2.x = (kolona + duzina) * (1.0f / Tiles);
        uvv2.y = red * (1.0f / Tiles);

        // With red 3, visina 2 and Tiles 16, y runs from 3/16 = 0.1875 to 5/16 = 0.3125.
        uvv3.x = (kolona + duzina) * (1.0f / Tiles);
        uvv3.y = (red + visina) * (1.0f / Tiles);

        uvv4.x = kolona * (1.0f / Tiles);
        uvv4.y = (red + visina) * (1.0f / Tiles);

        Mesh mesh = new Mesh();
        MeshFilter filter = new MeshFilter();
        filter = (MeshFilter)gameObject.GetComponent("MeshFilter");
        mesh = filter.mesh;

        // The order here is uvv1, uvv3, uvv2, uvv4, which pairs diagonal corners with the mesh's
        // second and third vertices.
        mesh.uv = new Vector2[] { uvv1, uvv3, uvv2, uvv4 };

        Destroy(this);
    }
}
