/*
 * Handles the player's jump animation, scoring and game over. Update sets the Animator's Jump to 1
 * only on the frame space is pressed, and to 0 on every other frame. A collision with an object
 * tagged Bullet plays the death animation and ends the game after a delay. Any other collision
 * deactivates that object, plays a sound and adds 2 points.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class JumpingOnKey : MonoBehaviour
{
    // Start is called before the first frame update
    public Text scoretext;
    public AudioClip sound;
    AudioSource source;
    public Text gameOver;
    int count;

    void Start()
    {
        GetComponent<Animator>().SetInteger("Jump", 0);
        scoretext.text= "00";
        count = 0;
        source = GetComponent<AudioSource>();
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown("space")){
            GetComponent<Animator>().SetInteger("Jump", 1);
            
        }
        else{
            GetComponent<Animator>().SetInteger("Jump", 0);
        }  
    }
    void OnCollisionEnter2D(Collision2D other)
    {
        if(other.gameObject.tag =="Bullet"){
            GetComponent<Animator>().SetInteger("Jump", 0);
            GetComponent<Animator>().SetInteger("Die", 1);
            GetComponent<Animator>().SetInteger("DieJump", 1);

            // Deactivating the bullet keeps it from colliding with the player again.
            other.gameObject.SetActive(false);
            StartCoroutine(ExecuteAfterTime());
        }
        else{
            // Every collision whose tag is not Bullet counts as a pickup.
            other.gameObject.SetActive(false);
            source.PlayOneShot(sound, 10F); 
            count = count + 2;
            // This pads the score to two digits: a count of 4 shows "04", and 12 shows "12".
            if(count<10){
                 scoretext.text = "0" + count.ToString();
            }
            else {
                 scoretext.text = count.ToString();
            }
        }


    }
    IEnumerator ExecuteAfterTime()  
    {  
        yield return new WaitForSeconds(2);  
        Debug.Log("Ok");    
        // The wait must come before this line, because WaitForSeconds uses scaled time and would
        // never finish once timeScale is 0.
        Time.timeScale = 0f;
        gameOver.text = "Awwww! GAME OVER! :(";
    }

}
