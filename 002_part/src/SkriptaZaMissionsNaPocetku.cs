/*
 * Fills three mission boxes with the first three missions not yet done. Start builds 25
 * descriptions and then calls ProveriA. ProveriA reads 25 saved flags into achi, where index i
 * matches description i and texture i. It collects the indices whose flag is 0 and writes each
 * one's text into two text meshes and its texture onto a box's material.
 */
using UnityEngine;

public class SkriptaZaMissionsNaPocetku : MonoBehaviour {

	public Texture[] teksture;
	private int[] achi;
	public TextMesh[] opis;
	public TextMesh[] opisispod;
	private string[] tekstOpis;
	public GameObject[] kutije;

	// Use this for initialization
	void Start () {
		// tekstOpis, achi and teksture share one index order, so teksture must list its textures
		// in this same order.
		tekstOpis=new string[25];
		tekstOpis[0]="Kill 5 zombies";
		tekstOpis[1]="Collect laser sword";
		tekstOpis[2]="10 zombies combo";
		tekstOpis[3]="Collect 5 boxes";
		tekstOpis[4]="Kill 25 zombies";
		tekstOpis[5]="Collect chainsaw";
		tekstOpis[6]="Kill 100 zombies";
		tekstOpis[7]="Upgrade handgun - 1000 more total xp";
		tekstOpis[8]="50 zombie combo";
		tekstOpis[9]="Collect laser cannon";
		tekstOpis[10]="50 near death kills - with less than 30 health";
		tekstOpis[11]="Upgrade rifle and laser sword - 3000 more total xp";
		tekstOpis[12]="Kill Hulk";
		tekstOpis[13]="100 zombie combo";
		tekstOpis[14]="Upgrade chainsaw - 8000 more total xp";
		tekstOpis[15]="Kill 500 zombies";
		tekstOpis[16]="Kill 100 zombies with starting weapon";
		tekstOpis[17]="Collect 50 boxes";
		tekstOpis[18]="Kill two kings";
		tekstOpis[19]="Kill 100 zombies with full health";
		tekstOpis[20]="Kill 1000 zombies";
		tekstOpis[21]="200 zombies combo";
		tekstOpis[22]="Upgrade laser cannon - 25000 more total xp";
		tekstOpis[23]="Kill 10 kings";
		tekstOpis[24]="Kill 2000 zombies";
		// achi has to exist before ProveriA, which writes into it.
		achi=new int[25];
		ProveriA();

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	private void ProveriA(){
		// A missing key reads as 0, so a mission never recorded counts as not done.
		achi[0]=PlayerPrefs.GetInt("Ach5Z",0);
		achi[1]=PlayerPrefs.GetInt("AchLmac",0);
		achi[2]=PlayerPrefs.GetInt("AchFr",0);
		achi[3]=PlayerPrefs.GetInt("Ach5K",0);
		achi[4]=PlayerPrefs.GetInt("Ach25Z",0);
		achi[5]=PlayerPrefs.GetInt("AchTes",0);
		achi[6]=PlayerPrefs.GetInt("Ach100Z",0);
		achi[7]=PlayerPrefs.GetInt("AchBoljiP",0);
		achi[8]=PlayerPrefs.GetInt("AchFrI",0);
		achi[9]=PlayerPrefs.GetInt("AchTop",0);
		achi[10]=PlayerPrefs.GetInt("AchYipp",0);
		achi[11]=PlayerPrefs.GetInt("AchBMIP",0);
		achi[12]=PlayerPrefs.GetInt("AchHulk",0);
		achi[13]=PlayerPrefs.GetInt("AchFrII",0);
		achi[14]=PlayerPrefs.GetInt("AchBoljaTes",0);
		achi[15]=PlayerPrefs.GetInt("Ach500Z",0);
		achi[16]=PlayerPrefs.GetInt("AchKitch",0);
		achi[17]=PlayerPrefs.GetInt("Ach50K",0);
		achi[18]=PlayerPrefs.GetInt("AchKingMali",0);
		achi[19]=PlayerPrefs.GetInt("AchNoScr",0);
		achi[20]=PlayerPrefs.GetInt("Ach1000Z",0);
		achi[21]=PlayerPrefs.GetInt("AchFrIII",0);
		achi[22]=PlayerPrefs.GetInt("AchBoljiTop",0);
		achi[23]=PlayerPrefs.GetInt("AchKing",0);
		achi[24]=PlayerPrefs.GetInt("Ach2000Z",0);
		int j=0;
		// For example, flags 1,1,0,1,0,0,… give niz = {2,4,5}, which shows "10 zombies combo",
		// "Kill 25 zombies" and "Collect chainsaw".
		int[] niz=new int[3];
		for(int i=0;i<achi.Length;i++){
			// Only the first three zeros are kept. If fewer than three remain, j counts those
			// found and the slots past it are left as they are.
			if(j<3&&achi[i]==0){
				niz[j]=i;
				j++;
			}else{

			}
		}

		// The loop runs only to j. With one unfinished mission, only opis[0], opisispod[0] and
		// kutije[0] change, and the others keep their scene content. Each of the three arrays
		// needs at least three entries.
		for(int i=0;i<j;i++){
			opis[i].text=tekstOpis[niz[i]];
			// The lower text copies the upper one, so the pair always shows the same words.
			opisispod[i].text=opis[i].text;
			kutije[i].renderer.material.mainTexture=teksture[niz[i]];
		}

	}
}
