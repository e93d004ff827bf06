/*
 * Runs a clicker loop: each mouse press on this object adds clicks scaled by the love multiplier,
 * RedeemClicks turns clicks into money, and SpendMoney trades money for a higher multiplier and a
 * higher price. Each change writes its new value straight into its TextMeshPro label. A coroutine
 * started in Start polls the music source and moves to the next clip when playback stops.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using Random = UnityEngine.Random;
public class TwinkClick : MonoBehaviour
{
    public int clicks;
    public int money;
    public float love = 1f;
    public int spendPrice = 10;
    private int musicIndex;

    public TextMeshProUGUI clickCountText;
    public TextMeshProUGUI moneyCountText;
    public TextMeshProUGUI loveCountText;
    public TextMeshProUGUI spendButtonText;

    private GameObject twink;
    private Animator animator;

    public AudioSource clickSound;
    public AudioSource music;
    public List<AudioClip> musicClips;  
    void Start()
    {
        twink = gameObject;
        animator = twink.GetComponent<Animator>();
        musicIndex = 0;
        // Started by name, so the string must match the checkMusic method.
        StartCoroutine("checkMusic");
    }
    void Update()
    {
        
    }

    public void RedeemClicks()
    {
        
        // Four clicks make a coin, rounded to the nearest: 7 clicks give 2.
        money += Mathf.RoundToInt(clicks / 4f);

        clicks = 0;
        clickCountText.text = clicks.ToString();
        
        
        moneyCountText.text = money.ToString();
        
    }

    public void SpendMoney()
    {
        if (money >= spendPrice)
        {
            money -= spendPrice;
            // Rounding to one decimal keeps repeated 0.2 steps from drifting: 1.0 becomes 1.2,
            // then 1.4.
            love = Mathf.Round((love + 0.2f) * 10.0f) / 10.0f;
            // Price tracks love: at 1.4 it becomes 14.
            spendPrice = Mathf.RoundToInt(10 * love);

            moneyCountText.text = money.ToString();
            loveCountText.text = love.ToString()+"x";
            spendButtonText.text = "Spend - " + spendPrice.ToString();
        }
    }
    void OnMouseDown()
    {
        // Love 1.4 gives 1 click per press, while 1.6 gives 2.
        clicks += Mathf.RoundToInt(love);
        clickCountText.text = clicks.ToString();

        animator.Play("Base Layer.ClickAnim", 0);
        clickSound.Play();
    }
    IEnumerator checkMusic()
    {
        while (true)
        {
            // first, wait two seconds
            yield return new WaitForSecondsRealtime(2);
            // now check if music is playing, if not,
            if (!music.isPlaying)
            {
                musicIndex += 1;
                // The index advances before it is used, so the first track chosen after Start is
                // clip 1; past the end it wraps to 0.
                if (musicClips.Count > musicIndex)
                {

                    music.clip = musicClips[musicIndex];
                }
                else
                {
                    musicIndex = 0;
                    if (musicClips.Count > 0)
                    {
                        music.clip = musicClips[musicIndex];
                    }
                }
                // start playing music
                music.Play();
            }
            
        }
    }
}
