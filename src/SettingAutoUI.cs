/*
 * Drives one row of a quality setting: a translated label coloured by its quality and two
 * selectable buttons. Build stores the quality and two callbacks, and a click on either button
 * passes that quality back. Which button shows as selected is set from outside through UpdateUI.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class SettingAutoUI : MonoBehaviour {
	public GameObject qualityText;

	public GameObject selectBT1;
	public GameObject selectBT2;
	public GameObject selectImage1;
	public GameObject selectImage2;

	private GlobalConfig.QualityType type;
	private Action<GlobalConfig.QualityType> callback1;
	private Action<GlobalConfig.QualityType> callback2;

	private void Start() {
		selectBT1.GetComponent<Button>().onClick.AddListener(delegate() {
			// A null callback makes the button do nothing.
			if (callback1 != null) {
				callback1(type);
			}
		});
		selectBT2.GetComponent<Button>().onClick.AddListener(delegate() {
			if (callback2 != null) {
				callback2(type);
			}
		});
	}

	public void UpdateUI(bool isSelect1, bool isSelect2) {
		selectImage1.SetActive(isSelect1);
		selectImage2.SetActive(isSelect2);
	}

	public void Build(GlobalConfig.QualityType _type, Action<GlobalConfig.QualityType> _callback1, Action<GlobalConfig.QualityType> _callback2) {
		type = _type;
		callback1 = _callback1;
		callback2 = _callback2;
		qualityText.GetComponent<Text>().text = GlobalCSV.Translate(type.ToString());
		qualityText.GetComponent<Text>().color = GlobalEvent.colorWithQuality(type);
	}
}
