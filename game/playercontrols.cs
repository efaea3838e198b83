/*
 * Moves the player from touch zones along the bottom third of the screen. The left fifth and the
 * second fifth accelerate left and right, a lone touch on the right half stops, and a touch
 * beginning in the right quarter jumps when a downward ray finds ground close below that is not
 * tagged spikes or enemy. Falling under fallLimit reloads the current level. Trigger callbacks
 * change global gravity for sea and reset zones, and they carry the player along sliding floors by
 * moving its transform directly rather than its velocity.
 */
using System;
using UnityEngine;

[Serializable]
public class playercontrols : MonoBehaviour
{
    public float walkSpeed = 14f;
    public float jumpHeight = 24f;
    public float fallLimit = -30;
    public AudioClip jumpSound;

    RaycastHit hit;
    float jumpCounter;
    float frameRate = 8;

    public virtual void Update()
    {
        // Seconds since the jump sound last played, limiting it to once per 0.25 s even when jumps
        // come faster.
        jumpCounter += Time.deltaTime;

        if (Input.touchCount > 0)
        {
            foreach (Touch touch in Input.touches)
            {
                if (touch.position.x < Screen.width / 5 && touch.position.y < Screen.height / 3)
                {
                    // Pressing left while moving right zeroes x first, so the turn is immediate
                    // instead of decelerating through zero.
                    if (rigidbody.velocity.x > 0)
                        SetHorizontalVelocity(0);

                    // Accelerates at 48 units per second squared; at 60 fps each frame adds about
                    // -0.8, reaching -14 in roughly 0.3 s.
                    if (rigidbody.velocity.x > -walkSpeed)
                        SetHorizontalVelocity(rigidbody.velocity.x - (48 * Time.deltaTime));
                }

                if (touch.position.x > Screen.width / 5 && touch.position.x < (Screen.width / 5 * 2)
                    && touch.position.y < Screen.height / 3)
                {
                    if (rigidbody.velocity.x < 0)
                        SetHorizontalVelocity(0);

                    if (rigidbody.velocity.x < walkSpeed)
                        SetHorizontalVelocity(rigidbody.velocity.x + (48 * Time.deltaTime));
                }

                // A single touch on the right half, such as in the jump or fire zone, halts
                // horizontal motion.
                if (Input.touchCount == 1 && touch.position.x > Screen.width / 2)
                    SetHorizontalVelocity(0);
            }
        }
        else
        {
            // With no touches, x is zeroed every frame, so the player never coasts horizontally.
            SetHorizontalVelocity(0);
        }

        if (Input.touchCount > 0)
        {
            foreach (Touch touch in Input.touches)
            {
                // Only the Began phase counts, so holding the touch does not repeat the jump.
                if (touch.phase == TouchPhase.Began
                    && touch.position.x > (Screen.width / 4 * 3)
                    && touch.position.y < Screen.height / 3)
                {
                    if (Input.touchCount == 1)
                        SetHorizontalVelocity(0);

                    if (Physics.Raycast(transform.position - new Vector3(0, 0.25f, 0), new Vector3(0, -1, 0), out hit)
                        && hit.distance < 0.74f && hit.transform.tag != "spikes" && hit.transform.tag != "enemy")
                    {
                        Vector3 velocity = rigidbody.velocity;
                        // Sets vertical speed outright, replacing any falling speed rather than
                        // adding to it.
                        velocity.y = jumpHeight;
                        rigidbody.velocity = velocity;

                        if (jumpCounter > 0.25f)
                        {
                            audio.PlayOneShot(jumpSound);
                            jumpCounter = 0;
                        }
                    }
                }
            }
        }

        if (transform.position.y < fallLimit)
        {
            // Reloads the scene by its own name to restart the level.
            Application.LoadLevel(Application.loadedLevelName);
        }
    }

    void SetHorizontalVelocity(float x)
    {
        Vector3 velocity = rigidbody.velocity;
        velocity.x = x;
        rigidbody.velocity = velocity;
    }

    /// <summary>
    /// Physics.gravity is global, so these tags change gravity for every rigidbody; sea sets -24,
    /// and that holds until a reset trigger sets -48.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "sea")
        {
            Debug.Log("entry");
            Vector3 gravity = Physics.gravity;
            gravity.y = -24;
            Physics.gravity = gravity;
        }

