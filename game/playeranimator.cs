/*
 * Chooses the player's texture each frame from its rigidbody velocity, and later checks overwrite
 * earlier ones, so their order sets priority. It shows an idle texture when nearly still, a jump
 * texture when vertical speed exceeds 5 either way, a three-step walk cycle while a downward ray
 * finds ground close below, and a fire texture when a touch ends in the fire zone while standing.
 * Facing is remembered across frames and only flips past a horizontal speed of 0.25.
 */
using System;
using UnityEngine;

[Serializable]
public class playeranimator : MonoBehaviour
{
    public Texture idleLeft;
    public Texture idleRight;
    public Texture left1;
    public Texture left2;
    public Texture left3;
    public Texture right1;
    public Texture right2;
    public Texture right3;
    public Texture fireLeft;
    public Texture fireRight;
    public Texture jumpLeft2;
    public Texture jumpRight2;

    float bulletCounter;
    float fireRate = 0.25f;
    /// <summary>
    /// Walk-cycle phase advancing 8 per second, so each walk texture shows for 0.125 s and the
    /// phase restarts past 3. It keeps growing while not walking, so the first walking frame can
    /// set all three textures in turn, ending on the third, before the reset.
    /// </summary>
    float counter;
    float frameRate = 8;
    bool direction = true;
    RaycastHit hit;

    public virtual void Update()
    {
        counter += Time.deltaTime * frameRate;

        // Between -0.25 and 0.25 neither test passes, so the last facing stays.
        if (rigidbody.velocity.x > 0.25f && !direction)
            direction = true;

        if (rigidbody.velocity.x < -0.25f && direction)
            direction = false;

        // Vertical speeds between 0.1 and 5 in magnitude match neither the idle case nor the jump
        // cases, so the previous texture stays in place.
        if (rigidbody.velocity.x < 0.25f && rigidbody.velocity.x > -0.25f
            && rigidbody.velocity.y < 0.1f && rigidbody.velocity.y > -0.1f)
        {
            if (renderer.material.mainTexture != idleRight && direction)
                renderer.material.mainTexture = idleRight;

            if (renderer.material.mainTexture != idleLeft && !direction)
                renderer.material.mainTexture = idleLeft;
        }

        if (rigidbody.velocity.y > 5)
        {
            if (direction && renderer.material.mainTexture != jumpRight2)
                renderer.material.mainTexture = jumpRight2;

            if (!direction && renderer.material.mainTexture != jumpLeft2)
                renderer.material.mainTexture = jumpLeft2;
        }

        if (rigidbody.velocity.y < -5)
        {
            if (direction && renderer.material.mainTexture != jumpRight2)
                renderer.material.mainTexture = jumpRight2;

            if (!direction && renderer.material.mainTexture != jumpLeft2)
                renderer.material.mainTexture = jumpLeft2;
        }

        // The ray starts 0.25 below the centre, so a hit nearer than 0.74 means ground within 0.99
        // of the centre; the same test gates jumping in playercontrols.
        if (Physics.Raycast(transform.position - new Vector3(0, 0.25f, 0), new Vector3(0, -1, 0), out hit)
            && hit.distance < 0.74f)
        {
            if (rigidbody.velocity.x > 0.25f && rigidbody.velocity.y > -0.25f && rigidbody.velocity.y < 0.25f)
            {
                if (counter > 0 && renderer.material.mainTexture != right1)
                    renderer.material.mainTexture = right1;

                if (counter > 1 && renderer.material.mainTexture != right2)
                    renderer.material.mainTexture = right2;

                if (counter > 2 && renderer.material.mainTexture != right3)
                    renderer.material.mainTexture = right3;

                if (counter > 3)
                    counter = 0;
            }

            if (rigidbody.velocity.x < -0.25f && rigidbody.velocity.y > -0.25f && rigidbody.velocity.y < 0.25f)
            {
                if (counter > 0 && renderer.material.mainTexture != left1)
                    renderer.material.mainTexture = left1;

                if (counter > 1 && renderer.material.mainTexture != left2)
                    renderer.material.mainTexture = left2;

                if (counter > 2 && renderer.material.mainTexture != left3)
                    renderer.material.mainTexture = left3;

                if (counter > 3)
                    counter = 0;
            }
        }

        if (Input.touchCount > 0)
        {
            foreach (Touch touch in Input.touches)
            {
                // Screen.width / 4 * 3 divides as integers first, e.g. a 1366-pixel width gives
                // 341 * 3 = 1023, so the zone is the bottom third between half and about three
                // quarters of the width.
                bool inFireZone = touch.phase == TouchPhase.Ended
                    && touch.position.x > Screen.width / 2
                    && touch.position.x < (Screen.width / 4 * 3)
                    && touch.position.y < Screen.height / 3;

                bool standingStill = rigidbody.velocity.x < 0.25f && rigidbody.velocity.x > -0.25f
                    && rigidbody.velocity.y < 0.25f && rigidbody.velocity.y > -0.25f;

                if (inFireZone && standingStill)
                {
                    if (direction && renderer.material.mainTexture != fireRight)
                        renderer.material.mainTexture = fireRight;

                    if (!direction && renderer.material.mainTexture != fireLeft)
                        renderer.material.mainTexture = fireLeft;
                }
            }
        }
    }
}
