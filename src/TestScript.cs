using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class TestScript:MonoBehaviour
{
	public GameObject path;
	// Use this for initialization
	void Start ()
	{
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
	/// <summary>
	/// Called from a UI button; it only activates the path and never hides it.
	/// </summary>
	public void buttonClicked(){
		path.SetActive(true);
	}
}
