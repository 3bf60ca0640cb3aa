/*
 * Moves a CharacterController each physics step from cross-platform joystick axes, adding an
 * upward push while jump() has set needjump and the timer lasts, and otherwise building up
 * gravity. The horizontal axis maps to world Z and the vertical axis to negative X, both scaled
 * down by ten. The body turns to face the flat movement direction. Water triggers cut speed to 0.3
 * until the player leaves them.
 */
using UnityEngine;
using UnityEngine.UI;


public class playerControl : MonoBehaviour
{
    public UnityStandardAssets.CrossPlatformInput.Joystick joy;

    CharacterController controller;
    Vector3 moveDirection, moveDirectionFake;
    Quaternion playerRot;

    float joyXsin, joyYsin;

    int focusY;

    float jumptimer = 1.5f;
    public bool needjump;

    public Vector2 movement;
    float vSpeed;
    float gravity = 1.0f;
    [Header("-----=Animator=-----")]
    public Animator anim;

    float speed = 1;

 
    void Start()
    {
        controller = GetComponent<CharacterController>();
   
    }

    public void UpdateStats()
    {

    }

   

    void Update()
    {
        
    }

    void FixedUpdate()
    {
        UpdateMove();
    }

    void UpdateMove()
    {
            movement = new Vector2(
        UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Horizontal"),
        UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Vertical"));
            movement *= speed;            

            // значения для полета и прыжка
            Vector3 Jump = Vector3.zero;


            // The first jump can push for 1.5 seconds; each non-jump step resets the timer to 0.5,
            // so later jumps push for about half a second.
            if (needjump && jumptimer > 0)
            {
                Jump.y = 2;
                jumptimer -= Time.deltaTime;
            }
            else
            {
                // With gravity 1 and a 0.02 step, a grounded vSpeed becomes -0.02, which keeps the
                // controller pressed down.
                if (controller.isGrounded) vSpeed = 0;
                vSpeed -= gravity * Time.deltaTime;
                Jump.y = vSpeed;
                jumptimer = 0.5f;
                needjump = false;
            }

            // движение
            moveDirection = new Vector3(-movement.y, Jump.y, movement.x) / 10.0f;
            // Y is zeroed so LookRotation only yaws; input (1,0) faces +Z.
            moveDirectionFake = new Vector3(-movement.y, 0.0f, movement.x)/10.0f;

            // The value is read after speed scaling, so a full stick in water gives 0.09 instead
            // of 1.
            anim.SetFloat("Speed_f", movement.sqrMagnitude);
            controller.Move(moveDirection);

   // поворот к направлению движения
        if (moveDirectionFake != Vector3.zero)
        {
        transform.rotation = Quaternion.LookRotation(moveDirectionFake);
        }
    }

    public void jump()
    {
        needjump = true;

    }

    void OnTriggerEnter(Collider col)  // скорость замедляется в воде
    {
        if (col.gameObject.tag == "Water")
        {
            speed = 0.3f;
        }

    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Water")
        {
            speed = 1;
        }
    }
}
