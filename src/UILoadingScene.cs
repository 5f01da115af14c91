using UnityEngine;

// The loading screen; UIManager only holds it.
public class UILoadingScene : MonoBehaviour
{
}
