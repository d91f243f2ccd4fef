using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// 开始游戏,或者过渡场景
/// </summary>
public class SGameG : MonoBehaviour {
	// Use this for initialization
	void Awake () {

		SceneManager.LoadScene (2);
		SceneManager.LoadScene (1);
	}
}
