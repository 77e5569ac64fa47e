/*
 * Runs a four-scene simulator from clickable sprite buttons: two arrows cycle a scene index, and
 * the Horn and Break buttons play a one-shot sound chosen by the current background. Update
 * raycasts from the main camera through the pointer each frame and acts only on a press over an
 * object tagged Buttons, then dispatches by collider name. The arrows move xIncrement through 0 to
 * 3 with wraparound and load the matching background and simulator sprites from Resources. The
 * background sprite's name is then the state that the Horn and Break lookups read back.
 */
using System;
using UnityEngine;

/// <summary>
/// Takes a Type and stores nothing, so applying it only marks a member; the class adds no behaviour
/// of its own.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : Attribute
{
	public MonoPInvokeCallbackAttribute(Type type)
	{
	}
}
public class GamePlay : MonoBehaviour 
{
    RaycastHit hit;
    Ray ray;
    AudioClip clip;
    public GameObject hornButton;
    public GameObject buttonBreak;
    public GameObject arrowLeft;
    public GameObject arrowRight;
    public GameObject backGround;
    public GameObject simulatorObject;
    /// <summary>
    /// Scene index. It wraps only at exactly -1 and 4, so it stays in 0 to 3 as long as it starts
    /// there; being public, its starting value can come from the Inspector.
    /// </summary>
    public int xIncrement;
    
    void Start () 
    {
        
	}
    
