/*
 * Plays background music and short sound effects from one persistent GameObject built on first use
 * of the class. Background volume has a target: BGMVolume(bool) sets it at once and saves the
 * preference, while BGMVolume(float) lets Update fade toward it. Effects share a fixed pool of
 * sources, and a sound is dropped when all are busy. Clips come from GlobalResources by a key
 * built from the sound type or BGM index.
 */
using UnityEngine;
using System.Collections.Generic;

public class GlobalAudio : MonoBehaviour {
	public enum SoundType
	{
		SoundType_Defeat = 0, 
		SoundType_Victory,
		SoundType_Dig,
		SoundType_Craze,
		SoundType_FastTime,
		SoundType_Cave,
		
		SoundType_All
	}
	
	static GameObject instance;
	static AudioSource audioBGM;

	static List<AudioSource> audioSounds = new List<AudioSource>();
	static int soundCount = 6;
	static float bgmV = 0;

	/// <summary>
	/// Runs on first static access; the added GlobalAudio component gives Update a frame loop for
	/// fading, and DontDestroyOnLoad keeps every source alive across scene loads.
	/// </summary>
	static GlobalAudio()
	{
		instance = new GameObject ("GlobalAudio");
		instance.AddComponent<GlobalAudio> ();
		Object.DontDestroyOnLoad (instance);

		audioBGM = instance.AddComponent<AudioSource> ();
		audioBGM.loop = true;
		for (int i = 0; i < soundCount; i++) {
			AudioSource source = instance.AddComponent<AudioSource> ();
			audioSounds.Add (source);
		}
		// These calls also write the loaded preferences back unchanged.
		SoundVolume (GlobalPrefs.VolumeSound());
		BGMVolume (GlobalPrefs.VolumeBGM());
	}

	public static void SoundVolume(bool v)
	{
		for (int i = 0; i < soundCount; i++) {
			audioSounds [i].volume = (v ? 1 : 0);
		}
		GlobalPrefs.VolumeSound (v);
	}

	public static void BGMVolume(bool v)
	{
		BGMVolume ((v ? 1f : 0), true);
		GlobalPrefs.VolumeBGM (v);
	}

	/// <summary>
	/// Without isNow only the target changes and Update fades at one volume unit per second, e.g. 1
	/// to 0.3 takes 0.7 s.
	/// </summary>
	public static void BGMVolume(float bgmVv, bool isNow = false)
	{
		bgmV = bgmVv;
		if (isNow) {
			audioBGM.volume = bgmV;
		}
	}

	public void Update()
	{
		if (audioBGM == null) {
			return ;
		}
		// With music muted in preferences no fade runs, so the volume stays where BGMVolume(bool)
		// set it.
		if (!GlobalPrefs.VolumeBGM ()) {
			return ;
		}
		if (audioBGM.volume > bgmV) {
			audioBGM.volume = Mathf.Max (audioBGM.volume - Time.deltaTime, bgmV);
		} else if (audioBGM.volume < bgmV) {
			audioBGM.volume = Mathf.Min (audioBGM.volume + Time.deltaTime, bgmV);
		}
	}
	
	public static void playSound(SoundType type = SoundType.SoundType_Defeat)
	{
		AudioSource useSource = null;
		for (int i = 0; i < soundCount; i++) {
			if (!audioSounds [i].isPlaying) {
				useSource = audioSounds [i];
				break;
			}
		}
		if (useSource == null) {
			return ;
		}

		// Key is the enum's integer, e.g. SoundType_Dig gives "Audio/sound2"; a missing clip plays
		// nothing.
		AudioClip clip = GlobalResources.resourceForKey("Audio/sound" + ((int)type).ToString()) as AudioClip;
		if (clip != null) {
			useSource.PlayOneShot (clip);
		}
	}

	public static void playBGM(bool play, int t = 0, bool force = false)
	{
		AudioClip clip = GlobalResources.resourceForKey("Audio/BGM" + t.ToString()) as AudioClip;
		if (clip != null) {
			// If no clip is found, the current clip stays and is still played or stopped.
			if (audioBGM.clip != clip || force) {
				audioBGM.clip = clip;
			}
		}

		if(play){
			audioBGM.Play();
		}
		else if(audioBGM.isPlaying){
			audioBGM.Stop();
		}
	}
}
