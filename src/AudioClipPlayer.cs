using UnityEngine;

/// <summary>
/// This plays an attached audioClip
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class AudioClipPlayer : MonoBehaviour
{

	public AudioClip audioClip;
	public bool loop;
	public bool music;

	// cached audio source
	private AudioSource m_audioSource;

	/// <summary>
	/// get the attached audiosource, caching it on first use
	/// </summary>
	private AudioSource AudioSource {
		get {
			if (m_audioSource == null) {
				m_audioSource = GetComponent<AudioSource>();
			}
			return m_audioSource;
		}
	}

	/// <summary>
	/// Play as soon as the class is enabled
	/// </summary>
	private void OnEnable()
	{ 
		// Runs on every enable, so toggling the object off and on restarts the clip from the
		// beginning.
		PlayClip();
	}

	/// <summary>
	/// Play our audio clip in the audio source
	/// </summary>
	public void PlayClip()
	{
		// check if this should play sounds or music, then play it
		if ((SoundsController.Sounds && !music) || (SoundsController.Music && music))
		{
			// Loop and clip are reassigned on each call, so inspector changes made after the first
			// play are picked up.
			AudioSource.loop = loop;
			AudioSource.clip = audioClip;
			AudioSource.Play();
		}
	}
}
