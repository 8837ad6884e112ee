using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public partial class MainUI : MonoBehaviour
{
	public GameObject redDot;

	// Something new is in the bags; opening them hides the dot
	public void ShowRedDot()
	{
		redDot.SetActive(true);
	}

	// A piece flies from posUI to its place on the battle button
	public void AnimatePieceForIndex(Vector3 posUI, int index)
	{
		GameObject piece = Instantiate(battleBTs[index]);
		piece.transform.SetParent(GlobalController.animationCanvas.transform);
		piece.transform.localScale = Vector3.one;
		piece.transform.localPosition = posUI;
		piece.SetActive(true);
		piece.transform.DOMove(battleBTs[index].transform.position, 0.5f).SetEase(Ease.InQuad).OnComplete(() =>
		{
			Destroy(piece);
			UpdatePiecesActive();
		});
	}

	// The battle button pulses while a battle can start
	public void UpdateBattleEffect()
	{
		battleEffect.SetActive(canBattle && battleBT.activeSelf);
		if (!battleEffect.activeSelf || battleEffectTweener != null)
		{
			return;
		}
		battleEffect.transform.localScale = Vector3.one;
		battleEffect.GetComponent<Image>().color = Color.white;
		battleEffect.transform.DOScale(new Vector3(1.3f, 1.3f, 1), 1f);
		battleEffectTweener = battleEffect.GetComponent<Image>().DOColor(new Color(1, 1, 1, 0), 1f).OnComplete(() =>
		{
			battleEffectTweener = null;
		});
	}
}
