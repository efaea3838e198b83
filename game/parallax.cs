/*
 * Each frame, sets this object's x and y to one third of the "Main Camera" object's, so it trails
 * the camera at a third of its pace while z stays put.
 */
using System;
using UnityEngine;

[Serializable]
public class parallax : MonoBehaviour
{
    GameObject target;

    public virtual void Start()
    {
        target = GameObject.Find("Main Camera");
    }

    public virtual void Update()
    {
        Vector3 position = transform.position;
        position.y = target.transform.position.y / 3;
        transform.position = position;

        position = transform.position;
        position.x = target.transform.position.x / 3;
        transform.position = position;
    }
}
