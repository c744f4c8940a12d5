/*
 * Plays sound through two AudioSources that Awake adds to this object: a looping one whose clip is
 * swapped for background music, and a second one for effects. Clips are loaded by name from
 * Resources under Sound/, and muting always sets both sources together.
 */
using UnityEngine;

public class AudioManager : SingletonMonoBehaviour<AudioManager> {

	//BGMの再生元
	private AudioSource bgmSource;
	//効果音の再生元
	private AudioSource seSource;

	void Awake () {
		bgmSource = gameObject.AddComponent<AudioSource>();
		bgmSource.loop = true;
		seSource = gameObject.AddComponent<AudioSource>();
	}

	//BGMをループ再生
	public void PlayBGM(string name) {
		bgmSource.clip = Resources.Load("Sound/" + name, typeof(AudioClip)) as AudioClip;
		bgmSource.Play();
	}

	//BGMを止める
	public void StopBGM() {
		bgmSource.Stop();
	}

	//効果音を再生
	public void PlaySE(string name) {
		// PlayOneShot leaves the source's clip alone, so overlapping effects don't cut each other
		// off.
		seSource.PlayOneShot(Resources.Load("Sound/" + name, typeof(AudioClip)) as AudioClip);
	}

	//消音
	public void MuteSound(bool isMute) {
		bgmSource.mute = isMute;
		seSource.mute = isMute;
	}
}
