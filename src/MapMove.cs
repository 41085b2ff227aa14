/*
 * Jumps the player between scenes. Each jump method requests a fixed scene and places the assigned
 * player at a fixed spawn point with its rotation reset.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MapMove : MonoBehaviour
{
    public GameObject player;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// If player is unassigned, the line after LoadScene throws, but the scene change already
    /// requested still goes ahead.
    /// </summary>
    public void jump01()
    {
        // LoadScene finishes on a later frame, so the moves below happen in the old scene. The
        // position carries over only if the player object is not unloaded along with that scene.
        SceneManager.LoadScene("OutField_a_Scene");
        // Turning the object off and on around the move makes its components run OnDisable and
        // OnEnable, so they start again at the new spot.
        player.SetActive(false);
        // The Vector2 converts to a Vector3 with z set to 0, so any depth the player had is
        // replaced.
        player.transform.position = new Vector2(8.64f, 5f);
        // Quaternion.identity clears any rotation the player had built up.
        player.transform.rotation = Quaternion.identity;
        player.SetActive(true);
    }
    public void jump02()
    {
        SceneManager.LoadScene("Sky_Scene");
        player.SetActive(false);
        // This spawn is far higher than the others, at y = 30.
        player.transform.position = new Vector2(-2.15f, 30f);
        player.transform.rotation = Quaternion.identity;
        player.SetActive(true);
    }
    public void jump03()
    {
        SceneManager.LoadScene("OutField_b_Scene");
        player.SetActive(false);
        player.transform.position = new Vector2(10f, 13.5f);
        player.transform.rotation = Quaternion.identity;
        player.SetActive(true);
    }
    public void jump04()
    {
        SceneManager.LoadScene("Dungeon_a00_Scene");
        player.SetActive(false);
        player.transform.position = new Vector2(7f, 6f);
        player.transform.rotation = Quaternion.identity;
        player.SetActive(true);
    }
    public void jump05()
    {
        SceneManager.LoadScene("Dungeon_a01_Scene");
        player.SetActive(false);
        player.transform.position = new Vector2(8.15f, 21.5f);
        player.transform.rotation = Quaternion.identity;
        player.SetActive(true);
    }
    public void jump06()
    {
        SceneManager.LoadScene("BigTree_Scene");
        player.SetActive(false);
        player.transform.position = new Vector2(7.5f, 8f);
        player.transform.rotation = Quaternion.identity;
        player.SetActive(true);
    }
    public void jump07()
    {
        SceneManager.LoadScene("Dungeon_b00_Scene");
        player.SetActive(false);
        player.transform.position = new Vector2(8f, 6.8f);
        player.transform.rotation = Quaternion.identity;
        player.SetActive(true);
    }
    public void jump08()
    {
        SceneManager.LoadScene("Town_a_Scene");
        player.SetActive(false);
        player.transform.position = new Vector2(8.64f, 12f);
        player.transform.rotation = Quaternion.identity;
        player.SetActive(true);
    }
    public void jump09()
    {
        SceneManager.LoadScene("Town_a_Room_Scene");
        player.SetActive(false);
        player.transform.position = new Vector2(5.1f, 2.8f);
        player.transform.rotation = Quaternion.identity;
        player.SetActive(true);
    }
    public void jump10()
    {
        SceneManager.LoadScene("Dungeon_c00_Scene");
        player.SetActive(false);
        // Dungeon_c00 places the player at negative x, on the left side, unlike the Dungeon_a and
        // Dungeon_b entries.
        player.transform.position = new Vector2(-7.9f, 2.9f);
        player.transform.rotation = Quaternion.identity;
        player.SetActive(true);
    }
    public void jump11()
    {
        SceneManager.LoadScene("Dungeon_c01_Scene");
        player.SetActive(false);
        player.transform.position = new Vector2(5.75f, 30.2f);
        player.transform.rotation = Quaternion.identity;
        player.SetActive(true);
    }
    public void jump12()
    {
        SceneManager.LoadScene("Dungeon_c02_Scene");
        player.SetActive(false);
        player.transform.position = new Vector2(-8.17f, 25f);
        player.transform.rotation = Quaternion.identity;
        player.SetActive(true);
    }
    public void jump13()
    {
        SceneManager.LoadScene("Dungeon_d00_Scene");
        player.SetActive(false);
        player.transform.position = new Vector2(8f, 7.35f);
        player.transform.rotation = Quaternion.identity;
        player.SetActive(true);
    }
    public void jump14()
    {
        SceneManager.LoadScene("EncountBattle_a_Scene");
        player.SetActive(false);
        // Both encounter battle scenes, jump14 and jump15, use the same spawn point at (-8, 0.6).
        player.transform.position = new Vector2(-8f, 0.6f);
        player.transform.rotation = Quaternion.identity;
        player.SetActive(true);
    }
    public void jump15()
    {
        SceneManager.LoadScene("EncountBattle_b_Scene");
        player.SetActive(false);
        player.transform.position = new Vector2(-8f, 0.6f);
        player.transform.rotation = Quaternion.identity;
        player.SetActive(true);
    }
    public void jump16()
    {
        // The numbering does not follow the scene groups: Dungeon_b01 is jump16 and shares the
        // (-7, 6.5) spawn with Dungeon_d01 in jump17.
        SceneManager.LoadScene("Dungeon_b01_Scene");
        player.SetActive(false);
        player.transform.position = new Vector2(-7f, 6.5f);
        player.transform.rotation = Quaternion.identity;
        player.SetActive(true);
    }
    public void jump17()
    {
        SceneManager.LoadScene("Dungeon_d01_Scene");
        player.SetActive(false);
        player.transform.position = new Vector2(-7f, 6.5f);
        player.transform.rotation = Quaternion.identity;
        player.SetActive(true);
    }
    public void jump18()
    {
        SceneManager.LoadScene("BossBattle_a_Z_Scene");
        player.SetActive(false);
        // Both boss battle scenes, jump18 and jump19, spawn the player at (-8, 11.3).
        player.transform.position = new Vector2(-8f, 11.3f);
        player.transform.rotation = Quaternion.identity;
        player.SetActive(true);
    }
    public void jump19()
    {
        SceneManager.LoadScene("BossBattle_b_Z_Scene");
        player.SetActive(false);
        player.transform.position = new Vector2(-8f, 11.3f);
        player.transform.rotation = Quaternion.identity;
        player.SetActive(true);
    }
}
