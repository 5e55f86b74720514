using UnityEngine;

/// <summary>
/// Restores full health when this object comes within 1 unit of the pack, and hides the pack so it
/// is used once.
/// </summary>
public class HealthPackScript : MonoBehaviour {

	public GameObject Healthpack;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (Healthpack.activeSelf && Vector3.Distance(transform.position, Healthpack.transform.position) < 1)
        {
            Healthpack.SetActive(false);
            Parameters.Variables.PlayerHealth = 250;
        }

    }
}
