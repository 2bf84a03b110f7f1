/*
 * Pushes this object right with a speed that grows every frame. After a 3-second delay it spawns
 * copies of the bullet prefab at one fixed point, with random pauses between them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MoveBullet : MonoBehaviour
{
    // Start is called before the first frame update
    public float mySpeed;
    public Vector2 velocity;

    public GameObject bullet;

    void Start()
    {

        StartCoroutine(Spawn());

    }

    // Update is called once per frame
    void Update()
    {
        
        // The speed rises per frame, so acceleration depends on frame rate: at 60 fps it gains 0.3
        // per second.
        mySpeed = mySpeed + 0.005f;

        Vector2 velocity = new Vector2 (mySpeed, 0);   
        GetComponent<Rigidbody2D>().velocity = velocity;      
    }

    IEnumerator Spawn(){
        yield return new WaitForSeconds(3.0f);
        while(true){
            Vector3 spawnPosition = new Vector3 (-5.49f, -0.17f, 0.0f);
            Quaternion spawnRotation = Quaternion.identity;
            Instantiate(bullet, spawnPosition, spawnRotation);   
            yield return new WaitForSeconds(Random.Range(15f, 5f));   
        }
    }

}
