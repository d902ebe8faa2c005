/*
 * Spawns heart icons and empties or fills them as the VIDA preference changes. Start waits 0.1
 * seconds, spawns hearts named Heart(Clone)0 and onward, and then finds three of them by those
 * names.
 */
using UnityEngine;
using System.Collections;

public class HeartSystem : MonoBehaviour 
{

	public GameObject Hearts;
	
	public Vector3[] heartPosition = new Vector3[3];
	
	public int i;
	public int MaxHeart;
	public float posX;
	public int vida;
	public int MaxVida;
	public GameObject[] HeartsCont = new GameObject[3];
	
	
	IEnumerator Start () 
	{
		yield return new WaitForSeconds(0.1f);
	    spawnHeart();
		findHeart();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The hearts are found 0.1 seconds after Start; until then there is none to update.
		if(HeartsCont[2] == null)
			return;
		
		vida = PlayerPrefs.GetInt("VIDA");
		
		// A drop from 3 to 2 empties HeartsCont[2], so here vida must stay in 0 to 2 to index the
		// array.
		if(vida < MaxVida)
		{	
			HeartTexture HT1 = (HeartTexture)HeartsCont[vida].GetComponent(typeof(HeartTexture));
			HT1.cheio = 0;
			MaxVida = vida;
			
		}
		
		// Also empties the third heart when life falls from 3 straight to 1, where the step above
		// only empties HeartsCont[1].
		if(vida == 1)
		{
			HeartTexture HT1 = (HeartTexture)HeartsCont[2].GetComponent(typeof(HeartTexture));
			HT1.cheio = 0;
		}
		
		
		if(vida > MaxVida)
		{	
			HeartTexture HT1 = (HeartTexture)HeartsCont[vida - 1].GetComponent(typeof(HeartTexture));
			HT1.cheio = 1;
			MaxVida = vida;
		}
		
		// Also fills the second heart when life jumps from 1 to 3.
		if(vida == 3)
		{
			
			HeartTexture HT1 = (HeartTexture)HeartsCont[1].GetComponent(typeof(HeartTexture));
			HT1.cheio = 1;
		
		}
			
		
	}
	
	public void spawnHeart()
	{
		// Hearts sit 0.05 apart, starting at posX plus 0.05. A MaxHeart above 3 overruns
		// heartPosition.
		for(i = 0; i < MaxHeart; i++)
		{	
			posX = posX +0.05f;
			heartPosition[i].y = 0.44f;
			heartPosition[i].x = posX; 
			GameObject Hearteiro = Instantiate(Hearts, heartPosition[i], transform.rotation) as GameObject;
			Hearteiro.name = "Heart(Clone)" + i;
		}
			
	}
	
	public void findHeart()
	{
		for(int i2 = 0; i2 < 3; i2++)
		{
			HeartsCont[i2] = GameObject.Find("Heart(Clone)" + i2);
		}
			
	}
}
