using UnityEngine;

/// <summary>
/// Respawning bomb pickup. Touching an enemy-tagged body plays an explosion and hides the root,
/// which later comes back at its start position.
/// </summary>
public class BombItem : MonoBehaviour
{
    public GameObject item;
    GameObject parent;
    //문서 스폰
    public float startSpwanTime;//시작시간
    Vector3 spawnPos;
    public float respawnTime;//리스폰 시간
    //이펙트
    public GameObject spawnEffPrefab;//스폰 파티클 프리팹
    GameObject spawnEff;//스폰 파티클이 재생 후 사라지도록
    public Vector3 spEf_scale = new Vector3(1f, 1f, 1f);//파티클 크기
    public GameObject bombEffPrefab;//폭발 파티클 프리팹
    GameObject bombEff;//파괴 파티클이 재생 후 사라지도록
    public Vector3 bombEf_scale = new Vector3(1f, 1f, 1f);//파티클 크기

    void Start()
    {        
        // Saved before the root is hidden, so every respawn returns to this world-space point.
        spawnPos = transform.position;//생성 시점 좌표 저장
        parent = this.transform.root.gameObject;//게임오브젝트 루트만 식별        

        // Invoke keeps firing on inactive objects, so the calls scheduled below still run while
        // the root is hidden.
        parent.SetActive(false);//게임 오브젝트 비활성화
        Invoke("StartItemOn1", startSpwanTime);

    }

    void StartItemOn1()
    {
        // The scale is written to the prefab before Instantiate so the new copy inherits it.
        spawnEffPrefab.transform.localScale = spEf_scale;//파티클 크기 조절
        spawnEff = Instantiate(spawnEffPrefab, transform.position, Quaternion.identity);//파티클 오브젝트 새로 생성
        Destroy(spawnEff, spawnEffPrefab.GetComponent<ParticleSystem>().main.duration);//파티클 재생 시간 후 사라짐

        Invoke("StartItemOn2", 0.3f);
    }

    void StartItemOn2()
    {
        parent.SetActive(true);//게임 오브젝트 활성화
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Enemy" || collision.gameObject.tag == "BossEnemy" || collision.gameObject.tag == "EncountEnemy" || collision.gameObject.tag == "Bomb_Guard")
        {
            bombEffPrefab.transform.localScale = bombEf_scale;//파티클 크기 조절
            bombEff = Instantiate(bombEffPrefab, transform.position, Quaternion.identity);//파티클 오브젝트 새로 생성
            Destroy(bombEff, bombEffPrefab.GetComponent<ParticleSystem>().main.duration);//파티클 재생 시간 후 사라짐
            parent.SetActive(false);//게임 오브젝트 비활성화
            // The bomb is visible again 0.3 + respawnTime + 0.3 seconds after the hit, e.g. 5.6
            // seconds for respawnTime 5.
            Invoke("Respawn1", 0.3f);
        }
    }

    void Respawn1()
    {
        Invoke("Respawn2", respawnTime);//리스폰 시간 딜레이       
    }

    void Respawn2()//리스폰
    {
        transform.position = spawnPos;//시작 시점 좌표로 이동
        spawnEffPrefab.transform.localScale = spEf_scale;//파티클 크기 조절
        spawnEff = Instantiate(spawnEffPrefab, transform.position, Quaternion.identity);//파티클 오브젝트 새로 생성
        Destroy(spawnEff, spawnEffPrefab.GetComponent<ParticleSystem>().main.duration);//파티클 재생 시간 후 사라짐

        Invoke("Respawn3", 0.3f);
    }

    void Respawn3()//리스폰
    {     
        parent.SetActive(true);//게임 오브젝트 활성화
        spawnEffPrefab.transform.localScale = new Vector3(1f, 1f, 1f);//스폰 파티클 크기 원상복귀
    }

    /// <summary>
    /// Hides the root without scheduling a respawn.
    /// </summary>
    public void ItemDestroy()
    {
        parent.SetActive(false);//게임 오브젝트 비활성화
    }
}
