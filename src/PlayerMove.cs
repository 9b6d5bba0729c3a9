using UnityEngine;

public class PlayerMove : MonoBehaviour
{
    // The Rigidbody
    Rigidbody2D rBody;
    // The User's Input
    float forwardInput, sideInput;
    Animator anim;
    //The Player's velocity
    Vector2 velocity = Vector2.zero;

    //The Values of the 2 classes are changeable in the inspector
    //Variables for the player's input
    public InputSettings inputSettings = new InputSettings();
    //Variables for the movement
    public MoveSettings moveSettings = new MoveSettings();

    [System.Serializable]
    public class InputSettings
    {
        //The space between every input
        public float inputDelay = 0.1f;
        //The name of the used Axis.
        //At "Edit -> Project Settings -> Input" you can see all saved Axis
        //For easyness there are saved as "Vertical" and "Horizontal" as the movement
        //in Rigidbodies works with Vectors.
        public string FORWARD_AXIS = "Vertical";
        public string SIDE_AXIS = "Horizontal";
    }
    [System.Serializable]
    public class MoveSettings
    {
        //Here you can change the forward velocity
        public float forwardVel = 1;
    }

    // Use this for initialization
    void Start()
    {
        // Update uses rBody every frame, so the character needs a Rigidbody2D.
        if (GetComponent<Rigidbody2D>())
        {
            //writes the Rigidbody into the variable for an easier coding and better performance
            rBody = GetComponent<Rigidbody2D>();
        }
        else
        {
            //writes error into the Console if there is no rigidbody
            Debug.LogError("The Character needs a RigidBody!");
        }

        // Update sets four Animator bools every frame, so an Animator must be present.
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {

        //gets the input
        getInput();
        // Run must come after getInput so the velocity uses this frame's axes.
        Run();

        //moves the player
        rBody.velocity = transform.TransformDirection(velocity);

        // turns on right walk animation
        if (velocity.x > 0 && velocity.y <= 0)
        {
            // At most one walk flag is true per frame: (1,1) gives walkRback, (-1,1) walkL, (1,-1)
            // walkR and (-1,-1) walkLfront. Zero velocity clears all four.
            anim.SetBool("walkR", true);
        }
        else
        {
            anim.SetBool("walkR", false);
        }

        //turns on left walk animation
        if (velocity.x < 0 && velocity.y >= 0)
        {
            anim.SetBool("walkL", true);
        }
        else
        {
            anim.SetBool("walkL", false);
        }

        //turns on up walk animation
        if (velocity.x >= 0 && velocity.y > 0)
        {
            anim.SetBool("walkRback", true);
        }
        else
        {
            anim.SetBool("walkRback", false);
        }

        //turns on down walk animation
        if (velocity.x <= 0 && velocity.y < 0)
        {
            anim.SetBool("walkLfront", true);
        }
        else
        {
            anim.SetBool("walkLfront", false);
        }
    }

    //Gets the input from the User
    void getInput()
    {
        //writes into the variables
        forwardInput = Input.GetAxis(inputSettings.FORWARD_AXIS);
        sideInput = Input.GetAxis(inputSettings.SIDE_AXIS);
    }

    //function to move the player
    void Run()
    {
        //moves the player with the speed for walking and forwards and sideways

        //Y momentum 
        if (Mathf.Abs(forwardInput) > inputSettings.inputDelay && GameObject.FindGameObjectWithTag("Canvas").transform.GetChild(0).transform.Find("thething").gameObject.active == false)
        {         
            // Axis values within ±inputDelay count as no input. With forwardVel 1, an axis value
            // of 0.05 gives 0 and 0.5 gives 0.5. Movement also stops while "thething" is active.
            velocity.y = moveSettings.forwardVel * forwardInput;
        }
        else
        {
            velocity.y = 0f;
        }
        //X momentum
        if (Mathf.Abs(sideInput) > inputSettings.inputDelay && GameObject.FindGameObjectWithTag("Canvas").transform.GetChild(0).transform.Find("thething").gameObject.active == false)
        {
            velocity.x = moveSettings.forwardVel * sideInput;
        }
        else
        {
            velocity.x = 0f;
        }
    }
}
