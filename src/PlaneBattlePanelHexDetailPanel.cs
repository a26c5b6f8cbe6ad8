using UnityEngine;

/// <summary>
/// The Start and Update methods are left empty.
/// </summary>
public class PlaneBattlePanelHexDetailPanel : MonoBehaviour {

    private void Start () {
        
    }
    
    private void Update () {
        
    }
}
