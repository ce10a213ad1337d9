/*
 * Plays an animation on doorBtton each time the hero enters this trigger: doorint 0 fires the Open
 * trigger, 1 fires Close, and any other value does nothing.
 */
using UnityEngine;

public class SwitchBtn : MonoBehaviour
{
    public static SwitchBtn instance;
    public GameObject doorBtton;
    public int doorint;
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Hero")
        {
            if(doorint == 0)
            { doorBtton.GetComponent<Animator>().SetTrigger("Open"); }
            else if (doorint == 1)
            { doorBtton.GetComponent<Animator>().SetTrigger("Close"); }
        }
        
    }




}
