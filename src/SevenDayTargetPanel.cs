/*
 * An empty panel component that UIMain holds a reference to.
 */
using UnityEngine;

public class SevenDayTargetPanel : MonoBehaviour
{
}
