using UnityEngine;

public class EscapeScript : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	
			if(Input.GetKeyDown(KeyCode.Escape))
			{
					if(Application.loadedLevel != 1)
					{
							Application.Quit();
					}else{

						Application.LoadLevel(0);
					}
			}
	}
}
