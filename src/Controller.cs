/*
 * Lets mouse clicks step through a list of simulator sprites and matching sounds with two
 * on-screen arrows, and slides the simulator sprite aside and back when the background is clicked.
 * Each frame, Update casts a ray from the main camera through the pointer. A press on an object
 * tagged Arrow greys that arrow, moves incrementCheck one step with wraparound, and swaps in the
 * sprite and audio clip at that index. A press on an object tagged Background starts an iTween
 * move whose completion callback, ItweenFinishHere, moves the sprite back.
 */
using System;
using UnityEngine;

public class Controller : MonoBehaviour 
{
    /// <summary>
    /// Supplies simulatorSprites, whose length sets the range of incrementCheck;
    /// soundScript.simlatorSounds is read at the same index, so it needs at least as many entries.
    /// </summary>
    public SimulatorObjectScript simulatorObjectScript;
    public SoundScript soundScript;
    AudioClip audioClip;
    public GameObject leftArrowObj;
    public GameObject rightArrowObj;
    public GameObject simulatorObj;
    RaycastHit hit;
    Ray ray;
    /// <summary>
    /// Index of the sprite and sound currently shown, brought back into 0 to
    /// simulatorSprites.Length - 1 after each arrow press.
    /// </summary>
    int incrementCheck;
    bool animationSimulatorCheck;
    


    void Awake()
    {
        hit = new RaycastHit();
        ray = new Ray();
        incrementCheck = 0;
    }

	void Start () 
    {
        // These lookups overwrite anything assigned in the Inspector and go by object name, so the
        // scene needs objects named exactly ArrowLeft, ArrowRight and SimulatorObject.
        leftArrowObj = GameObject.Find("ArrowLeft");
        rightArrowObj = GameObject.Find("ArrowRight");
        simulatorObj = GameObject.Find("SimulatorObject");
	}
    
    void Update () 
    {
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            
        if(Physics.Raycast(ray, out hit))
        {
            if(Input.GetMouseButtonDown(0))
            {
                if(hit.collider.gameObject.tag.Equals("Arrow"))
                {
                    if(hit.collider.gameObject.name.Equals("ArrowRight"))
                    {
                        LogOut(hit.collider.name);
        
                        RenderSpriteGeter(rightArrowObj);

                        incrementCheck++;
                                              
                        // Wraps past the end: with three sprites and the index at 2, a press
                        // raises it to 3, which fails this test, so the else branch resets it to
                        // 0.
                        if(incrementCheck < simulatorObjectScript.simulatorSprites.Length)
                        {
                            simulatorObj.GetComponent<SpriteRenderer>().sprite = simulatorObjectScript.simulatorSprites[incrementCheck];
                            gameObject.GetComponent<AudioSource>().clip = soundScript.simlatorSounds[incrementCheck];
                            audio.Play();
                        }
                        else
                        {
                            incrementCheck = 0;
                            simulatorObj.GetComponent<SpriteRenderer>().sprite = simulatorObjectScript.simulatorSprites[incrementCheck];
                            gameObject.GetComponent<AudioSource>().clip = soundScript.simlatorSounds[incrementCheck];
                            audio.Play();
                        }
                    }

                    if(hit.collider.gameObject.name.Equals("ArrowLeft"))
                    {
                        LogOut(hit.collider.name);
        
                        RenderSpriteGeter(leftArrowObj);

                        incrementCheck--;
                        
                        // Both bounds are tested, so any out-of-range index lands on the last
                        // sprite; with three sprites, going left from 0 gives -1 and the else
                        // branch sets it to 2.
                        if(incrementCheck >= 0 && incrementCheck < simulatorObjectScript.simulatorSprites.Length)
                        {
                            simulatorObj.GetComponent<SpriteRenderer>().sprite = simulatorObjectScript.simulatorSprites[incrementCheck];
                            gameObject.GetComponent<AudioSource>().clip = soundScript.simlatorSounds[incrementCheck];
                            audio.Play();
                        }
                        else
                        {
                            incrementCheck = simulatorObjectScript.simulatorSprites.Length - 1;
                            simulatorObj.GetComponent<SpriteRenderer>().sprite = simulatorObjectScript.simulatorSprites[incrementCheck];
                            gameObject.GetComponent<AudioSource>().clip = soundScript.simlatorSounds[incrementCheck];
                            audio.Play();
                        }
                    }
                }

                if(hit.collider.tag.Equals("Background"))
                {
                    // Slides the simulator to x = -1 over 0.7 seconds; when the move ends, iTween
                    // calls ItweenFinishHere by name on this object.
                    iTween.MoveTo(simulatorObj,iTween.Hash("x",-1f,"time",0.7f,"looptype",iTween.LoopType.none,"onComplete","ItweenFinishHere","oncompletetarget",gameObject));
                    audio.Play();
                }
            }
        }

        // Release restores both arrows, wherever the pointer is now, so the pressed one does not
        // stay grey.
        if(Input.GetMouseButtonUp(0))
        {
            RenderSpriteReset(rightArrowObj);
            RenderSpriteReset(leftArrowObj);
        }
	}

    /// <summary>
    /// Reached only through the onComplete name passed to iTween in Update, so renaming it stops
    /// the return move; it brings the simulator back to x = 0 over one second.
    /// </summary>
    void ItweenFinishHere()
    {
        iTween.MoveTo(simulatorObj,iTween.Hash("x",0f,"time",1,"looptype",iTween.LoopType.none));
        Debug.Log("its finish here");
    }
    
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
