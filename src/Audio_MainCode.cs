/*
 * Keeps an audio object alive across scene loads, holding the game's sound effect clips and a list
 * of music tracks. Other scripts find the object named "A_Sound(Clone)" and call
 * Function_PlaySound with one of its public clips. On start, a copy named "A_Music(Clone)" picks a
 * random track at zero volume. Update then raises the volume each frame until it reaches 1.
 */
using UnityEngine;
using System.Collections.Generic;

public class Audio_MainCode : MonoBehaviour {

	public AudioClip Sound_ButtonNext;   //  Chuyen Cot
	public AudioClip Sound_ButtonBack;   //  Tro lai Row cot
	public AudioClip _soundMan1;
	public AudioClip _soundMan2;
	public AudioClip _soundMan3;
	public AudioClip _soundCoin;
	public AudioClip SoundXit;
    public AudioClip soundStartGameplay; //  am thanh bat dau game 
	public AudioClip _soundEquiped;
	public AudioClip _soundBuyWeapon;
	public AudioClip _soundBuyAmmo;
	public AudioClip _soundWin;
	public AudioClip _soundLose;
    public AudioClip _soundNoBullet;              // Am thanh het ngam
    public AudioClip _soundChuyenDoiVuKhi;        // am thanh chuyen doi vu khí

	// GameplayToolTips
	public AudioClip _Fire;
	public AudioClip _BottleBroken;
	public AudioClip _Beep;
	public AudioClip _IceBoken;
	public AudioClip _Exploision;
	public AudioClip _exploisionCanon1;
	public AudioClip _zombieFall;
	public AudioClip _zombieUp;
	public AudioClip _soundMagicFly;
	public AudioClip _soundMagicEx;
	public AudioClip _soundReload;
	public AudioClip _soundStar;
	public AudioClip _soungHit;

	public AudioClip _soundUnlockWeapon;
	public AudioClip _soundUnlockChap;

	public AudioClip[] _soundZombie = new AudioClip[5];
	public AudioClip[] _soundAttack= new AudioClip[12];
	public AudioClip[] _soundShield = new AudioClip[4];
	public AudioClip[] _soundHit = new AudioClip[7];

	public List<AudioClip> MusicGroup = new List<AudioClip>();
	
	// Use this for initialization
	void Start ()
	{
		DontDestroyOnLoad(gameObject);
		Function_PlayMusic ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// This is the fade-in: at 0.05 per frame a source goes from 0 to 1 in 20 frames, and once
		// it is at 1 nothing changes.
		if(GetComponent<AudioSource>().volume<1)
		{
			GetComponent<AudioSource>().volume=GetComponent<AudioSource>().volume+0.05f;
		}
	}



	public void Function_PlayMusic ()
	{
		if(gameObject.name=="A_Music(Clone)")
		{
			GetComponent<AudioSource>().volume = 0;
			GetComponent<AudioSource>().Stop();
			// Random.Range with ints excludes the upper bound, so the index runs from 0 to
			// Count-1. MusicGroup must hold at least one clip.
			GetComponent<AudioSource>().clip=MusicGroup[Random.Range(0, MusicGroup.Count)]; 
			GetComponent<AudioSource>().Play();
		}
	}

	public void Function_PlaySound (AudioClip _sound)
	{
		// Plays over anything already sounding, at 0.4 of the source volume, so a source that is
		// still fading in plays effects more quietly.
		GetComponent<AudioSource>().PlayOneShot(_sound,0.4f);
	}
}
