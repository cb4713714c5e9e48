using UnityEngine;

public class StopCarScript : MonoBehaviour {
    public GameObject BridgeBuilder;
    public GameObject FenceBuilder;
    Animator animm;
    

    // Use this for initialization
    void Start () {

        // The keys are read once, at Start. If both are held, the fence builder wins.
        if (Input.GetKey(KeyCode.Alpha1))
            animm = BridgeBuilder.GetComponent<Animator>();
        if(Input.GetKey(KeyCode.Alpha2))
            animm = FenceBuilder.GetComponent<Animator>();
    }


}
