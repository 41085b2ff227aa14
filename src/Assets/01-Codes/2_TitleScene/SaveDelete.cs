/*
 * Clears saved progress when OnClick runs. It deletes the sixteen GalleryFlags keys, the high
 * score, level and time records, and the two ExBoss win keys, 21 keys in all; any other
 * PlayerPrefs keys are left in place.
 */
using UnityEngine;

public class SaveDelete : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

		public void OnClick()
		{
			// Deleting a key that was never set does nothing, so this also runs on a fresh save.
			PlayerPrefs.DeleteKey("GalleryFlags01");
			PlayerPrefs.DeleteKey("GalleryFlags02");
			PlayerPrefs.DeleteKey("GalleryFlags03");
			PlayerPrefs.DeleteKey("GalleryFlags04");
			PlayerPrefs.DeleteKey("GalleryFlags05");
			PlayerPrefs.DeleteKey("GalleryFlags06");
			PlayerPrefs.DeleteKey("GalleryFlags07");
			PlayerPrefs.DeleteKey("GalleryFlags08");
			PlayerPrefs.DeleteKey("GalleryFlags09");
			PlayerPrefs.DeleteKey("GalleryFlags10");
			PlayerPrefs.DeleteKey("GalleryFlags11");
			PlayerPrefs.DeleteKey("GalleryFlags12");
			PlayerPrefs.DeleteKey("GalleryFlags13");
			PlayerPrefs.DeleteKey("GalleryFlags14");
			PlayerPrefs.DeleteKey("GalleryFlags15");
			PlayerPrefs.DeleteKey("GalleryFlags16");
			
            PlayerPrefs.DeleteKey("HighScore");
            PlayerPrefs.DeleteKey("HighLevelup");

            PlayerPrefs.DeleteKey("ExBoss1Won");
            PlayerPrefs.DeleteKey("ExBoss2Won");

            PlayerPrefs.DeleteKey("HighTime");
		}
}
