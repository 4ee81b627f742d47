using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Loading 场景的进度面板
/// </summary>
public class LoadingPanel : MonoBehaviour
{
    public Image loadingSlider;
    public GameObject loadingCow;
    public float loadingSpeed;
    public Text TipLogin;
    public Text Cur_msg;
    public RectTransform newSliderImage;
    public float newSliderImage_width;

    public void SetCurEvent(string eventName)
    {
        throw new NotImplementedException();
    }
}
