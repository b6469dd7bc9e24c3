/*
 * Plays a boss death sound on the shared sound object. It then switches on up to eight explosion
 * objects one by one, each after its own delay counted from the first frame.
 */
using UnityEngine;

public class BossExplosion : MonoBehaviour {


	public AudioClip _soundBossDie;
	
	public float[] _timeDelay = new float[8];
	
	public GameObject[] _Explotion = new GameObject[8];
	
	/// <summary>
	/// Cleared after the first Update, so the eight timers are scheduled only once.
	/// </summary>
	bool _allow = true;

	// Use this for initialization
	void Start () 
	{
		 GameObject.Find("A_Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(_soundBossDie);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(_allow)
		{
			// Delay i pairs with explosion i; for example, a _timeDelay[0] of 0.5 activates
			// _Explotion[0] half a second after the first frame.
			Invoke("Function_SetAcctive_1",_timeDelay[0]);
			
			Invoke("Function_SetAcctive_2",_timeDelay[1]);
			
			Invoke("Function_SetAcctive_3",_timeDelay[2]);
			
			Invoke("Function_SetAcctive_4",_timeDelay[3]);
			
			Invoke("Function_SetAcctive_5",_timeDelay[4]);
			
			Invoke("Function_SetAcctive_6",_timeDelay[5]);
			
			Invoke("Function_SetAcctive_7",_timeDelay[6]);
			
			Invoke("Function_SetAcctive_8",_timeDelay[7]);
			
			_allow=false;
		}
	}	
	
	void Function_SetAcctive_1 ()
	{
		try
		{
			// An empty slot makes SetActive throw, and the catch swallows it so the other timers
			// still fire.
			_Explotion[0].SetActive(true);
		}
		catch{}
	}
	
	void Function_SetAcctive_2 ()
	{
		try
		{
			_Explotion[1].SetActive(true);
		}
		catch{}
	}
	
	void Function_SetAcctive_3 ()
	{
		try
		{
			_Explotion[2].SetActive(true);
		}
		catch{}
	}
	
	void Function_SetAcctive_4 ()
	{
		try
		{
			_Explotion[3].SetActive(true);
		}
		catch{}
	}
	
	void Function_SetAcctive_5 ()
	{
		try
		{
			_Explotion[4].SetActive(true);
		}
		catch{}
	}
	
	void Function_SetAcctive_6 ()
	{
		try
		{
			_Explotion[5].SetActive(true);
		}
		catch{}
	}
	
	void Function_SetAcctive_7 ()
	{
		try
		{
			_Explotion[6].SetActive(true);
		}
		catch{}
	}
	
	void Function_SetAcctive_8 ()
	{
		try
		{
			_Explotion[7].SetActive(true);
		}
		catch{}
	}
}
