using UnityEngine;

public class ArrowFollowingScript : MonoBehaviour
{
    public Transform Target;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
        // Re-aims every frame, so the arrow keeps facing a moving Target.
        transform.LookAt(Target);
    }
}
