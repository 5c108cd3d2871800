/*
 * Moves the player sideways from horizontal input until the shared manager reports game over,
 * which this object's own collision with an enemy sets.
 */
using UnityEngine;

public class Player_controller : MonoBehaviour
{
    public float speed = 10.0f;
    private Rigidbody2D rb;
    public GameObject GameManager;
    public ParticleSystem partical;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if(GameManager.GetComponent<GameManager>().GameOver == false){
            // Axis input runs from -1 to 1, so full input moves 10 units per second at the default
            // speed.
            transform.Translate(Vector2.right*Input.GetAxis("Horizontal")*speed*Time.deltaTime);
        }
        
    }
    private void OnCollisionEnter2D(Collision2D collision) {
         if(collision.gameObject.CompareTag("Enemy")){
            partical.Play();
            GameManager.GetComponent<GameManager>().GameOver=true;
            Time.timeScale=0.3f;
        }
    }
}
