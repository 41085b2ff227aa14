/*
 * Runs a dropped pickup that, once the player touches it, calls PlayerPlus on the object named
 * PlayerBall, plays a particle effect and removes its root. It cannot be collected for its first
 * 0.2 seconds, and if left alone for destroyTime it fades its first child's sprite and removes
 * itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerPlusItem : MonoBehaviour {

    public GameObject playerPlusItem;
    GameObject playerPlusItemParent;
    PlayerBallHealth PlyBall;

    GameObject child;
    Collider2D dropColl;
    float alphaControlTime = 10f;//사라짐 속도
    public float destroyTime = 10f;//파괴 대기시간

    //죽었을때
    public GameObject deathEffPrefab;//파티클 프리팹
    GameObject deathEff;//폭발 파티클이 재생 후 사라지도록
    public Vector3 deEf_scale = new Vector3(1f, 1f, 1f);//파티클 크기


    void Start ()
    {
        // PlayerBall is found by name, so it must exist when this pickup starts.
        PlyBall = GameObject.Find("PlayerBall").GetComponent<PlayerBallHealth>();
        playerPlusItemParent = this.transform.root.gameObject;

        child = transform.GetChild(0).gameObject;
        dropColl = GetComponent<Collider2D>();

        dropColl.enabled = false;

        StartCoroutine(SpriteFadeIn(0.0f));
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter2D(Collider2D itemTri)
	{        
        // Only a Player-tagged collider collects this pickup.
        if (itemTri.gameObject.tag == "Player" )
        {
            PlyBall.PlayerPlus();

            deathEffPrefab.transform.localScale = deEf_scale;//파티클 크기 조절
            deathEff = Instantiate(deathEffPrefab, transform.position, Quaternion.identity);//파티클 오브젝트 새로 생성
            Destroy(deathEff, deathEffPrefab.GetComponent<ParticleSystem>().main.duration);//파티클 재생 시간 후 사라짐

            Invoke("Death", 0f);
        }
    }

    void Death()
    {
        Destroy(playerPlusItemParent);//아이템 사라짐
    }

    IEnumerator SpriteFadeIn(float duration)
    {
        yield return new WaitForSeconds(0.2f);
        dropColl.enabled = true;

        // Being collected earlier destroys the root, which stops this coroutine before the fade.
        yield return new WaitForSeconds(destroyTime);

        Color spriteColor = child.GetComponent<SpriteRenderer>().color;
        while (spriteColor.a > 0)
        {
            // At 10 alpha per second, a fully opaque sprite fades out in about 0.1 s.
            spriteColor.a -= Time.deltaTime * alphaControlTime;
            child.GetComponent<SpriteRenderer>().color = new Color(spriteColor.r, spriteColor.g, spriteColor.b, spriteColor.a);
            yield return null;
        }
        Destroy(playerPlusItemParent);
    }
}
