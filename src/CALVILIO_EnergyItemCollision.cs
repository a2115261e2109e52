/*
 * Passes each trigger entry on to the hero found by tag at Start; entries are ignored while pHero
 * is null.
 */
using UnityEngine;

public class CALVILIO_EnergyItemCollision : MonoBehaviour
{
    CALVILIO_Hero pHero;

    void Start()
    {
        pHero = GameObject.FindGameObjectWithTag("Player").GetComponent<CALVILIO_Hero>();
    }

    void OnTriggerEnter(Collider col)
    {
        if (pHero != null)
        {
            pHero._OnTriggerEnter(col);
        }
    }

}
