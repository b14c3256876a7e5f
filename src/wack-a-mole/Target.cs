/*
 * Drives one clickable target. On start it finds the GameManager, moves to a random x at the
 * bottom and gets a random upward impulse and spin. A click destroys it, plays effects, and then
 * scores or ends the game depending on its tag. Touching any trigger just destroys it.
 */
using TMPro;
using UnityEngine;

public class Target : MonoBehaviour
{
    public Rigidbody targetRB;
    public float boxthrowspeed = 20.0f;
    private float minspeed = 12;
    private float maxspeed = 18;
    private float torque = 10;
    private float xrange = 4;
    private float ySpawnPos = -2f;
    public GameManager gameManager;

    public int PointVaue;
    public ParticleSystem ExplosionParticle;
    
    void Start()
    {
        targetRB = GetComponent<Rigidbody>();
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        targetRB.AddForce(RandomForce(), ForceMode.Impulse);
        targetRB.AddTorque(RandomTorque(),RandomTorque(),RandomTorque(), ForceMode.Impulse);

        transform.position = RandomSpawnPos();
    }

    
    void Update()
    {
        
    }

    Vector3 RandomForce()
    {
        return Vector3.up * Random.Range(minspeed, maxspeed);
    }

    float RandomTorque() 
    {
        return Random.Range(torque, -torque);
    }

    Vector3 RandomSpawnPos()
    {
        return new Vector3(Random.Range(xrange, -xrange), ySpawnPos);
    }
    
    private void OnMouseDown()
    {
        // Destroy takes effect at the end of the frame, so the rest of this method still runs.
        Destroy(gameObject);
        gameManager.SFXrandom.Play();
        Instantiate(ExplosionParticle ,transform.position, 
            ExplosionParticle.transform.rotation);
        if (gameObject.CompareTag("Good 3") && gameManager.isgameactive)
        {
            // The integer Range excludes its upper bound, so this adds 10 to 49 points on top of
            // PointVaue below.
            int randomscore = Random.Range(10, 50);
            gameManager.updatescore(randomscore);
            gameManager.SFXrandom.Play();
        }
        if (gameObject.CompareTag("Bad 1"))
        {
            gameManager.gameover();
            gameManager.SFXboom.Play();
        }
        if (gameObject.CompareTag("Bad 2"))
        {
            gameManager.gameover();
        }
        
        // Once gameover has run, including from this click, no points are added, and
        // updatescore(0) only refreshes the text.
        if (!gameManager.isgameactive)
        {
            gameManager.updatescore(0);
            return;
        }
        gameManager.updatescore(PointVaue);
    }

    private void OnTriggerEnter(Collider other)
    {
        Destroy(gameObject);
    }
}
