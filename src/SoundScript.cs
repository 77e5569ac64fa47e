using UnityEngine;

public class SoundScript : MonoBehaviour {

		public int howManySounds;
		public AudioClip[] simlatorSounds;
		public GameObject audioSourceController;

		// Use this for initialization
		void Awake () {
		
				simlatorSounds = new AudioClip[howManySounds];
		}

		// Use this for initialization
		void Start () {
		
			for(int i=0 ; i<simlatorSounds.Length ; i++)
			{
					simlatorSounds[i] = Resources.Load<AudioClip>("Sounds/audio_" + i);
			}

			audioSourceController.GetComponent<AudioSource>().clip = simlatorSounds[0];
		}
			
		// Update is called once per frame
		void Update () {
		
		}
}
