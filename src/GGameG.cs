/*
 * Quits the application when Escape is pressed, checked every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// 结束场景脚本
/// </summary>
public class GGameG : MonoBehaviour {


	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit ();
		}

	}

}
