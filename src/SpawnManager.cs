using UnityEngine;

public class SpawnManager : MonoBehaviour
{   public GameObject GameManager;
    public GameObject Block;
    public GameObject[] Points;
    private int randint;
    private float spawnRate=5;
    public int score=10;
    private GameObject obj;
    
    // Start is called before the first frame update
    void Start()
    {
        Invoke("SpawnWave",5f);
        // Changes the prefab asset itself, so the gravity value is reset here and every later
        // spawn copies the current value.
        Block.GetComponent<Rigidbody2D>().gravityScale=0.6f;
        // Starting after 10 seconds and repeating every 5, each step shortens the wave gap by 0.08
        // and adds 0.2 gravity, so after 50 steps the gap stays 1.
        InvokeRepeating("changediff",10,5);
    }

    private void SpawnWave(){
        
        if(GameManager.GetComponent<GameManager>().GameOver==false){
            // The index picked here is skipped, leaving exactly one open gap per wave.
            randint=Random.Range(0,Points.Length);
            for(int i=0;i<Points.Length;i++){
                if(i!=randint){
                    obj=Instantiate(Block,Points[i].transform);
                    obj.GetComponent<outofscreen>().gameManager = GameManager;
                }
            }
            if(GameManager.GetComponent<GameManager>().GameOver==false){
                Invoke("SpawnWave",spawnRate);
            }
            // Adds 10 per wave as it spawns, not when it is cleared.
            GameManager.GetComponent<GameManager>().score+=score;
            
        }
        else{
            CancelInvoke("changediff");
        }
    }
    private void changediff(){
        spawnRate=System.Math.Max(1,spawnRate-0.08f);
        Block.GetComponent<Rigidbody2D>().gravityScale+=0.2f;
    }
}
