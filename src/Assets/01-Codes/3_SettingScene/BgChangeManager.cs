/*
 * Picks one of thirteen background objects at random each time the scene starts and activates it;
 * this code does not touch the others.
 */
using UnityEngine;

public class BgChangeManager : MonoBehaviour
{
	public GameObject bgyPrfab01;
	public GameObject bgyPrfab02;

	public GameObject bgyPrfab03;
	public GameObject bgyPrfab04;
	public GameObject bgyPrfab05;
	public GameObject bgyPrfab06;
	
	public GameObject bgyPrfab07;
	public GameObject bgyPrfab08;
	public GameObject bgyPrfab09;
	public GameObject bgyPrfab10;
	
	public GameObject bgyPrfab11;
	public GameObject bgyPrfab12;
	public GameObject bgyPrfab13;

	int rondam;
	
	// Start is called before the first frame update
	void Start()
	{
		// The integer overload of Random.Range excludes its maximum, so 1 to 13 + 1 yields 1
		// through 13, one value per object; a roll of 7 activates only bgyPrfab07.
		rondam = Random.Range(1,13 + 1);
		
		if (rondam == 1){bgyPrfab01.SetActive(true);}
		if (rondam == 2){bgyPrfab02.SetActive(true);}
		if (rondam == 3){bgyPrfab03.SetActive(true);}
		if (rondam == 4){bgyPrfab04.SetActive(true);}
		if (rondam == 5){bgyPrfab05.SetActive(true);}
		if (rondam == 6){bgyPrfab06.SetActive(true);}
		
		if (rondam == 7){bgyPrfab07.SetActive(true);}
		if (rondam == 8){bgyPrfab08.SetActive(true);}
		if (rondam == 9){bgyPrfab09.SetActive(true);}
		if (rondam == 10){bgyPrfab10.SetActive(true);}
		
		if (rondam == 11){bgyPrfab11.SetActive(true);}
		if (rondam == 12){bgyPrfab12.SetActive(true);}
		if (rondam == 13){bgyPrfab13.SetActive(true);}
	}
}
