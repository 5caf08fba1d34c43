/*
 * Counts score up one point per frame until it reaches tap.count, then counts tappeditems up by 50
 * per frame until it reaches tap.tappeditem. Both targets are read once in Start, which also
 * resets the static fields.
 */
using UnityEngine;

public class scorecounter : MonoBehaviour
{
    private int counter;
    private int counter2;
    private int plusThisScore;
    private int plus;
    public static int score;
    public static bool starcheckr;
    public static int tappeditems = 0;

    private void Start()
    {
        counter = 0;
        counter2 = 0;
        tappeditems = 0;
        score = 0;
        starcheckr = false;
        plusThisScore = tap.count;
        plus = tap.tappeditem;
    }

    private void Update()
    {
        if (counter < plusThisScore)
        {
            score++;
            counter++;
        }
        else if (counter == plusThisScore && counter2 < plus)
        {
            // Steps of 50 can pass the target: with 120, counter2 goes 50, 100, 150, so the tally
            // ends at 150.
            tappeditems += 50;
            counter2 += 50;
        }
    }

    private void OnGUI()
    {
    }
}
