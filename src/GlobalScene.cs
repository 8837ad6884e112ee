/*
 * Runs the loading screen. ChangeScene stores the target name and opens the "load" scene, whose
 * instance of this component shows progress as 90% resource loading plus 10% scene loading.
 * AsyncLoadLevel loads the target with activation held back and lets it activate only after the
 * displayed value reaches 100.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GlobalScene : MonoBehaviour
{

	static float loadResourceScale = 0.9f;
	static float loadSceneScale = 0.1f;

	static string nextSceneName;

	
    //进度条用
	public GameObject textLabel;
	public GameObject progressImage;


	GlobalResources resources;

	int displayProgress;
	int toProgress;
	float sceneLoadProgress;

	public static void ChangeScene(string sceneName)
	{
		nextSceneName = sceneName;
		Application.LoadLevel ("load");
	}


	public static  void ChangeSceneNext()
	{
		SceneManager.LoadScene (nextSceneName);
	}

	public static  void ChangeSceneNext (string sceneName)
	{
		SceneManager.LoadScene(sceneName);
	}

	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
		if (toProgress != 100) {
			// Example: resources at 0.5 and the scene at 0 give floor(100 * 0.45) = 45. Once 100
			// is reached, the value stops being recomputed.
			this.toProgress = Mathf.FloorToInt (100 * (GlobalResources.resourcesLoadProgress * loadResourceScale + sceneLoadProgress * loadSceneScale));
		}

		// The displayed value only rises, so the bar never moves backward.
		if (displayProgress < toProgress) {
			this.displayProgress = toProgress;
		}

		this.textLabel.GetComponent<Text> ().text = this.displayProgress + "%";
		this.progressImage.GetComponent<RectTransform> ().localScale = new Vector3 (displayProgress / 100.0f, 1, 1);
	}

	IEnumerator AsyncLoadLevel()
	{
		AsyncOperation op = Application.LoadLevelAsync (nextSceneName);
		op.allowSceneActivation = false;

		// Unity stops progress at 0.9 while allowSceneActivation is false, so dividing by 0.9
		// scales that part of the load to the range 0 to 1.
		while (op.progress < 0.9f)
		{
			this.sceneLoadProgress = op.progress / 0.9f;
			yield return null;
		}
		this.sceneLoadProgress = 1;
		

		// Activation waits until the bar has displayed 100, so the new scene cannot appear before
		// the loading display is complete.
		while (displayProgress < 100)
		{
			yield return null;
		}

		op.allowSceneActivation = true;
	}
}
