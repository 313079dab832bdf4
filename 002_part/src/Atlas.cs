/*
 * Sets the UV coordinates of this object's mesh to one rectangle of a texture grid, then removes
 * the component. Start turns kolona, red, duzina and visina into fractions of Tiles, writes four
 * corners into the MeshFilter's mesh, and calls Destroy.
 */
using UnityEngine;

public class Atlas : MonoBehaviour
{
    public int red;
    public int kolona;
    private Vector2 uvv1, uvv2, uvv3, uvv4;
    public int duzina = 1, visina = 1;
    public float Tiles = 16f;
    // Use this for initialization
    void Start()
    {

        // Each cell is 1/Tiles wide. With Tiles 16, kolona 2 and duzina 1, x runs from 2/16 =
        // 0.125 to 3/16 = 0.1875.
        uvv1.x = kolona * (1.0f / Tiles);
        uvv1.y = red * (1.0f / Tiles);

        uvv2.x = (kolona + duzina)*(1.0f / Tiles);
        uvv2.y = red * (1.0f / Tiles);

        uvv3.x = (kolona + duzina)*(1.0f / Tiles);
        uvv3.y =(red+visina)*(1.0f / Tiles);

        uvv4.x = kolona * (1.0f / Tiles);
        uvv4.y = (red+visina)*(1.0f / Tiles);
        
        Mesh mesh = new Mesh();
        MeshFilter filter = new MeshFilter();
        filter = (MeshFilter) gameObject.GetComponent("MeshFilter");
        mesh = filter.mesh;

        // The corners go in the order uvv1, uvv2, uvv4, uvv3, so this array of four must match the
        // mesh's vertex count and vertex order.
        mesh.uv = new Vector2[]{uvv1,uvv2,uvv4,uvv3};

        // Only this component is removed; the UVs stay on the mesh.
        Destroy(this);
    }
}
