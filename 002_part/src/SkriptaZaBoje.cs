using UnityEngine;
//dodamo script na komad animacije u veruuu stagecaptain room prefab expolosionGotove

public class SkriptaZaBoje : MonoBehaviour {
	
	public float pocetnaX;//pocetnaX koja je od menad map sheta x
	public float pocetnaY;//pocetnaY koja je od menad map sheta x
	public float velicinaX;//sizeX koja je od menad map sheta x
	public float velicinaY;//sizeY koja je od menad map sheta x
	int velicinaslike = 1024;//veluicna shet animacije,
	/// <summary>
	/// This converts a pixel rectangle on a 1024 px square sheet into 0..1 UVs. For example, x 724
	/// gives about 0.707 and width 176 gives about 0.172.
	/// </summary>
	void Start () {
		//u shet animacije pocetna 724,                          0    velicinax 176,       sirina 452      dubina 160            176
		pocetnaX=pocetnaX/velicinaslike;// 0.7       1024  deljenje sa brojem width u capitan  texture   jer uokviruje pocetno u odnosu na full dimenzije shet   treba za uvror da stavi namesto u kod contribute                  
		pocetnaY=pocetnaY/velicinaslike;// 0   0
		velicinaX=velicinaX/velicinaslike;// 176/1024  sirina ko cevcica ispod glave    cap x dimenzije       same
		velicinaY=velicinaY/velicinaslike;// 452/1024  visina ko cevcica ispod glave    cap y dimenzije       same
		Mesh m = new Mesh();
		MeshFilter mf = new MeshFilter();
		mf=(MeshFilter) gameObject.GetComponent("MeshFilter");
		// mf.mesh gives this object its own mesh instance, so other objects sharing the mesh keep
		// their UVs.
		m = mf.mesh;
		
		Vector2 uv0 = new Vector2(pocetnaX, pocetnaY);
		Vector2 uv1 = new Vector2(pocetnaX+velicinaX, pocetnaY);
		Vector2 uv2 = new Vector2(pocetnaX, pocetnaY+velicinaY);
		Vector2 uv3 = new Vector2(pocetnaX+velicinaX, pocetnaY+velicinaY);
		
		// The mesh must have four vertices matching this corner order.
		m.uv=new Vector2[]{uv0, uv1, uv2, uv3};
		// Only this component is removed after one run. The UVs stay on the mesh.
		Destroy(this);
	}
	void Update () {
	}
}
