/*
 * Keeps a captured face material across scene loads and copies it into the game's face material on
 * request.
 */
using UnityEngine;

public class SaveFaceMat : MonoBehaviour {

	public static SaveFaceMat myScript;
	public GameObject CaputuredFaceMat;
	public Material FaceMatForGame;
	public Material DefaultMat;
	// Use this for initialization
	void Awake () {
		DontDestroyOnLoad (this.gameObject);
		myScript = this;

	}
	
	void Start () {
	
	}

	void Update () {
	
	}

	public void ResetValues()
	{
		CaputuredFaceMat.transform.localScale = new Vector3 (1f, 1f, 1f);
		CaputuredFaceMat.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
		CaputuredFaceMat.transform.localPosition = Vector3.zero;
	}

	public void SaveFaceMatToGame() 
	{
		// Copies properties of the first material into the FaceMatForGame asset, so every renderer
		// sharing it shows the face.
		FaceMatForGame.CopyPropertiesFromMaterial(CaputuredFaceMat.GetComponent<MeshRenderer>().materials[0]);
	}

	void OnDisable()
	{
		print ("On Disable");
	}
}
