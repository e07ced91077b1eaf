/*
 * Fails the level once all three grain sacks have left this trigger area, and takes 10 seconds off
 * Gameplay's countdown for each sack that leaves.
 */
using UnityEngine;

[System.Serializable]
public class Level4Behaviour : MonoBehaviour {
	
	public GameObject ColliderArea;
	public GameObject GrainSack1;
	public GameObject GrainSack2;
	public GameObject GrainSack3;
	public bool isGrainSack1Dropped;
	public bool isGrainSack2Dropped;
	public bool isGrainSack3Dropped;
	
	static public int grainSacksLeft;

	public virtual void OnTriggerExit ( Collider sack){
		
		// Sacks are matched by object name, so a renamed sack is ignored. Each matched sack is
		// destroyed so it cannot leave a second time, and grainSacksLeft drops by one.
		if (sack.transform.name == "Grain Sack1") {
			Gameplay.removeLevelTime(10);
			grainSacksLeft--;
			GameObject.Find("SpawningText").animation.Play();
			print ("Grain Sack1 dropped! Remove 10 points");
			Destroy(GrainSack1);
			isGrainSack1Dropped = true;
		} else if (sack.transform.name == "Grain Sack2") {
			Gameplay.removeLevelTime(10);
			grainSacksLeft--;
			GameObject.Find("SpawningText").animation.Play();
			print ("Grain Sack2 dropped! Remove 10 points");
			Destroy(GrainSack2);
			isGrainSack2Dropped = true;
		} else if (sack.transform.name == "Grain Sack3") {
			Gameplay.removeLevelTime(10);
			grainSacksLeft--;
			GameObject.Find("SpawningText").animation.Play();
			print ("Grain Sack3 dropped! Remove 10 points");
			Destroy(GrainSack3);
			isGrainSack3Dropped = true;
		}
	}
	
	public virtual void Start (){
		
	}
	
	public virtual void FixedUpdate () {
		// Dropping all three sacks costs 30 seconds of globalTime2 in total and then ends the game
		// through Gameplay.isGameOver.
		if (isGrainSack1Dropped && isGrainSack2Dropped && isGrainSack3Dropped)
			Gameplay.isGameOver = true;	
	}

	public virtual void Main () {
		ColliderArea = GameObject.Find("ColliderArea");
		GrainSack1 = GameObject.Find("Grain Sack1");
		GrainSack2 = GameObject.Find("Grain Sack2");
		GrainSack3 = GameObject.Find("Grain Sack3");
	}
}
