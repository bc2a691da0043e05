using UnityEngine;

/// <summary>
/// The music, on an object kept across scenes with its AudioSource.
/// </summary>
public class BackgroundMusicController : MonoBehaviour {

	private static BackgroundMusicController mInstance = null;

	public static BackgroundMusicController instance
	{
		get
		{
			return mInstance;
		}
	}

	public void Awake()
	{
		if(mInstance == null)
		{
			mInstance = this;
		}
		else
		{
			Destroy(gameObject);
		}
	}

	// Plays the music when sound is on, unless it is playing already.
	public void play()
	{
		AudioSource music = GetComponent<AudioSource>();
		if(ControllerScript.isSoundOn() && !music.isPlaying)
		{
			music.Play();
		}
	}
}
