/*
 * Chases the object named "player" once it is within 16 units horizontally and 8 vertically,
 * walking toward it at 1 unit per second and flipping between two textures for the side it faces.
 * Facing comes from the sign of the x gap and keeps its last value when the x positions are equal.
 * Separately, when the material's green channel reads exactly 0.5, the colour returns to full
 * green and blue after about 0.125 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class noshooter : MonoBehaviour
{
    public AudioClip hurtSound;
    public AudioClip shootSound;
    public Texture left1;
    public Texture left2;
    public Texture right1;
    public Texture right2;
    public Texture jumpLeft;
    public Texture jumpRight;
    public Texture shootLeft;
    public Texture shootRight;
    public GameObject deathAnim;
    public GameObject enemyBullet;
    public GameObject heartDrop;
    public int health = 6;

    float counter;
    float colorCounter;
    GameObject target;
    bool direction;
    float distance;
    float ydistance;
    float frameRate = 8;
    bool shooting;
    RaycastHit hitLeft;
    RaycastHit hitRight;
    RaycastHit hitDown;

    public virtual void Start()
    {
        // Needs an active object named "player" when the scene starts; GameObject.Find returns
        // null otherwise, and every position read in Update would then fail.
        target = GameObject.Find("player");
    }

    public virtual void Update()
    {
        distance = target.transform.position.x - transform.position.x;
        ydistance = target.transform.position.y - transform.position.y;

        if (distance < 0)
            distance *= -1;

        if (ydistance < 0)
            ydistance *= -1;

        if (target.transform.position.x > transform.position.x)
            direction = true;

        if (target.transform.position.x < transform.position.x)
            direction = false;

        if (distance < 16 && ydistance < 8)
        {
            // At 8 per second the counter passes 1 after 0.125 s and 2 after 0.25 s, so each of
            // the two textures shows for an eighth of a second before the reset.
            counter += Time.deltaTime * frameRate;

            if (!direction)
            {
                Vector3 velocity = rigidbody.velocity;
                // Only x is replaced, so the vertical speed from gravity is kept.
                velocity.x = -1;
                rigidbody.velocity = velocity;

                if (counter > 0 && renderer.material.mainTexture != left1)
                    renderer.material.mainTexture = left1;

                if (counter > 1 && renderer.material.mainTexture != left2)
                    renderer.material.mainTexture = left2;

                if (counter > 2)
                    counter = 0;
            }

            if (direction)
            {
                Vector3 velocity = rigidbody.velocity;
                velocity.x = 1;
                rigidbody.velocity = velocity;

                if (counter > 0 && renderer.material.mainTexture != right1)
                    renderer.material.mainTexture = right1;

                if (counter > 1 && renderer.material.mainTexture != right2)
                    renderer.material.mainTexture = right2;

                if (counter > 2)
                    counter = 0;
            }

            // The fall-out removal is only checked while the player is in range.
            if (transform.position.y < -10)
                Destroy(gameObject);
        }

        if (renderer.material.color.g == 0.5f)
        {
            colorCounter += Time.deltaTime;

            if (colorCounter > 0.125f)
            {
                colorCounter = 0;
                Color restored = renderer.material.color;
                restored.g = 1;
                restored.b = 1;
                renderer.material.color = restored;
            }
        }
    }
}
