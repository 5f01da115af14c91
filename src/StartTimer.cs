using UnityEngine;

// The countdown before the race starts; UIManager only holds it.
public class StartTimer : MonoBehaviour
{
}
