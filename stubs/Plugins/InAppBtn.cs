// Stand-in for the in-app billing plug-in: every purchase answers unpaid; nothing is bought and
// no key or pref is set. The SKUs asked for are recorded.
using System.Collections.Generic;
using UnityEngine;

public class InAppBtn : MonoBehaviour
{
    public List<string> requests = new List<string>();

    public void PurchaseCall(string sku)
    {
        requests.Add(sku);
        Debug.Log("Billing stand-in: " + sku + " not purchased");
    }
}
