using UnityEngine;

public class Warp_SE : MonoBehaviour
{
    AudioSource warpSE; //音楽ファイルを格納
    // Start is called before the first frame update
    void Start()
    {
        warpSE = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnTriggerEnter2D(Collider2D collision) {
        if (collision.gameObject.tag == "Player") {
            // Plays on every Player entry. PlayOneShot lets repeated entries overlap.
            warpSE.PlayOneShot(warpSE.clip);
        }
    }
}
