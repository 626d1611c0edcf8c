/*
 * Unity component whose public method swaps the current scene for a named one.
 */
using UnityEngine;

public class ChangeScene : MonoBehaviour {

	public void ChangeToScene (string sceneToChangeTo) {
        Application.LoadLevel(sceneToChangeTo);	
	}
}
