using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Handler for the play-again button, putting every shared static back to its round-start value.
/// </summary>
public class ButtonController : MonoBehaviour
{
    // Referencing the ball, resultText, timeSignText, attemptSignText and playAgainButton
    public GameObject ball;
    public Text resultText;
    public Text timeSignText;
    public Text attemptSignText;
    public Button playAgainButton;

    // Start() will be code thats ran at the start of the game
    void Start() { }

    // Update() will be the code that executes everytime the game renders
    void Update() { }

    // buttonClicked will be the method which will be called when the playAgainButton is clicked
    public void buttonClicked(){

        // Only the position is reset; the ball's velocity is left alone here.
        ball.transform.position = new Vector3(3.48f, 0.5f, -1.54f);
        resultText.text = "";

        // The same 60 as the initial value in SignController, keeping the first round and later
        // rounds equal in length.
        SignController.SetTimeRemaining(60);
        BallController.counter = 0;
        
        // Since the player will be resseting the game  by clicking the playAgainButton it should continue until player wins or loses
        SignController.gameStillContinue = true;

        // setting the playAgainButton interactable property to false, since in the case by chance the game is still continuing as playAgainButton should be interactable strictly when player loses or wins
        playAgainButton.interactable = false;
    }
}
