/*
 * Drives a mouse menu by raycasting from the pointer each frame: a press on a collider tagged
 * Buttons greys that button's sprite, and a release over one loads level 1, quits, or opens a URL,
 * chosen by collider name. The three buttons are looked up by object name in Awake, and any
 * release resets all of them to white.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	
	RaycastHit hit;
	Ray ray;
	
	public GameObject buttonPlay;
	public GameObject buttonExit;
	public GameObject buttonRate;

	void Awake () {
		buttonPlay = GameObject.Find ("Button_play");
		buttonExit = GameObject.Find ("Button_exit");
		buttonRate = GameObject.Find ("Button_rate");
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		ray = Camera.main.ScreenPointToRay (Input.mousePosition);

		if (Physics.Raycast(ray, out hit)) {

				if(Input.GetMouseButtonDown(0) && hit.collider.tag.Equals("Buttons"))
				{
						if(hit.collider.name.Equals("Button_play"))
						{
							LogOut (hit.collider.name);
							RenderSpriteGeter(buttonPlay);
						}
						if(hit.collider.name.Equals("Button_exit"))
						{
								RenderSpriteGeter(buttonExit);
						}
						if(hit.collider.name.Equals("Button_rate"))
						{
								RenderSpriteGeter(buttonRate);
						}
				}

				// The action runs only if the release also lands on a button, so dragging off
				// after pressing cancels it, while the reset below still clears the grey.
				if(Input.GetMouseButtonUp(0) && hit.collider.tag.Equals("Buttons"))
				{
						if(hit.collider.name.Equals("Button_play"))
						{
									Application.LoadLevel(1);
						}
						
						if(hit.collider.name.Equals("Button_exit"))
						{
									Application.Quit();
						}
						
						if(hit.collider.name.Equals("Button_rate"))
						{
							Application.OpenURL("https://play.google.com/store/apps/details?id=com.melrinex.heavyconstructionelevator");
						}
				}
		}

		// Release restores every button, wherever the pointer is now, so one pressed and then
		// left does not stay grey.
		if (Input.GetMouseButtonUp(0)) {
			RenderSpriteReset(buttonPlay);
			RenderSpriteReset(buttonExit);
			RenderSpriteReset(buttonRate);
		}
	}

	/// <summary>
	/// Tints the pressed button grey through its SpriteRenderer.
	/// </summary>
	void RenderSpriteGeter(GameObject go)
	{
		go.GetComponent<SpriteRenderer> ().color = Color.gray;
	}


	void RenderSpriteReset(GameObject go)
	{
			go.GetComponent<SpriteRenderer>().color = Color.white;
	}

	/// <summary>
	/// Log out specified str.
	/// </summary>
	/// <param name="str">String.</param>
	void LogOut(string str)
	{
		Debug.Log (str);       
	}
}
