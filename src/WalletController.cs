using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Empty; the wallet is actually handled by the slider in AirportTextController.
/// </summary>
public class WalletController : MonoBehaviour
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
