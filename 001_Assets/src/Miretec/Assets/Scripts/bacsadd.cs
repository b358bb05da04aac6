/*
 * On start, adds moneybox's Y position to tik.bucks and saves the total.
 */
using UnityEngine;

public class bacsadd : MonoBehaviour
{
    public GameObject moneybox;
    void Start()
    {
       
        addbucks();
    }
    void addbucks()
    {
        tik.bucks  +=  moneybox.transform.position.y;
        tik.moneysave();
    }
}
