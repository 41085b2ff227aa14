using UnityEngine;

public class BoundObj_SE : MonoBehaviour
{
    Collider2D boundColl;
    AudioSource boundSE; //音楽ファイルを格納
    // Start is called before the first frame update
    void Start()
    {
        boundColl = GetComponent<Collider2D> ();
        boundSE = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnCollisionEnter2D(Collision2D collision){
        if (collision.gameObject.tag == "Player") {
            // PlayOneShot lets quick repeat bounces overlap instead of cutting off the previous
            // sound.
            boundSE.PlayOneShot(boundSE.clip);
        }
    }
}
