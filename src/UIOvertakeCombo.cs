using UnityEngine;

public class UIOvertakeCombo : MonoBehaviour
{
    public void SetCombo(int aCombo, DRAVATROTimer aTimer)
    {
    }

    public void Hide()
    {
    }
}
