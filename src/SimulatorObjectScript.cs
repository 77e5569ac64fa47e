using UnityEngine;

public class SimulatorObjectScript : MonoBehaviour {

	public int simulatorSpritesLength;
	public Sprite[] simulatorSprites;

	public GameObject simulatorSprit;

	// Use this for initialization
	void Awake () {
		simulatorSprites = new Sprite[simulatorSpritesLength];
	}
	
	// Use this for initialization
	void Start () {
	
			for(int i = 0 ; i<simulatorSprites.Length ; i++)
			{
					simulatorSprites[i] = Resources.Load<Sprite>("Textures/SimulatorObjectRes/sim_" + i);
			}

		simulatorSprit.GetComponent<SpriteRenderer>().sprite = simulatorSprites[0];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
