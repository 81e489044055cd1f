using UnityEngine;
using UnityEngine.UI;



/// <summary>
/// Empty component; it does nothing when attached.
/// </summary>
public class TextControllie : MonoBehaviour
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
