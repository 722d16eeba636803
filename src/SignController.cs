using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs the countdown and the loss checks every frame and owns the static flag that the other
/// scripts read and write.
/// </summary>
public class SignController : MonoBehaviour
{
    public Text resultText;
    public Text timeSignText;
    public Text attemptSignText;
    public Button playAgainButton;

    // Declaring a boolean variable to track the stopping of the game, which when true means that time has run out or player has won or lost.
    public static bool gameStillContinue = true;

    // Declaring a static float variable which holds the time remaining, which is 60 sec initially. 
    private static float timeRemaining = 60.0f;
    /// <summary>
    /// Both statics keep their values across scene reloads, so only buttonClicked restores them.
    /// </summary>
    void Start() { }

    // Update Method that updates every frame, speed here was set at 2 too, as it solved the case in which total time remaining = 60 * 5 and not 60 seconds or considered as 60 sec when using speed as 1
    void Update()
    {
        // Condition that only allow execution when the value of the boolean property in the SignCOntroller class is true
        if (gameStillContinue){
            
            // Condition that only allow execution when there is time left
            if (timeRemaining > 0){
                
                // Decreasing timeRemaining by a scaled deltaTime
                timeRemaining -= (2 * Time.deltaTime) / 5;
                // The cast truncates, so 59.9 shows as 59.
                timeSignText.text = ((int)timeRemaining).ToString() + " seconds left";

                // Condition that only allow execution when the play has not reached their max number of attempts left
                if (BallController.counter < 5)
                    attemptSignText.text = (5- BallController.counter).ToString() + " attempts left";

                // Lose Case is when the counter variable reaches its maximum, so it is important to make sure than the gameStillContinue is false, to allow reset button to be clicked
                else{
                    // Reached once the counter is 5 or more, so the attempt text never goes
                    // negative.
                    attemptSignText.text = "0 attempts left";
                    resultText.text = "You Lost";
                    resultText.color = new Color(0.60784316f, 0f, 0f);
                    playAgainButton.interactable = true;

                    // Condition that results indirectly stopping the game, causing the condition in the BallController Class to execute (i.e. stopping the ball from further moving)
                    gameStillContinue = false;
                }
            }
            // Case when time runs out
            else{
                // Runs on the first frame where timeRemaining is zero or below, so the loss comes
                // at most one frame after time runs out.
                timeSignText.text = "0 seconds left";
                resultText.text = "You Lost";
                resultText.color = new Color(0.60784316f, 0f, 0f);
                playAgainButton.interactable = true;

                // Condition that results indirectly stopping the game, causing the condition in the BallController Class to execute (i.e. stopping the ball from further moving)
                gameStillContinue = false;
            }
        }
    }

    // SetTimeRemaining Method here sets a new perhaps easier time to reset the game, and allow the player to win.
    public static void SetTimeRemaining(float number){
        // No range check: zero or a negative value ends the round on the next Update.
        timeRemaining = number;
    }
}
