using UnityEngine;

/// <summary>
/// Plays music and sound effects by index; each index has its own AudioSource, so different sounds
/// can overlap.
/// </summary>
public class Sound_ControlManager : MonoBehaviour {
	
	//Inside of the Public AudioClip Arrays you will find all the required sounds that can be played within the game.//
	//The AudioSource Arrays are arrays that handle the same sounds, so several sounds can playback at once.//
	
	public AudioClip[] ac_Music_Clip;
	public AudioClip[] ac_Sound_Clip;
	
	public AudioSource[] as_Music;
	public AudioSource[] as_Sound;
	
	/// <summary>
	/// The sizes of as_Music and as_Sound set from the inspector decide how many sources are
	/// created; each clip array must be at least that long, and the preset contents are replaced.
	/// </summary>
	void Awake () {
		for (int ArrayCount = 0; ArrayCount < as_Music.Length; ArrayCount++){
			as_Music[ArrayCount] = gameObject.AddComponent<AudioSource>();
		}
		for (int ArrayCount = 0; ArrayCount < as_Sound.Length; ArrayCount++){
			as_Sound[ArrayCount] = gameObject.AddComponent<AudioSource>();
		}
		for (int ArrayCount = 0; ArrayCount < as_Music.Length; ArrayCount++){
			as_Music[ArrayCount].clip = ac_Music_Clip[ArrayCount];
		}
		for (int ArrayCount = 0; ArrayCount < as_Sound.Length; ArrayCount++){
			as_Sound[ArrayCount].clip = ac_Sound_Clip[ArrayCount];
		}
	}
	
	public void Control_PlayMusic(byte MusicNumber, bool LoopUse){
		as_Music[MusicNumber].loop = LoopUse;
		as_Music[MusicNumber].Play();
	}
	
	/// <summary>
	/// A new Play on the same index restarts that clip rather than layering it.
	/// </summary>
	public void Control_PlaySound(byte SoundNumber){
		as_Sound[SoundNumber].Play();
	}
}
