/*
 * Spawns zombie prefabs at random x positions on either side of the origin and lines them up along
 * z using running offsets, one per group. Back spawns (prefabs 1 to 3) start past z 100.5 and move
 * toward +z. Front spawns (A to D) start before z 99.5 and move toward −z. Spawning into one group
 * increases the offsets of the groups after it, and moves their parent transforms, by 0.3. Start
 * spawns five zombies, loads saved experience totals from PlayerPrefs, and spawns five more when
 * the base total exceeds 1999. Update shows the shared static counters every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class InstantiateZombie : MonoBehaviour
{
	public GameObject Zombie1;

	public GameObject Zombie2;

	public GameObject Zombie3;

	public GameObject ZombieA;

	public GameObject ZombieB;

	public GameObject ZombieC;

	public GameObject ZombieD;

	public object Zombie;

	public int broj;

	[NonSerialized]
	public static int brojmrtvih;

	[NonSerialized]
	public static int experience;

	public TextMesh brMrtvih;

	public TextMesh xp;

	public bool boolposlao1;

	public bool boolposlao2;

	public bool boolposlao3;

	[NonSerialized]
	public static int totalxp;

	[NonSerialized]
	public static int totalxp1;

	[NonSerialized]
	public static int totalxp2;

	[NonSerialized]
	public static int totalxp3;

	[NonSerialized]
	public static int totalxp4;

	public GameObject TatkoZombiji1;

	public GameObject TatkoZombiji2;

	public GameObject TatkoZombiji3;

	public GameObject TatkoZombijiA;

	public GameObject TatkoZombijiB;

	public GameObject TatkoZombijiC;

	public GameObject TatkoZombijiD;

	/// <summary>
	/// The per-spawn shift of 0.3 along z, applied by Translate in each parent's own space: the IZA
	/// vector moves back parents toward +z and the ISPRED vector moves front parents toward −z.
	/// </summary>
	private Vector3 VektorSmerIZA;

	private Vector3 VektorSmerISPRED;

	public int brojzombija1;

	public int brojzombija2;

	/// <summary>
	/// Running z offsets, one per group. They are added to granicaIza for back spawns and
	/// subtracted from granicaIspred for front spawns. Each starts at 0.3 and only grows.
	/// </summary>
	private float koeficijentIza1;

	private float koeficijentIza2;

	private float koeficijentIza3;

	private float koeficijentIspredA;

	private float koeficijentIspredB;

	private float koeficijentIspredC;

	private float koeficijentIspredD;

	/// <summary>
	/// The z boundaries: back rows start past 100.5 and front rows before 99.5, which leaves a
	/// one-unit gap between them.
	/// </summary>
	private float granicaIza;

	private float granicaIspred;

	/// <summary>
	/// These fields are private and unserialized, so the values set here are the ones used at
	/// runtime; the public prefab and parent references come from the inspector.
	/// </summary>
	public InstantiateZombie()
	{
		VektorSmerIZA = new Vector3(0f, 0f, 0.3f);
		VektorSmerISPRED = new Vector3(0f, 0f, -0.3f);
		koeficijentIza1 = 0.3f;
		koeficijentIza2 = 0.3f;
		koeficijentIza3 = 0.3f;
		koeficijentIspredA = 0.3f;
		koeficijentIspredB = 0.3f;
		koeficijentIspredC = 0.3f;
		koeficijentIspredD = 0.3f;
		granicaIza = 100.5f;
		granicaIspred = 99.5f;
	}

	static InstantiateZombie()
	{
	}

	public virtual void Start()
	{
		Instanciraj5Zombija();
		// These are loaded after the first wave, so only the bonus wave depends on them. For
		// example, a stored 2000 gives ten spawns and 1999 gives five.
		totalxp = PlayerPrefs.GetInt("experience");
		totalxp1 = PlayerPrefs.GetInt("experience1");
		totalxp2 = PlayerPrefs.GetInt("experience2");
		totalxp3 = PlayerPrefs.GetInt("experience3");
		totalxp4 = PlayerPrefs.GetInt("experience4");
		if (totalxp > 1999)
		{
			Instanciraj5Zombija();
		}
	}

	public virtual void MakeMyDay()
	{
		InstancirajZombijaA();
		InstancirajZombijaB();
		InstancirajZombijaC();
		InstancirajZombijaD();
	}

	public virtual void InstancirajZombija()
	{
		float num = 62f;
		float num2 = 75f;
		float z = 0f;
		float z2 = 0f;
		float num3 = 0f;
		// Integer Range excludes its max, so this is 1 or 2. That picks the band [62,75] or
		// [−75,−62] with even odds.
		int num4 = UnityEngine.Random.Range(1, 3);
		if (num4 == 1)
		{
			num3 = UnityEngine.Random.Range(num, num2);
		}
		else
		{
			num3 = UnityEngine.Random.Range(0f - num2, 0f - num);
		}
		Quaternion identity = Quaternion.identity;
		Vector3 pos = new Vector3(num3, z, z2);
		// Returns 1, 2 or 3, and 3 falls to default. For example, the first case-1 spawn lands at
		// z = 100.5 + 0.3 = 100.8 and leaves koeficijentIza1 at 0.6.
		switch (UnityEngine.Random.Range(1, 4))
		{
		case 1:
		{
			GameObject gameObject3 = (GameObject)UnityEngine.Object.Instantiate(Zombie1, new Vector3(pos.x, -1.74f, pos.z + granicaIza + koeficijentIza1), identity);
			gameObject3.transform.parent = TatkoZombiji3.transform;
			koeficijentIza1 += 0.3f;
			break;
		}
		case 2:
		{
			GameObject gameObject2 = (GameObject)UnityEngine.Object.Instantiate(Zombie2, new Vector3(pos.x, -1.21f, pos.z + granicaIza + koeficijentIza2), identity);
			gameObject2.transform.parent = TatkoZombiji2.transform;
			// Moving this parent also moves its existing children, keeping them in step with the
			// koeficijentIza1 increase below.
			TatkoZombiji3.transform.Translate(VektorSmerIZA);
			koeficijentIza1 += 0.3f;
			koeficijentIza2 += 0.3f;
			break;
		}
		default:
		{
			GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(Zombie3, new Vector3(pos.x, -1.26f, pos.z + granicaIza + koeficijentIza3), identity);
			gameObject.transform.parent = TatkoZombiji1.transform;
			TatkoZombiji2.transform.Translate(VektorSmerIZA);
			TatkoZombiji3.transform.Translate(VektorSmerIZA);
			koeficijentIza1 += 0.3f;
			koeficijentIza2 += 0.3f;
			koeficijentIza3 += 0.3f;
			break;
		}
		}
	}

	public virtual void InstancirajZombijaA()
	{
		// Incremented before use, so the first A spawn sits at z = 99.5 − 0.7 = 98.8. Each A call
		// and each B call adds 0.4 here.
		koeficijentIspredA += 0.4f;
		int num = 65;
		int max = 90;
		float z = -1.54f;
		float z2 = 0f;
		int num2 = 0;
		int num3 = UnityEngine.Random.Range(1, 3);
		if (num3 == 1)
		{
			// Integer Range gives 65..89 on this side and −90..−66 on the other.
			num2 = UnityEngine.Random.Range(num, max);
		}
		else
		{
			num2 = UnityEngine.Random.Range(0 - max, 0 - num);
		}
		Quaternion identity = Quaternion.identity;
		Vector3 pos = new Vector3(num2, z, z2 + granicaIspred - koeficijentIspredA);
		koeficijentIspredC += 0.3f;
		koeficijentIspredD += 0.3f;
		// Shifts the C and D parents, with their children, to match the offset increases just
		// above.
		TatkoZombijiC.transform.Translate(VektorSmerISPRED);
		TatkoZombijiD.transform.Translate(VektorSmerISPRED);
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(ZombieA, pos, identity);
		gameObject.transform.parent = TatkoZombijiA.transform;
	}

	public virtual void InstancirajZombijaB()
	{
		int num = 65;
		int max = 90;
		float z = -1.6f;
		float z2 = 0f;
		int num2 = 0;
		int num3 = UnityEngine.Random.Range(1, 3);
		if (num3 == 1)
		{
			num2 = UnityEngine.Random.Range(num, max);
		}
		else
		{
			num2 = UnityEngine.Random.Range(0 - max, 0 - num);
		}
		Quaternion identity = Quaternion.identity;
		// Read before its own increment, so the first B spawn lands at z = 99.5 − 0.3 = 99.2.
		Vector3 pos = new Vector3(num2, z, z2 + granicaIspred - koeficijentIspredB);
		koeficijentIspredB += 0.3f;
		koeficijentIspredA += 0.4f;
		koeficijentIspredC += 0.3f;
		koeficijentIspredD += 0.3f;
		// B moves A, C and D; A moves C and D; C moves only D; D moves nothing.
		TatkoZombijiA.transform.Translate(VektorSmerISPRED);
		TatkoZombijiC.transform.Translate(VektorSmerISPRED);
		TatkoZombijiD.transform.Translate(VektorSmerISPRED);
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(ZombieB, pos, identity);
		gameObject.transform.parent = TatkoZombijiB.transform;
	}

	public virtual void InstancirajZombijaC()
	{
		int num = 80;
		int max = 85;
		float z = -1.8f;
		float z2 = 0f;
		int num2 = 0;
		int num3 = UnityEngine.Random.Range(1, 3);
		if (num3 == 1)
		{
			num2 = UnityEngine.Random.Range(num, max);
		}
		else
		{
			num2 = UnityEngine.Random.Range(0 - max, 0 - num);
		}
		Quaternion identity = Quaternion.identity;
		Vector3 pos = new Vector3(num2, z, z2 + granicaIspred - koeficijentIspredC);
		koeficijentIspredC += 0.3f;
		koeficijentIspredD += 0.3f;
		TatkoZombijiD.transform.Translate(VektorSmerISPRED);
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(ZombieC, pos, identity);
		gameObject.transform.parent = TatkoZombijiC.transform;
	}

	public virtual void InstancirajZombijaD()
	{
		int num = 80;
		int max = 95;
		float z = -1.8f;
		float z2 = 0f;
		int num2 = 0;
		int num3 = UnityEngine.Random.Range(1, 3);
		if (num3 == 1)
		{
			num2 = UnityEngine.Random.Range(num, max);
		}
		else
		{
			num2 = UnityEngine.Random.Range(0 - max, 0 - num);
		}
		Quaternion identity = Quaternion.identity;
		// This offset increases on every A, B, C and D call, so D rows spread fastest.
		Vector3 pos = new Vector3(num2, z, z2 + granicaIspred - koeficijentIspredD);
		koeficijentIspredD += 0.3f;
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(ZombieD, pos, identity);
		gameObject.transform.parent = TatkoZombijiD.transform;
	}

	public virtual void Instanciraj5Zombija()
	{
		for (int i = 0; i < 5; i++)
		{
			InstancirajZombija();
		}
	}

	public virtual void Instanciraj7Zombija()
	{
		UnityEngine.Debug.Log("Upravo pravi 7 obicnih zombija");
		// Logs the current Time.timeScale before the seven spawns.
		UnityEngine.Debug.Log(Boo.Lang.Runtime.RuntimeServices.op_Addition("timescale ", Time.timeScale));
		for (int i = 0; i < 7; i++)
		{
			InstancirajZombija();
		}
	}

	public virtual void Update()
	{
		// The counters are static, so every instance displays the same values, whatever code
		// changes them.
		brMrtvih.text = brojmrtvih.ToString();
		xp.text = experience.ToString();
	}

	public virtual void Main()
	{
	}
}
