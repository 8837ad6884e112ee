using DG.Tweening;
using UnityEngine;

public partial class ArrowUI : MonoBehaviour
{
    // One beat of the guide arrow; outComplete starts the next while it lives
    void doScale()
    {
        transform.localScale = new Vector3(1, dir, 1);
        transform.DOScale(new Vector3(1.2f, 1.2f * dir, 1), 0.5f).OnComplete(outComplete);
    }
}
