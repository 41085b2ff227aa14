/*
 * Holds a field enemy at its spawn point and, after a spawn delay, enables its collider. From then
 * on, every three seconds it nudges a shadow object by a random offset.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//遭遇エネミーの浮遊モーション



public class EncountEnemyMove : MonoBehaviour
{
    public GameObject shadowGraf;

    Vector2 Pos;

    private Collider2D coll;

    public float spawmTime;

    // Start is called before the first frame update
    void Start()
    {
        Pos = transform.position;
        coll = GetComponent<Collider2D>();
        StartCoroutine(randomMove(0));
    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator randomMove(float duration)
    {
        yield return new WaitForSeconds(spawmTime);
        coll.enabled = true;
        while (true)
        {
            transform.position = Pos;

            // Translate adds to the shadow's current position, so the random offsets (x in [-7,
            // 6], y in [-6, 6]) accumulate from one step to the next.
            shadowGraf.transform.Translate(Random.Range(-7f, 6f), Random.Range(-6f, 6f),0);
            yield return new WaitForSeconds(3f);
        }


    }
}
