/*
 * Drives a door through three states in doorSt: 1 swings slowly down to 180 and then becomes 2, 2
 * swings up to 180, and 3 swings back to 0. opcl toggles between 3 and 2 with a sound.
 */
using UnityEngine;

public class door_open2 : MonoBehaviour {

	public int doorSt = 1;
	public AudioClip door_nock_se;
	public AudioClip door_open_se;
	public AudioClip door_close_se;
	public AudioClip door_lock_se;
	
	// Use this for initialization
	void Start () {
	
		GetComponent<AudioSource>().PlayOneShot(door_open_se);
	
	}
	
	// Update is called once per frame
	void Update () {

		
		doorRo();
	
	
	}
	
	
	public void doorRo()
	{
		if(doorSt == 3)
		{
			if( transform.localEulerAngles.y > 5 )
			{
				transform.Rotate(0,-5,0);
			}
			else
			{
				Vector3 ea = transform.localEulerAngles;
				ea.y = 0;
				transform.localEulerAngles = ea;
				
				
			}
		}
		else if(doorSt == 2){
			
		
			// Adds 10 per frame until at least 170, then snaps to exactly 180.
			if( transform.localEulerAngles.y < 170 ){
				
				transform.Rotate(0,10,0);
				
			}else{
				
				Vector3 ea = transform.localEulerAngles;
				ea.y = 180;
				transform.localEulerAngles = ea;
				
			}
			
		
		}else{
			
			
			// From 190 this steps 188, 186, 184, 182, then snaps to 180, plays the close sound
			// once and moves to state 2 so the branch does not repeat.
			if( transform.localEulerAngles.y > 182 ){
				
				transform.Rotate(0,-2,0);
				
			}else{
				
				GetComponent<AudioSource>().PlayOneShot(door_close_se);
				
				Vector3 ea = transform.localEulerAngles;
				ea.y = 180;
				transform.localEulerAngles = ea;
				doorSt = 2;
				
			}
			
			
		}
		
	}
	
	
	public void opcl()
	{
		
		if(doorSt == 3)
		{
			
			doorSt = 2;
			GetComponent<AudioSource>().PlayOneShot(door_close_se);
			
		}
		else
		{
			doorSt = 3;
			GetComponent<AudioSource>().PlayOneShot(door_open_se);
		}
		
		
	
	}
	
}
