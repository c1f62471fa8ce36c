/*
 * Plays one-shot clips by creating a temporary GameObject with an AudioSource, either parented to
 * an emitter transform or placed at a fixed point, and destroying it once the clip's length has
 * passed. The shorter Play overloads fill in a volume and pitch of 1. The named PlaySound methods
 * play their clip at the world origin, and only while soundsEnabled is set. SetSoundsEnabled
 * updates that flag and then starts or stops the two music sources it finds by object name.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {
	
	
	public AudioClip music;
	public AudioClip endGameWin;
	public AudioClip endGameLost;
	public AudioClip soundMoney;
	public AudioClip soundClick;
	public AudioClip soundShipBuilt;
	public AudioClip soundBuildingBuilt;
	public AudioClip soundBuildingVillage;
	public AudioClip soundIslandDiscovered;
	public AudioClip soundWarrior;
	public AudioClip soundDiplomat;
	public AudioClip soundSinkingShip;
	
	public bool soundsEnabled;
	
	
	/// <summary>
	/// Any value other than 1 turns sounds off, and the new setting is applied to the music objects
	/// at once.
	/// </summary>
	public void SetSoundsEnabled(int enbl) {
		if (enbl==1)
			soundsEnabled=true;
		else
			soundsEnabled=false;
		PlayMusic();
	}
	
	public AudioSource Play (AudioClip clip, Transform emitter) {
		return Play(clip, emitter, 1.0f, 1.0f);
	}
	
	public AudioSource Play (AudioClip clip,Transform emitter, float volume){
		return Play(clip, emitter, volume, 1.0f);
	}
	
	/// <summary>
	/// Parenting to the emitter makes the sound follow it as it moves. Clip must not be null,
	/// because its name and length are read.
	/// </summary>
	public AudioSource Play (AudioClip clip, Transform emitter, float volume, float pitch){
		//Create an empty game object
		GameObject go = new GameObject("Audio: " + clip.name);
		go.transform.position = emitter.position;
		go.transform.parent = emitter;
		
		//Create the source
		AudioSource source = go.AddComponent<AudioSource>();
		source.clip = clip;
		source.volume = volume;
		source.pitch = pitch;
		source.Play ();
		// The object's lifetime is clip.length seconds, whatever pitch was passed.
		Destroy (go, clip.length);
		return source;
	}
	
	public AudioSource Play (AudioClip clip, Vector3 point){
		return Play (clip, point, 1.0f, 1.0f);
	}
	
	public AudioSource Play (AudioClip clip, Vector3 point, float volume){
		return Play (clip, point, volume, 1.0f);
	}
	
	/// <summary>
	/// Works like the emitter version, but the object has no parent, so the sound stays at the
	/// point where it started.
	/// </summary>
	public AudioSource Play (AudioClip clip, Vector3 point, float volume, float pitch){
		//create empty gameobject
		GameObject go=new GameObject("Audio: "+clip.name);
		go.transform.position=point;
		//Create Audio source
		AudioSource source=go.AddComponent<AudioSource>();
		source.clip=clip;
		source.volume=volume;
		source.pitch=pitch;
		source.Play();
		Destroy(go, clip.length);
		return source;
	}
	
	/// <summary>
	/// The PlaySound methods below share this pattern: they do nothing when sounds are off and
	/// otherwise play at the origin.
	/// </summary>
	public void PlayWinGameEnd () {
		if (soundsEnabled)
			Play(endGameWin, new Vector3(0, 0, 0));
	}
	
	public void PlayLostGameEnd () {
		if (soundsEnabled)
			Play(endGameLost, new Vector3(0, 0, 0));
	}
	
	public void PlaySoundMoney () {
		if (soundsEnabled)
			Play(soundMoney, new Vector3(0, 0, 0));
	}
	
	public void PlaySoundClick () {
		if (soundsEnabled)
			Play(soundClick, new Vector3(0, 0, 0));
	}
	
	public void PlaySoundIslandDiscovered () {
		if (soundsEnabled)
			Play(soundIslandDiscovered, new Vector3(0, 0, 0));
	}
	
	public void PlaySoundShipBuilt () {
		if (soundsEnabled)
			Play(soundShipBuilt, new Vector3(0, 0, 0));
	}
	
	public void PlaySoundBuildingBuilt () {
		if (soundsEnabled)
			Play(soundBuildingBuilt, new Vector3(0, 0, 0));
	}
	
	public void PlaySoundVillageBuilt () {
		if (soundsEnabled)
			Play(soundBuildingVillage, new Vector3(0, 0, 0));
	}
	
	public void PlaySoundWarrior () {
		if (soundsEnabled)
			Play(soundWarrior, new Vector3(0, 0, 0));
	}
	
	public void PlaySoundDiplomat () {
		if (soundsEnabled)
			Play(soundDiplomat, new Vector3(0, 0, 0));
	}
	
	public void PlaySoundSinkingShip () {
		if (soundsEnabled)
			Play(soundSinkingShip, new Vector3(0, 0, 0));
	}
	
	
	/// <summary>
	/// Either music object may be absent, and a missing one is skipped. A found object must carry
	/// an AudioSource.
	/// </summary>
	private void PlayMusic () {
		if (soundsEnabled) {
			var musicGame=GameObject.Find("MusicGame");
			if (musicGame!=null) {
				musicGame.GetComponent<AudioSource>().mute=false;
				musicGame.GetComponent<AudioSource>().Play();
			}
			
			var musicMenu=GameObject.Find("Music");
			if (musicMenu!=null) {
				musicMenu.GetComponent<AudioSource>().mute=false;
				musicMenu.GetComponent<AudioSource>().Play();
			}
		} else {
			StopMusic();
		}
	}
	
	/// <summary>
	/// Stop halts playback, and mute keeps the source silent even if something calls Play on it
	/// before PlayMusic unmutes it.
	/// </summary>
	public void StopMusic () {
		var musicGame=GameObject.Find("MusicGame");
		if (musicGame!=null) {
			musicGame.GetComponent<AudioSource>().Stop();
			musicGame.GetComponent<AudioSource>().mute=true;
		}
		
		var musicMenu=GameObject.Find("Music");
		if (musicMenu!=null) {
			musicMenu.GetComponent<AudioSource>().Stop();
			musicMenu.GetComponent<AudioSource>().mute=true;
		}
	}
}
