using UnityEngine;

/// <summary>
/// Start and Update are empty, so this script has no behaviour yet.
/// </summary>
public class PlayerControl : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
