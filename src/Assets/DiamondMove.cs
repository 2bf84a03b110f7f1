/*
 * Moves this object left at mySpeed through its Rigidbody2D every frame. After a 3-second delay it
 * keeps instantiating copies of the diamond prefab at one fixed point, with a random pause between
 * spawns.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DiamondMove : MonoBehaviour
{
    // Start is called before the first frame update
    public float mySpeed;
    public Vector2 velocity;
    public GameObject diamond;

    void Start()
    {
        StartCoroutine(Spawn());

    }


    // Update is called once per frame
    void Update()
    {
        Vector2 velocity = new Vector2 (-mySpeed, 0);   
        // Both axes are overwritten each frame, so any vertical motion is cancelled as well.
        GetComponent<Rigidbody2D>().velocity = velocity;   
           
    }
    IEnumerator Spawn(){
        yield return new WaitForSeconds(3.0f);
        // Spawning keeps going for as long as this object stays active.
        while(true){
            Vector3 spawnPosition = new Vector3 (30.9f, -1.43f, 0.0f);
            Quaternion spawnRotation = Quaternion.identity;
            Instantiate(diamond, spawnPosition, spawnRotation);   
            yield return new WaitForSeconds(Random.Range(15f, 5f));   
        }
    }
}
