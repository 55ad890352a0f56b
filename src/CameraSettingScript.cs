/*
 * Runs a camera intro sequence driven by GameManager.Instance.IntroStage. Start hides the gameplay
 * controls and sets the stage to 1. Update then points this object's SmoothFollow at Enemy1 in
 * stage 1 or at Enemy2 in stage 2. In stage 3 it starts a coroutine that shows Enemy0 and the
 * objective, then after five seconds switches the camera and restores the controls. This class
 * sets only stages 1 and 4.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CameraSettingScript : MonoBehaviour
{
    public GameObject camera1;
    public GameObject Enemy1;
    public GameObject Enemy2;
    public GameObject Enemy0;
    public GameObject Dog;
    public GameObject Joystick1;
    public GameObject Joystick2;
    public GameObject Sniff1;
    public GameObject Sniff2;
    public GameObject Attack;
    public GameObject Timer;
    public GameObject Pause;
    public GameObject Objective;
    public GameObject HandBag;


    // Start is called before the first frame update
    void Start()
    {
        // The joystick Images are disabled rather than their GameObjects, so those objects stay
        // active; the coroutine turns the Images back on.
        Joystick1.GetComponent<Image>().enabled = false;
        Joystick2.GetComponent<Image>().enabled = false;
        Sniff1.SetActive(false);
        Sniff2.SetActive(false);
        Attack.SetActive(false);
        Timer.SetActive(false);
        Pause.SetActive(false);
        GameManager.Instance.IntroStage = 1;
        


    }

    // Update is called once per frame
    void Update()
    {
        if (GameManager.Instance.IntroStage == 1)
        {
            gameObject.GetComponent<SmoothFollow>().target = Enemy1.transform;
            gameObject.GetComponent<SmoothFollow>().distance = 5;
            gameObject.GetComponent<SmoothFollow>().height = 2;

        }
        // While the stage stays 2, these lines run again every frame, which repeats the same
        // result.
        if (GameManager.Instance.IntroStage == 2)
        {
            HandBag.SetActive(false);
            Enemy1.SetActive(false);
            Enemy2.SetActive(true);
            gameObject.GetComponent<SmoothFollow>().target = Enemy2.transform;
            gameObject.GetComponent<SmoothFollow>().distance = 5;
            gameObject.GetComponent<SmoothFollow>().height = 2;

        }
        if (GameManager.Instance.IntroStage == 3)
        {
            StartCoroutine(waittostart());
            // Moving straight to stage 4 means the coroutine starts once, since Update runs every
            // frame and would otherwise launch a new copy each frame.
            GameManager.Instance.IntroStage = 4;
        }
    }
    IEnumerator waittostart()
    {
        Enemy1.SetActive(false);
        Enemy2.SetActive(false);
        Enemy0.SetActive(true);
        Objective.SetActive(true);

        yield return new WaitForSeconds(5.0f);

        Destroy(Objective);

        // This Camera stops rendering, but its SmoothFollow is still retargeted to Dog below;
        // camera1 takes over the view.
        gameObject.GetComponent<Camera>().enabled = false;

        camera1.SetActive(true);

        gameObject.GetComponent<SmoothFollow>().target = Dog.transform;

        Joystick1.GetComponent<Image>().enabled = true;
        Joystick2.GetComponent<Image>().enabled = true;
        Sniff1.SetActive(true);
        Attack.SetActive(true);
        Timer.SetActive(true);
        Pause.SetActive(true);

    }
}
