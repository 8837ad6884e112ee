/*
 * Keeps the game camera on an aimed world point, offset by UI bar sizes, and converts world
 * positions to screen pixels measured from the screen center.
 */
using UnityEngine;


public class MainCamera : MonoBehaviour
{
    public Camera cameraMain;    
    public float valueY; // 1 = height / 2

    Vector2 aimPos;

	// Use this for initialization
	void Start ()
    {	

	}

    public void UpdateUI()
    {
        // Moves the camera below the aim point by valueY times the pixel distance from the screen
        // center to the middle of the band between bag height and battle offset, converted to
        // world units.
        cameraMain.transform.position = new Vector3(aimPos.x, aimPos.y - valueY * (GameConfig.uiBagHeight + (GameConfig.heightTrue - GameConfig.uiBattleOffsetY - GameConfig.uiBagHeight) / 2 - GameConfig.heightTrue / 2) / uiLengthEach(), cameraMain.transform.position.z);
    }

    public Vector3 uiPosition(Vector3 pos)
    {
        Vector3 screenPos = cameraMain.WorldToViewportPoint(pos);

        return new Vector3((screenPos.x - 0.5f) * GameConfig.widthTrue, (screenPos.y - 0.5f) * GameConfig.heightTrue, screenPos.z);
    }

    public void SetAimPosition(Vector2 _pos)
    {
        aimPos = _pos;

        UpdateUI();
    }

    public float uiLengthEach()
    {
        return (GameConfig.heightTrue) / (GlobalController.mainCamera.cameraMain.orthographicSize * 2) ;// 画面高度（像素）/画面高的世界长度
    }
}
