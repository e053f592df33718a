/*
 * Activates the chosen character and its extra companions in a level scene, and holds that
 * character's apples, which MakeFalseIsKinemetic later releases to physics.
 */
using UnityEngine;

//THIS SCRIPT MAKES false "isKinematic" of APPLE
public class LevelApples : MonoBehaviour 
{
	public static LevelApples myScript;

	public GameObject[] Apples;
	[Header("Father, mother , GrandPa , GrandMa")]
	public GameObject[] Characters;

    public GameObject[] ExtraCharacters1;
    public GameObject[] ExtraCharacters2;


    //Apple
  
    [Header("Father Char Apples")]
    public GameObject[] Char1Apples;

    [Header("Mom Char Apples")]
    public GameObject[] Char2Apples;

    [Header("Grand Pa Char Apples")]
    public GameObject[] Char3Apples;

    [Header("Grand Ma Char Apples")] 
    public GameObject[] Char4Apples;


  

    void Awake()
    {
        myScript = this;

        
    }
	void Start () 
	{

        

        // CharacterSelected picks both the character and its apple set: 0 gives Char1Apples,
        // through 3 for Char4Apples. Other values log an error and keep the inspector Apples.
        Characters[MyGamePrefs.CharacterSelected].gameObject.SetActive(true);
        switch (MyGamePrefs.CharacterSelected)
        {
            case 0: Apples = Char1Apples; break;
            case 1: Apples = Char2Apples; break;
            case 2: Apples = Char3Apples; break;
            case 3: Apples = Char4Apples; break;
            default: Debug.LogError("Not selected proper Character"); break;

        }

        // Each extra array is used only when it has exactly four entries, one per character. If
        // the first does not, Start returns before the second is checked.
        if (ExtraCharacters1.Length == 4)
            ExtraCharacters1[MyGamePrefs.CharacterSelected].SetActive(true);
        else
            return;

        if (ExtraCharacters2.Length == 4) 
            ExtraCharacters2[MyGamePrefs.CharacterSelected].SetActive(true);
        else
            return;

	}
    void Update()
    {


    }
	public void MakeFalseIsKinemetic () 
	{
		// Detaches each apple and turns off isKinematic so it falls under physics; null entries
		// are skipped.
		for(int i = 0 ; i < Apples.Length ; i++)
		{
			if(Apples[i] != null)
			{
				Apples[i].transform.parent = null;
				Apples[i].GetComponent<Rigidbody>().isKinematic = false;
			}
		}
	}



}
