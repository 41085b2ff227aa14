/*
 * Each time more than span seconds of frame time build up, spawns a balloon prefab at y -7 and at
 * a random whole x from -7 to 6.
 */
using UnityEngine;

public class BallonGenerator : MonoBehaviour
{
    public GameObject ballonPrefab;
    private float delta = 0f;
    public float span = 1f;
    void Start()
    {
    }

    void Update()
    {
        this.delta += Time.deltaTime;
        if(this.delta > this.span){
            // Resetting to 0 drops the time past span, so intervals run slightly longer than span.
            this.delta = 0;
            GameObject go = Instantiate(ballonPrefab);
            int px = Random.Range(-7, 7);
            go.transform.position = new Vector2(px, -7);
        }
    }
}