        if (other.tag == "reset")
        {
            Debug.Log("EXIT");
            Vector3 gravity = Physics.gravity;
            gravity.y = -48;
            Physics.gravity = gravity;
        }
    }

    /// <summary>
    /// Runs each physics step while overlapping a trigger, where Time.deltaTime reports the fixed
    /// step, so each translate moves by the given speed per second; e.g. an slSpeed of 3 carries
    /// the player 3 units a second.
    /// </summary>
    public virtual void OnTriggerStay(Collider other)
    {
        if (other.tag == "floorHorizontal1")
        {
            Debug.Log("Touch!");
            // Tag floorHorizontalN pairs with the object named sliding-floorN, which is looked up
            // on every step; a missing object or component makes this line fail.
            float speed1 = ((sliding_floor)GameObject.Find("sliding-floor1").GetComponent(typeof(sliding_floor))).slSpeed;
            Debug.Log(speed1);
            transform.Translate(new Vector3(speed1, 0, 0) * Time.deltaTime);
        }

        if (other.tag == "floorHorizontal2")
        {
            Debug.Log("Touch!");
            float speed2 = ((sliding_floor)GameObject.Find("sliding-floor2").GetComponent(typeof(sliding_floor))).slSpeed;
            Debug.Log(speed2);
            transform.Translate(new Vector3(speed2, 0, 0) * Time.deltaTime);
        }

        if (other.tag == "floorHorizontal3")
        {
            Debug.Log("Touch!");
            float speed3 = ((sliding_floor)GameObject.Find("sliding-floor3").GetComponent(typeof(sliding_floor))).slSpeed;
            Debug.Log(speed3);
            transform.Translate(new Vector3(speed3, 0, 0) * Time.deltaTime);
        }

        if (other.tag == "floorHorizontal4")
        {
            Debug.Log("Touch!");
            float speed4 = ((sliding_floor)GameObject.Find("sliding-floor4").GetComponent(typeof(sliding_floor))).slSpeed;
            Debug.Log(speed4);
            transform.Translate(new Vector3(speed4, 0, 0) * Time.deltaTime);
        }

        if (other.tag == "floorHorizontal5")
        {
            Debug.Log("Touch!");
            float speed5 = ((sliding_floor)GameObject.Find("sliding-floor5").GetComponent(typeof(sliding_floor))).slSpeed;
            Debug.Log(speed5);
            transform.Translate(new Vector3(speed5, 0, 0) * Time.deltaTime);
        }

        if (other.tag == "floorHorizontal6")
        {
            Debug.Log("Touch!");
            float speed6 = ((sliding_floor)GameObject.Find("sliding-floor6").GetComponent(typeof(sliding_floor))).slSpeed;
            Debug.Log(speed6);
            transform.Translate(new Vector3(speed6, 0, 0) * Time.deltaTime);
        }

        if (other.tag == "floorHorizontal7")
        {
            Debug.Log("Touch!");
            float speed7 = ((sliding_floor)GameObject.Find("sliding-floor7").GetComponent(typeof(sliding_floor))).slSpeed;
            Debug.Log(speed7);
            transform.Translate(new Vector3(speed7, 0, 0) * Time.deltaTime);
        }

        if (other.tag == "floorHorizontal8")
        {
            Debug.Log("Touch!");
            float speed8 = ((sliding_floor)GameObject.Find("sliding-floor8").GetComponent(typeof(sliding_floor))).slSpeed;
            Debug.Log(speed8);
            transform.Translate(new Vector3(speed8, 0, 0) * Time.deltaTime);
        }

        if (other.tag == "floorHorizontal9")
        {
            Debug.Log("Touch!");
            float speed9 = ((sliding_floor)GameObject.Find("sliding-floor9").GetComponent(typeof(sliding_floor))).slSpeed;
            Debug.Log(speed9);
            transform.Translate(new Vector3(speed9, 0, 0) * Time.deltaTime);
        }

        if (other.tag == "floorMovingRight")
        {
            Debug.Log("TouchRight!");
            // Translate defaults to local axes, moving the player 7 units per second toward its
            // negative x.
            transform.Translate(new Vector3(-7, 0, 0) * Time.deltaTime);
            Debug.Log("RightSlide!");
        }

        if (other.tag == "floorMovingLeft")
        {
            Debug.Log("Touch!Left");
            transform.Translate(new Vector3(7, 0, 0) * Time.deltaTime);
            Debug.Log("LeftSlide!!");
        }

        if (other.tag == "ground_col")
        {
            Debug.Log("UP");
            Vector3 velocity = rigidbody.velocity;
            // Sets upward speed to 500 times the step, e.g. 10 with a 0.02 s fixed step.
            velocity.y = 500 * Time.deltaTime;
            rigidbody.velocity = velocity;
            Debug.Log("UP_UP");
        }
    }
}
