/*
 * Switches a debug menu from a toggle. When on, it raises the canvas sort order from 44 to 66,
 * shows the three debug objects, hides the stop button and freezes the game with timeScale 0. When
 * off, it reverses each of these changes and resumes the game at scale 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
    
public class DebugMode : MonoBehaviour
{
   public Toggle toggle;
   public GameObject mugen;
   public GameObject mapMove;
   public GameObject black;
   public GameObject canvas;
   public GameObject stopButton;
   bool onOff;
   // Start is called before the first frame update
   void Start()
   {
      
   }
 
   public void OnToggleChanged() {
      onOff = (toggle.isOn) ? true : false;
        if(onOff){
            canvas.GetComponent<Canvas>().sortingOrder = 66;        
            mugen.SetActive(true);
            mapMove.SetActive(true);
            black.SetActive(true);
            stopButton.SetActive(false);
            // At scale 0, scaled waits and Invoke delays elsewhere stop advancing until the toggle
            // is switched off.
            Time.timeScale = 0f;
            Debug.Log("デバッグ選択オン");
        }
        if(!onOff){
            canvas.GetComponent<Canvas>().sortingOrder = 44;
            mugen.SetActive(false);
            mapMove.SetActive(false);
            black.SetActive(false);
            stopButton.SetActive(true);
            Time.timeScale = 1f;
            Debug.Log("デバッグ選択オフ");
        }
   }
}
