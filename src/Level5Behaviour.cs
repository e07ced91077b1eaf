/*
 * Fails the level once all three concrete pipes have left this trigger area, and takes 10 seconds
 * off Gameplay's countdown each time a pipe leaves.
 */
using UnityEngine;

[System.Serializable]
public class Level5Behaviour : MonoBehaviour {
	
	public GameObject ColliderArea;
	public GameObject ConcretePipe1;
	public GameObject ConcretePipe2;
	public GameObject ConcretePipe3;
	public bool isConcretePipe1Dropped;
	public bool isConcretePipe2Dropped;
	public bool isConcretePipe3Dropped;
	
	static public int grainSacksLeft;

	public virtual void OnTriggerExit ( Collider pipe){
		// Pipes are matched by name and, unlike the sacks in Level4Behaviour, are not destroyed. A
		// pipe that comes back in and leaves again takes another 10 seconds, and its flag simply
		// stays true.
		if (pipe.transform.name == "Concrete Pipe1") {
			Gameplay.removeLevelTime(10);
			GameObject.Find("SpawningText").animation.Play();
			print ("Concrete Pipe1 dropped! Remove 10 points");
			isConcretePipe1Dropped = true;
		} else if (pipe.transform.name == "Concrete Pipe2") {
			Gameplay.removeLevelTime(10);
			GameObject.Find("SpawningText").animation.Play();
			print ("Concrete Pipe2 dropped! Remove 10 points");
			isConcretePipe2Dropped = true;
		} else if (pipe.transform.name == "Concrete Pipe3") {
			Gameplay.removeLevelTime(10);
			GameObject.Find("SpawningText").animation.Play();
			print ("Concrete Pipe3 dropped! Remove 10 points");
			isConcretePipe3Dropped = true;
		}
	}
	
	public virtual void Start (){
		
	}
	
	public virtual void FixedUpdate () {
		// All three flags must be set; after two drops the level goes on with 20 seconds gone.
		if (isConcretePipe1Dropped && isConcretePipe2Dropped && isConcretePipe3Dropped)
			Gameplay.isGameOver = true;	
	}

	public virtual void Main () {
		ColliderArea = GameObject.Find("ColliderArea");
		ConcretePipe1 = GameObject.Find("Concrete Pipe1");
		ConcretePipe2 = GameObject.Find("Concrete Pipe2");
		ConcretePipe3 = GameObject.Find("Concrete Pipe3");
	}
}
