// Stand-in for the motorbike asset's speedometer GUI component: only its enabled switch is used, and nothing is drawn.
using UnityEngine;

public class BikeGUI : MonoBehaviour
{
}
