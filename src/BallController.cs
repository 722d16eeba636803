using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Rolls the ball from arrow-key input while a round runs and counts hits on anything other than
/// the floor pieces as spent attempts.
/// </summary>
public class BallController : MonoBehaviour
{

    // Setting a public variable for the speed of the ball.
    public float speed = 5.0f;

    // Declaring private rigid body and public text and button references to the rigidBody, resultText and playAgainButton variables respectively

    private Rigidbody rb;
    public Text resultText;
    public Button playAgainButton;

    /// <summary>
    /// Static so SignController can read it and ButtonController can reset it; it is never capped
    /// here, so it can go past 5 before the loss is shown.
    /// </summary>
    public static int counter;

    // Refrence the RigidBody component.
    void Start() 
    {   
        rb = GetComponent<Rigidbody>();
    }

    void Update() {    }

    // Physics Calculations are made here which is called every fixed framerate frame
    void FixedUpdate(){

        // Condition that only allow execution when the value of the gameStillContinue boolean property in the SignCOntroller class is true
        if (SignController.gameStillContinue){
            Vector3 movement = new Vector3(Input.GetAxis("Horizontal"), 0.0f, Input.GetAxis("Vertical"));

            // Add force using linear force method.
            rb.AddForce(movement * speed);
        }

        // If gameStillContinue property in the SignCOntroller class is false then the velocity and angularVelocity are set to zero
        else{
            // Both velocities are zeroed every physics step once the round ends, so the ball stays
            // still until a reset.
            rb.velocity = Vector3.zero;
            rb.angularVelocity = Vector3.zero;
        }
    }

    /// <summary>
    /// Objects are told apart by GameObject name only, so renaming FinishGround, InnerGround or
    /// OuterGround in the scene changes the rules.
    /// </summary>
    void OnCollisionEnter(Collision collision){

        // Condition that only allow execution when the value of the gameStillContinue boolean property in the SignCOntroller class is true
        if (SignController.gameStillContinue){

            // Win Condition which states if the Ball colides with the Finish condition then....
            if (collision.gameObject.name.Equals("FinishGround")){
                resultText.text = "You Won!" ;
                resultText.color = new Color(0f, 0.60784316f, 0f);
                playAgainButton.interactable = true;
                SignController.gameStillContinue = false;
            }

            // Attempt Logic that checks if the ball colides with any other object which is not the InnerGound and OuterGround then....
            else if (!collision.gameObject.name.Equals("InnerGround") && !collision.gameObject.name.Equals("OuterGround")){
                // Each new contact counts once, so a ball pressed along a wall adds nothing until
                // it leaves and touches again.
                counter++;
            }
        }
    }
}