    void Update () 
    {
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            
        // Uses 3D physics, so the buttons need 3D colliders. A press is tested against whatever is
        // under the pointer in that frame.
        if(Physics.Raycast(ray, out hit))
        {
            if (Input.GetMouseButtonDown(0))
            {
                // The arrow branches below sit inside this tag test, so the arrows must also be
                // tagged Buttons for this script to react to them.
                if (hit.collider.tag.Equals("Buttons"))
                {
                    if (hit.collider.name.Equals("Horn"))
                    {
                        RenderSpriteGeter(hornButton);
                        // The background sprite's name identifies the scene; the arrow cases load
                        // backsim0, backsim1, sim_2 and backsim2 as the background, which is where
                        // these case labels come from.
                        string str = backGround.GetComponent<SpriteRenderer>().sprite.name;
                        
                        LogOut(str);
                        
                        // A sprite name not listed here plays nothing. Each press loads the clip
                        // again with Resources.Load, from a Sounds folder under a Resources
                        // directory.
                        switch(str)
                        {
                            case "backsim0":
                                // PlayOneShot leaves the AudioSource clip unchanged, so rapid
                                // presses layer their sounds rather than restarting one.
                                audio.PlayOneShot(Resources.Load<AudioClip>("Sounds/hornsoundthree"));
                                break;
                            
                            case "backsim1":
                                audio.PlayOneShot(Resources.Load<AudioClip>("Sounds/hornsoundtwo"));
                                break;
                            
                            case "sim_2":
                                audio.PlayOneShot(Resources.Load<AudioClip>("Sounds/hornsoundone"));
                                break;
                            
                            case "backsim2":
                                audio.PlayOneShot(Resources.Load<AudioClip>("Sounds/hornsoundtwo"));
                                break;
                        }
                    }
                     
                    if (hit.collider.name.Equals("Break"))
                    {   
                        RenderSpriteGeter(buttonBreak);
                        // Same lookup as the horn, but with its own set of clips: each of the four
                        // scenes maps to a different clip here.
                        string str = backGround.GetComponent<SpriteRenderer>().sprite.name;

                        LogOut(str);

                        switch(str)
                        {
                            case "backsim0":
                                audio.PlayOneShot(Resources.Load<AudioClip>("Sounds/cranesoundfour"));
                                break;
                            
                            case "backsim1":
                                audio.PlayOneShot(Resources.Load<AudioClip>("Sounds/cranesoundtwo"));
                                break;
                            
                            case "sim_2":
                                audio.PlayOneShot(Resources.Load<AudioClip>("Sounds/cranesoundthree"));
                                break;

                            case "backsim2":
                                audio.PlayOneShot(Resources.Load<AudioClip>("Sounds/cranesoundone"));
                                break;
                        }
                    }
                    
                    if(hit.collider.name.Equals("ArrowLeft"))
                    {
                        LogOut(hit.collider.name);
                        
                        RenderSpriteGeter(arrowLeft);

                        xIncrement--;

                        // Wraps to the last scene: from 0 a press gives -1, which becomes 3.
                        if(xIncrement == -1)
                        {
                            xIncrement = 3;
                        }
                        
                        // Each case sets the background and, except in scene 2, the simulator
                        // sprite. Scene 2 hides simulatorObject and shows sim_2 as the whole
                        // background, so the other cases re-enable it before reloading its sprite.
                        switch(xIncrement)
                        {
                            case 0:
                                simulatorObject.SetActive(true);
                                backGround.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Textures/Background/backsim0");
                                simulatorObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Textures/SimulatorObjectRes/sim_0");
                            break;
                            
                            case 1:
                                simulatorObject.SetActive(true);
                                backGround.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Textures/Background/backsim1");
                                simulatorObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Textures/SimulatorObjectRes/sim_1");
                            break;
                            
                            case 2:
                                simulatorObject.SetActive(false);
                                backGround.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Textures/SimulatorObjectRes/sim_2");
                            break;
                            
                            case 3:
                                simulatorObject.SetActive(true);
                                backGround.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Textures/Background/backsim2");
                                simulatorObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Textures/SimulatorObjectRes/sim_3");
                            break;
                        }
                    }
                    
                    if(hit.collider.name.Equals("ArrowRight"))
                    {
                        LogOut(hit.collider.name);
                        
                        RenderSpriteGeter(arrowRight);

                        xIncrement++;

                        // From 3 a press gives 4, which wraps to 0. This switch duplicates the
                        // left-arrow one, so any change to a scene's sprites has to be made in
                        // both.
                        if(xIncrement == 4)
                        {
                            xIncrement = 0;
                        }

                        switch(xIncrement)
                        {
                            case 0:
                                simulatorObject.SetActive(true);
                                backGround.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Textures/Background/backsim0");
                                simulatorObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Textures/SimulatorObjectRes/sim_0");
                            break;
                            
                            case 1:
                                simulatorObject.SetActive(true);
                                backGround.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Textures/Background/backsim1");
                                simulatorObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Textures/SimulatorObjectRes/sim_1");
                            break;
                            
                            case 2:
                                simulatorObject.SetActive(false);
                                backGround.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Textures/SimulatorObjectRes/sim_2");
                            break;
                            
                            case 3:
                                simulatorObject.SetActive(true);
                                backGround.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Textures/Background/backsim2");
                                simulatorObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Textures/SimulatorObjectRes/sim_3");
                            break;
                        }
                    }
                }
            }
        }
        
        // Release restores the colour of every button, wherever the pointer is now, so the pressed
        // one does not stay grey.
        if(Input.GetMouseButtonUp(0))
        {
            RenderSpriteReset(hornButton);
            RenderSpriteReset(buttonBreak);
            RenderSpriteReset(arrowLeft);
            RenderSpriteReset(arrowRight);
        }
	}
    
    /// <summary>
    /// Greys a button while it is pressed; the release branch in Update sets it back to white. The
    /// object needs a SpriteRenderer or this call fails.
    /// </summary>
    void RenderSpriteGeter(GameObject go)
    {
        go.GetComponent<SpriteRenderer>().color = Color.gray;
    }
    
    void RenderSpriteReset(GameObject go)
    {
        go.GetComponent<SpriteRenderer>().color = Color.white;
    }
    
    void LogOut(string str)
    {
        Debug.Log(str);
    }
}
