// Stand-in for the EasyTween UI tween asset: opens or closes its object at once, no tween is drawn.
using UnityEngine;

public class EasyTween : MonoBehaviour
{
    public void OpenCloseObjectAnimation()
    {
        gameObject.SetActive(!gameObject.activeSelf);
    }
}
