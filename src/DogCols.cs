/*
 * Swaps two sniff buttons as this object enters or leaves triggers tagged "SniffTarget". It
 * reports a level failure to the Canvas's GameStates on colliding with an object tagged
 * "OuterCol".
 */
using UnityEngine;

public class DogCols : MonoBehaviour
{
    public GameObject Sniffbtn;
    public GameObject Sniffbtn2;
    // Start is called before the first frame update
    void Start()
    {
        // Only the second button is hidden here; the first keeps the state it has in the scene
        // until a trigger exit.
        Sniffbtn2.SetActive(false);    
    }

    // Update is called once per frame
    void Update()
    {
    }
    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "SniffTarget")
        {
            print("Target");
            Sniffbtn2.SetActive(true);
            Sniffbtn.SetActive(false);

        }
    }
    public void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "SniffTarget")
        {
            print("Target Miss");
            Sniffbtn.SetActive(true);
            Sniffbtn2.SetActive(false);

        }
    }
    
    public void OnCollisionEnter(Collision col)
    {
        if(col.collider.tag == "OuterCol")
        {
            print("Collision Successful");
            // Needs an active object named "Canvas" carrying GameStates; otherwise Find returns
            // null and this line throws.
            GameObject.Find("Canvas").GetComponent<GameStates>().LevelFail();

            
        }
    }
}
