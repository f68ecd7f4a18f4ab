using UnityEngine;
using System.Collections;

/// <summary>
/// Play one of a list of audio clips every random amount of time between min and max
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class RandomAudioClipPlayer : MonoBehaviour
{
	public AudioClip[] audioClips;
	public float minTimer;
	public float maxTimer;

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
	/// start the coroutine when enabled
	/// </summary>
	private void OnEnable()
	{
		StartCoroutine(SwitchRandomClip());
	}

	/// <summary>
	/// Every so often play a random clip from the list
	/// </summary>
	IEnumerator SwitchRandomClip () {
		// do this over and over again
		while(true)
		{
			// wait for a random time
			yield return new WaitForSeconds(Random.Range(minTimer, maxTimer));
			
			// play a random clip
			var randomClip = audioClips[Random.Range(0,audioClips.Length)];
			// The sound setting is read at play time, so turning sounds off mutes later picks
			// without restarting the loop.
			if (randomClip != null && SoundsController.Sounds) {
				// PlayOneShot lets a new clip overlap one still playing.
				AudioSource.PlayOneShot(randomClip);
			}
		}
	}
}
