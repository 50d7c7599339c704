using UnityEngine;

public class enemyManager : MonoBehaviour
{
    public static enemyManager instance;
    public float speed = 4;
    public bool run = true;
 
    // Start is called before the first frame update
    void Start()
    {
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {
        if(run == true)
        {
            // Moves down local y by speed units per second; zero timeScale halts it.
            transform.Translate(new Vector3(0, -1, 0) * speed * Time.deltaTime);
        }
        

    }

    public void Dontrun()
    {
        run = false;
    }
}
