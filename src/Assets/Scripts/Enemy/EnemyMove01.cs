/*
 * Moves the enemy toward a randomly chosen point in moveSpots at speed units per second. Once it
 * is within 0.2 units it waits startWaitTime seconds, then picks a new point, which may be the
 * same one.
 */
using UnityEngine;

// 移動する敵
public class EnemyMove01 : MonoBehaviour
{
    public float speed;
    private float waitTime;
    public float startWaitTime;

    public Transform[] moveSpots;
    private int randaomSpot;

    // Start is called before the first frame update
    void Start()
    {
        waitTime = startWaitTime;
        randaomSpot = Random.Range(0, moveSpots.Length);
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = Vector2.MoveTowards(transform.position, moveSpots[randaomSpot].position, speed * Time.deltaTime);

        if (Vector2.Distance(transform.position, moveSpots[randaomSpot].position) < 0.2f)
        {
            // waitTime counts down only while the enemy is at the spot.
            if (waitTime <= 0)
            {
                randaomSpot = Random.Range(0, moveSpots.Length);
                waitTime = startWaitTime;
            }
            else
            {
                waitTime -= Time.deltaTime;
            }
        }
    }
}
