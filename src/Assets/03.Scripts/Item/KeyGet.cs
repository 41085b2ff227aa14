using UnityEngine;

public class KeyGet : MonoBehaviour {

    GameObject key;
    GameObject parent;

    public GameObject deathEffPrefab;//파티클 프리팹
    GameObject deathEff;//먹었을때 파티클
    public Vector3 deEf_scale = new Vector3(1f, 1f, 1f);//파티클 크기

    Town_a_Door_OnOff doorOff;

	void Start () {
        parent = this.transform.root.gameObject;
        // The door is found by this exact name at Start, so it must exist by then.
        doorOff = GameObject.Find("Twon_a_door").GetComponent<Town_a_Door_OnOff>();
    }

    void OnTriggerEnter2D(Collider2D itemTri)
    {        
        if(itemTri.gameObject.tag == "Player")
        {
            //파티클, 삭제
            deathEffPrefab.transform.localScale = deEf_scale;//파티클 크기 조절
            deathEff = Instantiate(deathEffPrefab, transform.position, Quaternion.identity);//파티클 오브젝트 새로 생성
            Destroy(deathEff, deathEffPrefab.GetComponent<ParticleSystem>().main.duration);//파티클 재생 시간 후 사라짐
            // The string Invoke resolves to the parameterless Destroy method below, not to
            // Object.Destroy.
            Invoke("Destroy", 0.3f);
        }
    }
    void Destroy()
    {
        // Destroy is deferred to the end of the frame, so doorOff still runs.
        Destroy(parent);
        doorOff.doorOff();
    }
}
