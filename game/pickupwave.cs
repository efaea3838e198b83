/*
 * Bobs the object within 0.1 units of its starting height, about one cycle every 1.05 s, and holds
 * still while the time scale isn't exactly 1.
 */
using System;
using UnityEngine;

[Serializable]
public class pickupwave : MonoBehaviour
{
    float yPosition;

    public virtual void Start()
    {
        yPosition = transform.position.y;
    }

    public virtual void Update()
    {
        if (Time.timeScale == 1)
        {
            Vector3 position = transform.position;
            position.y = yPosition + (Mathf.Sin(Time.time * 6) / 10);
            transform.position = position;
        }
    }
}
