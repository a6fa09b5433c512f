/*
 * Gives a coach character alternating voice lines and animations: StartYelling and StartWaving
 * each swap the clip on the attached AudioSource and play it, while Update plays one of two
 * Animator states every 28 seconds.
 */
using UnityEngine;

public class CoachScript : MonoBehaviour
{
    public AudioClip Yes;
    public AudioClip ComeOnUCanDoIt;
    public AudioClip YouGotIT;
    int YellCounter = 0;
    int WaveCounter = 0;
    int WavingYellingCounter = 0;

    float timer = 0;

	// Use this for initialization
	void Start ()
    {
		
	}
	
    public void StartYelling ()
    {
        YellCounter += 1;
        // The first call makes the counter 1 and plays ComeOnUCanDoIt, and every even call plays
        // Yes, so calls alternate.
        if (YellCounter % 2 == 0)
        {
            gameObject.GetComponent<AudioSource>().clip = Yes;
        } else
        {
            gameObject.GetComponent<AudioSource>().clip = ComeOnUCanDoIt;
        }
        gameObject.GetComponent<AudioSource>().Play();
    }

    public void StartWaving()
    {
        WaveCounter += 1;
        if (WaveCounter % 2 == 0)
        {
            gameObject.GetComponent<AudioSource>().clip = Yes;
        }
        else
        {
            gameObject.GetComponent<AudioSource>().clip = YouGotIT;
        }
        gameObject.GetComponent<AudioSource>().Play();
    }

    // Update is called once per frame
    void Update ()
    {
        timer += Time.deltaTime;
        if (timer > 28)
        {
            // This counter alternates the states: the first trigger plays CoachArmShake and the
            // second plays CoachScream.
            WavingYellingCounter += 1;

            if (WavingYellingCounter % 2 == 0)
            {
                gameObject.GetComponent<Animator>().Play("CoachScream");
            } else
            {
                gameObject.GetComponent<Animator>().Play("CoachArmShake");
            }

            timer = 0;
        }
	}
}
