/*
 * Once room_flag.end_out is set, fades a white sprite in by 0.01 alpha per frame, holds it opaque
 * for wait_count frames, then loads "EndScene".
 */
using UnityEngine;

public class white_out : MonoBehaviour {

	GameObject Systems_ob;
	public float cahngeAlpha;
	public int wait_count = 30;
	
	// Use this for initialization
	void Start () {
	
		Systems_ob = GameObject.FindWithTag("Systems");
		cahngeAlpha = 0;
		// Both values are reset here, so inspector settings for them have no effect.
		wait_count = 30;
		GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, cahngeAlpha);
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Systems_ob.GetComponent<room_flag>().end_out)
		{
			alpha_out();
			GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, cahngeAlpha);
		}
	
	}
	
	
	public void alpha_out()
	{
		if( cahngeAlpha < 0.99f )
		{
			cahngeAlpha += 0.01f;
		}
		else
		{
			cahngeAlpha = 1;
			
			if( wait_count > 0 )
			{
				wait_count--;
			}
			else
			{
				wait_count = 0;
				Application.LoadLevel("EndScene");
			}
		}
	}
	
}
