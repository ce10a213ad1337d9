using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds empty handlers for the left, right, up and down test buttons; pressing them changes
/// nothing.
/// </summary>
public class TestButtonManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    { 
    }

    public void LeftClick()
    {
    }
    public void RightClick()
    {
    }
    public void UpClick()
    {
    }
    public void DownClick()
    {
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
