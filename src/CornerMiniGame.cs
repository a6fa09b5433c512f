/*
 * Runs a button-mashing recovery bar. Each press raises CurrentSize, and Update drains it on a
 * fixed interval. Once the bar's height passes its starting height, the player is sent back to the
 * fight and the object hides itself. Start records that full height and hides the object, and
 * sizeZero restarts the bar at one step.
 */
using UnityEngine;
using UnityEngine.UI;

public class CornerMiniGame : MonoBehaviour
{
    public float IntervallGet;
    public float Interval;
    public Image ProgressBarImg;
    public float MaxSizeF;
    public float SizeMultiplicator;
    float timer;
    public float HardTime;
    public float CurrentSize;
    public GameObject Player1;
    public GameObject KoCamera;
    public float KoCounter;
    Vector3 CamStartPos;

    public void ButtonPushEnergy()
    {
        CurrentSize += 1;
        Debug.Log("Press");
        RectTransform RT = ProgressBarImg.GetComponent<RectTransform>();
        RT.sizeDelta = new Vector2(RT.sizeDelta.x, CurrentSize * SizeMultiplicator);
        if (RT.sizeDelta.y > MaxSizeF)
        {
            RT.sizeDelta = new Vector2(RT.sizeDelta.x, 0);

            Player1.GetComponent<HealthScript>().StartBackToFight();
            gameObject.SetActive(false);
        }
    }

    void Start ()
    {
       
       RectTransform RT = ProgressBarImg.GetComponent<RectTransform>();
        MaxSizeF = RT.sizeDelta.y;

        // IntervallGet presses fill the bar: a 200-high bar with IntervallGet 20 gives 10 per
        // press, and the 21st press from zero passes 200.
        SizeMultiplicator = MaxSizeF / IntervallGet;

        CurrentSize = 0;

        RT.sizeDelta = new Vector2(RT.sizeDelta.x, 0);

        gameObject.SetActive(false);
    }

    public void sizeZero ()
    {
        
        CurrentSize = 1;
        RectTransform RT = ProgressBarImg.GetComponent<RectTransform>();
        RT.sizeDelta = new Vector2(RT.sizeDelta.x, CurrentSize * SizeMultiplicator);

        CamStartPos = KoCamera.transform.position;
    }
	
	// Update is called once per frame
	void Update ()
    {
        timer += Time.deltaTime;
        RectTransform RT = ProgressBarImg.GetComponent<RectTransform>();
        // A lerp factor of 1 snaps straight to the target height.
        RT.sizeDelta = Vector2.Lerp(RT.sizeDelta, new Vector2(RT.sizeDelta.x, CurrentSize * SizeMultiplicator), 1);

        if (timer > Interval)
        {
            // The drain is proportional to the fill: HardTime 2, KoCounter 2, IntervallGet 20 and
            // CurrentSize 10 give 10 − 3 × 0.5 = 8.5, so a higher KoCounter drains faster.
            CurrentSize = CurrentSize - (HardTime + (KoCounter / 2)) * (CurrentSize / IntervallGet) ;
            if (CurrentSize < 0)
            {
                CurrentSize = 0;
            }

            timer = 0;
            if (RT.sizeDelta.y > MaxSizeF)
            {
                RT.sizeDelta = new Vector2(RT.sizeDelta.x, 0);

                Player1.GetComponent<HealthScript>().StartBackToFight();
                gameObject.SetActive(false);
            }
        }
    }
}
