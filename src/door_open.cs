/*
 * Swings a door open or shut a few degrees each frame toward doorSt, while opcl flips doorSt, or,
 * when room_flag.door_lock is false, unlocks with the selected item or reports it locked. Shared
 * state is reached through the object tagged "Systems", found in Start, which must run before
 * opcl.
 */
using UnityEngine;

public class door_open : MonoBehaviour {

	public bool doorSt;
	
	
	GameObject Systems_ob;
	public AudioClip door_nock_se;
	public AudioClip door_open_se;
	public AudioClip door_close_se;
	public AudioClip door_lock_se;
	
	// Use this for initialization
	void Start () {
	
	
		Systems_ob = GameObject.FindWithTag("Systems");
		
	
	}
	
	// Update is called once per frame
	void Update () {

		
		doorRo();
	
	
	}
	
	
	/// <summary>
	/// Opening adds 5 degrees per frame while below 115, then snaps to 120; from 0 that is 23
	/// steps. Closing subtracts 10 while above 10, so from 120 it lands exactly on 10 and snaps to
	/// 0 without wrapping past zero.
	/// </summary>
	public void doorRo()
	{
		if(doorSt)
		{
			if( transform.localEulerAngles.y < 115 )
			{
				transform.Rotate(0,5,0);
			}
			else
			{
				Vector3 ea = transform.localEulerAngles;
				ea.y = 120;
				transform.localEulerAngles = ea;
			}
		}
		else{
			
			if( transform.localEulerAngles.y > 10 ){
				
				transform.Rotate(0,-10,0);
				
			}else{
				
				Vector3 ea = transform.localEulerAngles;
				ea.y = 0;
				transform.localEulerAngles = ea;
				
			}
			
		}
		
	}
	
	
	public void opcl()
	{
		
		
		
		
		if(Systems_ob.GetComponent<room_flag>().door_lock)
		{
			if(doorSt == false)
			{
				doorSt = true;
				Systems_ob.GetComponent<message_mv>().text_temp = "ドアを開けたよ！";
				GetComponent<AudioSource>().PlayOneShot(door_open_se);
			}
			else
			{
				doorSt = false;
				Systems_ob.GetComponent<message_mv>().text_temp = "ドアを閉めたよ！";
				GetComponent<AudioSource>().PlayOneShot(door_close_se);
			}
		}
		else
		{
			
			// Only an item_select of 1 unlocks: the selection is cleared and waku_move refreshed
			// before item_list uses the key, and door_lock becomes true so the next call toggles
			// the door.
			if( Systems_ob.GetComponent<waku_move>().item_select == 1 )
			{
				
				Systems_ob.GetComponent<message_mv>().text_temp = "鍵を開けたよ！";
				// バグ取り
				Systems_ob.GetComponent<waku_move>().item_select = 0;
				Systems_ob.GetComponent<waku_move>().SendMessage("waku_mv");
				Systems_ob.GetComponent<item_list>().SendMessage("use_Key");
				
				
				Systems_ob.GetComponent<room_flag>().door_lock = true;
				
				GetComponent<AudioSource>().PlayOneShot(door_lock_se);
				
			}
			else
			{
				Systems_ob.GetComponent<message_mv>().text_temp = "鍵がかかっているね……";
				GetComponent<AudioSource>().PlayOneShot(door_nock_se);
			}
			
		}
		
		
	
	}
	
}
