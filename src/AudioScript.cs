/*
 * Creates and plays the game's sound effects and background music from one component. Awake adds
 * one AudioSource per assigned clip to this GameObject, each with its own loop flag and volume.
 * Other scripts then pick a sound by passing an integer code to playMusic. Every play call is
 * gated by StaticVariables.soundsEnabled. Because the sources are only created in Awake, calls
 * into playMusic, playButtonClickSound or stopWalkingSound work only after this component has
 * awoken.
 */
using UnityEngine;

public class AudioScript : MonoBehaviour
{
	public AudioClip HowlingClip;
	public AudioClip DeerDeathClip;
	public AudioClip bgMusic;
	public AudioClip tigerAttackClip;
	public AudioClip CrocodileAttackClip;
	public AudioClip LevelCompleteClip;
	public AudioClip LevelFailClip;
	public AudioClip eatingClip;
	public AudioClip buttonClick;
	public AudioClip tigerDeathClip;
	public AudioClip smallAttackClip;
	public AudioClip runClip;
	public AudioClip waterSplashClip, HorseDeathClip, ZebraDeathClip;
	public AudioClip ElephantClip;

	private AudioSource HowlingSource;
	private AudioSource DeerDeathSource;
	private AudioSource HorseDeathSource;
	private AudioSource ZebraDeathSource;
	private AudioSource bgMusicAudioSource;
	private AudioSource tigerAttackSource;
	private AudioSource CrocodileAttackSource;
	private AudioSource LevelCompleteSource;
	private AudioSource LevelFailSource;
	private AudioSource eatingSource;
	private AudioSource buttonClickSource;
	private AudioSource tigerDeathSource;
	private AudioSource smallAttackSource;
	private AudioSource runSource;
	private AudioSource crashSource;
	private AudioSource waterSplashSource;
	private AudioSource ElephantSource;

	/// <summary>
	/// Restores normal game speed whenever this component starts, so a scene entered with time
	/// paused or scaled runs at speed 1.
	/// </summary>
	void Start()
	{
		Time.timeScale = 1;
	}

	/// <summary>
	/// Adds a fresh AudioSource to this GameObject on every call. Calling it again for the same
	/// clip stacks a second, independent source rather than reusing the first.
	/// </summary>
	private AudioSource getAudioSource(AudioClip clip, bool loop, bool playAwake, float vol)
	{
		AudioSource audioSrc = gameObject.AddComponent("AudioSource") as AudioSource;
		audioSrc.clip = clip;
		audioSrc.loop = loop;
		audioSrc.playOnAwake = playAwake;
		audioSrc.volume = vol;
		return audioSrc;
	}


	/// <summary>
	/// Only the background music loops and is marked to play on awake. Every other source waits for
	/// an explicit Play call from playMusic or the other public methods.
	/// </summary>
	void Awake()
	{
		bgMusicAudioSource =  getAudioSource(bgMusic, true, true, 0.5f);
		tigerAttackSource =  getAudioSource(tigerAttackClip, false, false, 1f);
		CrocodileAttackSource =  getAudioSource(CrocodileAttackClip, false, false, 3f);
		LevelCompleteSource =  getAudioSource(LevelCompleteClip, false, false, 1f);
		LevelFailSource =  getAudioSource(LevelFailClip, false, false, 1f);
		eatingSource =  getAudioSource(eatingClip, false, false, 0.5f);
		tigerDeathSource = getAudioSource(tigerDeathClip, false, false, 1f);
		smallAttackSource = getAudioSource(smallAttackClip, false, false, 1f);
		runSource = getAudioSource(runClip, false, false, 0.1f);
		waterSplashSource = getAudioSource(waterSplashClip, false, false, 1f);
		HowlingSource = getAudioSource(HowlingClip, false, false, 1f);
		ElephantSource = getAudioSource(ElephantClip, false, false, 1f);
		DeerDeathSource = getAudioSource(DeerDeathClip, false, false, 1f);
		HorseDeathSource = getAudioSource(HorseDeathClip, false, false, 1f);
		ZebraDeathSource = getAudioSource(ZebraDeathClip, false, false, 1f);
		buttonClickSource = getAudioSource(buttonClick, false, false, 1f);
	}
	
	/// <summary>
	/// Maps codes to sounds: -1 music, 0 tiger attack, 1 crocodile, 2 eating, 3 level complete, 4
	/// level fail, 5 tiger death, 6 small attack, 7 run, 8 splash, 9 crash, 11 howling, 12 deer, 13
	/// elephant, 14 horse, 15 zebra. Codes not in this list do nothing.
	/// </summary>
	public void playMusic(int sound)
	{

		if(StaticVariables.soundsEnabled)
		{
			// Most codes are skipped while their sound is still playing, so repeated calls every
			// frame do not restart it. Codes 2 and -1 call Play unconditionally, which restarts
			// the clip from the beginning.
			if(sound == 0 && !tigerAttackSource.isPlaying)
			{
				tigerAttackSource.Play();
			}
			else if(sound == 1 && !CrocodileAttackSource.isPlaying)
			{
				CrocodileAttackSource.Play();
			}
			else if(sound == 3 && !LevelCompleteSource.isPlaying)
			{
				LevelCompleteSource.Play();
			}
			else if(sound == 4 && !LevelFailSource.isPlaying)
			{
				LevelFailSource.Play();
			}
			else if(sound == 2)
			{
				eatingSource.Play();
			}
			else if(sound == -1)
			{
				bgMusicAudioSource.Play();
			}
			else if(sound == 5)
			{				
				if(!tigerDeathSource.isPlaying)
				{
					tigerDeathSource.Play();
				}
			}
			else if(sound == 6)
			{				
				if(!smallAttackSource.isPlaying)
				{
					smallAttackSource.Play();
				}
			}
			else if(sound == 7)
			{				
				if(!runSource.isPlaying)
				{
					runSource.Play();
				}
			}
			else if(sound == 8)
			{				
				if(!waterSplashSource.isPlaying)					
				{
					waterSplashSource.Play();
				}
			}
			else if(sound == 9)
			{				
				// Nothing in this class assigns crashSource, so code 9 plays only if it is set
				// elsewhere; the null check prevents an exception otherwise.
				if(crashSource != null && !crashSource.isPlaying)
				{
					crashSource.Play();
				}
			}
			else if(sound == 11)
			{
				if(!HowlingSource.isPlaying)
				{
					HowlingSource.Play();
				}
			}
			else if(sound == 12)
			{
				if(!DeerDeathSource.isPlaying)
				{
					DeerDeathSource.Play();
				}
			}
			else if(sound == 14)
			{
				if(!HorseDeathSource.isPlaying)
				{
					HorseDeathSource.Play();
				}
			}
			else if(sound == 15)
			{
				if(!ZebraDeathSource.isPlaying)
				{
					ZebraDeathSource.Play();
				}
			}
			else if(sound == 13)
			{
				if(!ElephantSource.isPlaying)
				{
					ElephantSource.Play();
				}
			}
		}
		else if(sound == -2)
		{
			bgMusicAudioSource.Stop();
		}
	}
	
	public void playButtonClickSound()
	{
		if(StaticVariables.soundsEnabled)
		{
			buttonClickSource.Play();
		}
	}
	
	/// <summary>
	/// Stops both sources regardless of the soundsEnabled flag, so it also silences a run or attack
	/// sound that was started before sound was turned off.
	/// </summary>
	public void stopWalkingSound()
	{
		tigerAttackSource.Stop();
		runSource.Stop();
	}
}
