using UnityEngine;

public class Destroy : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Any collider entering this trigger has its whole GameObject destroyed, whatever its tag.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        Destroy (other.gameObject);

    }


}
