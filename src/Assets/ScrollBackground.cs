using UnityEngine;

public class ScrollBackground : MonoBehaviour
{
    public float speed = 0.5F;      //Controlling the speed 

    // Start is called before the first frame update
    void Start(){
        
    }
    // Update is called once per frame
    void Update()
    {
         // The offset grows with Time.time without bound. At 0.5, the texture shifts one full
         // width every 2 seconds.
         Vector2 offset = new Vector2 (Time.time * speed, 0);        //Giving background material reference and getting speed with our offset
        GetComponent<Renderer>().material.mainTextureOffset = offset;   
    }

}
