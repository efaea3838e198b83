using System;
using UnityEngine;

[Serializable]
public class sliding_floor : MonoBehaviour
{
    // Signed units a second along x; playercontrols carries a player standing on the floor by it.
    public float slSpeed = 2;

    float slDistance = 3;
    float startX;

    public virtual void Start()
    {
        startX = transform.position.x;
    }

    /// <summary>
    /// Slides the floor and turns it back once it is slDistance from where it started, so it goes
    /// to and fro.
    /// </summary>
    public virtual void Update()
    {
        transform.Translate(new Vector3(slSpeed, 0, 0) * Time.deltaTime);

        if ((slSpeed > 0 && transform.position.x - startX >= slDistance)
            || (slSpeed < 0 && startX - transform.position.x >= slDistance))
            slSpeed = -slSpeed;
    }
}
